using UnityEngine;

public class Win : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
	}
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name == "character pozitiv")
		{
			// Contact removes the player object. The win canvas is driven by iesire instead.
			Destroy(col.gameObject);
			
		}
	}
}
