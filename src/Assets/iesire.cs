/*
 * Keeps a shared static flag that Start resets to 1 and any collider entering this trigger sets to
 * 0; Menuu2 reads it.
 */
using UnityEngine;

public class iesire: MonoBehaviour {
	
	
	public GameObject obiect1;
	public GameObject obiect2;
	public static int iesiree = 1;
	// Use this for initialization
	void Start () {
		
		iesiree = 1;
		obiect1 = obiect1.GetComponent<GameObject>();
		obiect2 = obiect1.GetComponent<GameObject>();

	}
	
	void OnTriggerEnter(Collider other)
	{
		iesiree = 0;
		
		
	}
	
	
	
	
}
