/*
 * Keeps a shared static flag: Start resets it to 1, and any collider entering this trigger sets it
 * to 0.
 */
using UnityEngine;

public class Bila: MonoBehaviour {
	
	
	public GameObject obiect1;
	public GameObject obiect2;
	public static int deadd = 1;
	// Use this for initialization
	void Start () {
		
		deadd = 1;
		obiect1 = obiect1.GetComponent<GameObject>();
		obiect2 = obiect1.GetComponent<GameObject>();

	}
	
	void OnTriggerEnter(Collider other)
	{
		
		deadd = 0;
		
	}
	
	
	
	
}
