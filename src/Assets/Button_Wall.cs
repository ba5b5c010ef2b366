/*
 * Starts a chain of sliding walls once the player character comes within 2 units on z. Start
 * records the wall's resting coordinate in init: x for type 2, z otherwise. The trigger then hands
 * that wall lim, init, index, range and a left signal. It uses the z-moving script for type 1 and
 * the x-moving script for any other type.
 */
using UnityEngine;

public class Button_Wall : MonoBehaviour {
	
	public move_wall_z_minus script_z_minus;
	public move_wall_x_minus script_x_minus;
	public GameObject nextWall;
	public int ok = 1;
	
	public int type;
	public int index;
	public int Min;   // minim al intervalului de buton
	public int Max;  // maxim al intervalului
	public float lim;
	public float init;
	
	void Start () {
		
		nextWall = GameObject.Find("Wall (" + index + ")");
		
		if(type == 2) // x minus/plus
		{
			init = nextWall.transform.localPosition.x;
		}
		else 
		{
			init = nextWall.transform.localPosition.z;
		}
		
		
		
	}
	
	void Update () {
		Vector3 pozitie = GameObject.Find("character pozitiv").transform.position;
		
		if(Mathf.Abs(transform.localPosition.z - pozitie.z) <= 2 && ok == 1)
		{
			// Cleared first so the chain starts only once per scene load.
			ok = 0;
			if(type == 1) {   // z plus minus
				script_z_minus = nextWall.GetComponent<move_wall_z_minus>();
				script_z_minus.lim = lim;
				script_z_minus.init = init;
				script_z_minus.left = 1;
				script_z_minus.index = index;
				script_z_minus.Min = Min;
				script_z_minus.Max = Max;
			}
			else {          // x minus plus
				script_x_minus = nextWall.GetComponent<move_wall_x_minus>();
				script_x_minus.lim = lim;
				script_x_minus.init = init;
				script_x_minus.Min = Min;
				script_x_minus.Max = Max;
				script_x_minus.left = 1;
				script_x_minus.index = index;
			}
		}
		
	}
}
