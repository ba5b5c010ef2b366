using UnityEngine;

public class Menuu2 : MonoBehaviour {
	
	public Canvas castigare;
	// Use this for initialization
	void Start () {
		
		castigare = castigare.GetComponent<Canvas>();
		castigare.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		// The win canvas appears when iesire's flag drops to 0 and is never hidden here.
		if(iesire.iesiree ==0)
		{
			
			castigare.enabled = true;
		}
		
		
	}
}
