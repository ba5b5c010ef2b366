using UnityEngine;

public class Button2 : MonoBehaviour {
	
	public Redim script;
	public GameObject nextCube;
	public int Min;
	public int Max;
	public int index;
	
	
	void Start () {
		
		// Fixed range Cube (19) to Cube (27). The chain starts at scene start without any player
		// check.
		Min = 19;
		Max = 27;
		index = 19;
		
		nextCube = GameObject.Find("Cube (" + Min + ")");
		script = nextCube.GetComponent<Redim>();
		script.index = index; // prima pozitie in vectorul de cuburi, unu dupa altu
		
		script.up = 1;
		script.Max = Max;  // interval in scriptul next cube de apeluri recursive
		script.Min = Min;
		
		
		
	}
	
	void Update () {
		
		
		
	}
}
