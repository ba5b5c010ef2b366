/*
 * Once the player character is within 2 units on z, this object starts the Redim cube wave: the
 * cube named after Min gets index, range and up set, and ok stops it repeating.
 */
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
		Vector3 pozitie = GameObject.Find("character pozitiv").transform.position;
		
		if(Mathf.Abs(transform.localPosition.z - pozitie.z) <= 2 && ok == 1)
		{
			ok = 0;
			
			script.index = index;
			
			script.up = 1;
			script.Max = Max;  // interval in scriptul next cube de apeluri recursive
			script.Min = Min;
			
		}
		
	}
}
