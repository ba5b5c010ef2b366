/*
 * When any collider enters this trigger, the second and third assigned objects are destroyed after
 * one shared random delay of 0 to 2 seconds.
 */
using UnityEngine;

public class DeletePod : MonoBehaviour {
	
	
	public GameObject obiect1;
	public GameObject obiect2;
	public GameObject obiect3;
	// Use this for initialization
	void Start () {
	
		obiect1 = obiect1.GetComponent<GameObject>();
		obiect2 = obiect2.GetComponent<GameObject>();
		obiect3 = obiect3.GetComponent<GameObject>();
	}
	
	void OnTriggerEnter(Collider other)
	{
		float r = Random.Range (0.0F, 2.0F);
		Destroy(obiect2, r);
		Destroy(obiect3, r);
	}
	
	
}
