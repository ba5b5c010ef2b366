using UnityEngine;

public class isDead : MonoBehaviour {
	
	
	/// <summary>
	/// Static, so the value is shared by all instances and survives scene reloads.
	/// </summary>
	public static int dead = 1;
	
	// Use this for initialization
	void Start () {
		
		
		
		
	}

		// Update is called once per frame
		void Update () {
			
			
			
		}
	}
