using UnityEngine;

public class Menupierdere : MonoBehaviour {
	
	public Canvas pierdere;
	// Use this for initialization
	void Start () {
		
		pierdere = pierdere.GetComponent<Canvas>();
		// Hidden at start. This script never shows it again.
		pierdere.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
	}
}
