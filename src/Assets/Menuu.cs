using UnityEngine;

public class Menuu : MonoBehaviour {
	
	public Canvas pierdere;
	// Use this for initialization
	void Start () {
		
		pierdere = pierdere.GetComponent<Canvas>();
		pierdere.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Once shown, the loss canvas stays on, because nothing here hides it.
		if(Bila.deadd ==0)
		{
			
			pierdere.enabled = true;
		}
		
		
	}
}
