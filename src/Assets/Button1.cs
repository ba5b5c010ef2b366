using UnityEngine;

public class Button1 : MonoBehaviour {
	
	public Redim script;
	public GameObject nextCube;
	public int Min;
	public int Max;
	public int index;
	public int ok = 1;
	
	
	void Start () {
		
		
		
		nextCube = GameObject.Find("Cube (" + Min + ")");
		script = nextCube.GetComponent<Redim>(); 
		
		
	}
	
	void Update () {
		float x;
		Vector3 pozitie = GameObject.Find("character pozitiv").transform.position;
		x = pozitie.z;
		
		if(Mathf.Abs(transform.localPosition.z - x) <= 2 && ok == 1)
		{
			ok = 0;
			
			script.index = index;
			
			script.up = 1;
			script.Max = Max;  // interval in scriptul next cube de apeluri recursive
			script.Min = Min;
			
		}
		
	}
}
