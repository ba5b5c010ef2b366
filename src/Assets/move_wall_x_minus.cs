/*
 * Slides walls named "Wall (n)" in a chain that steps the index by 2. lim, init, Min and Max are
 * shared through the next wall's public fields. With left set, a wall lerps its local x toward lim
 * by 1% per frame; within 0.5 of lim it stops. It then starts wall index+2, or at Max starts the
 * return from Min. With down set, it lerps x back toward init, snaps there within 0.15, then
 * returns wall index+2 until index reaches Max.
 */
using UnityEngine;

public class move_wall_x_minus : MonoBehaviour {
	
	public int left;
	public int down;
	public float lim;
	public float init;
	public int Min;
	public int Max;
	
	public int index;
	public int newIndex;
	
	public GameObject nextCube;
	public move_wall_x_minus script;
	public int ok_down = 1;
	public int ok_up = 1;
	
	void Update () {
		
		
		
		if(left == 1) {
			
			
			transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(lim,transform.localPosition.y,transform.localPosition.z),0.01f);
			
			
			if(transform.localPosition.x >=(lim-0.5f))
			{	
				
				left = 0;
				
			}
			
			
			if(transform.localPosition.x >=(lim-0.5f) && ok_up == 1 )
			{	
				
				ok_up = 0;
				newIndex = index+2;
				
				if(index == Max) // sfarsit
				{
					
					nextCube = GameObject.Find("Wall (" +Min + ")");
					script = nextCube.GetComponent<move_wall_x_minus>(); // obtinem scriptul de jos si continuam cu el
					script.index = Min;
					script.Min = Min;
					script.Max = Max;
					
					// The wrapped wall gets only index, Min and Max, so it returns using the lim
					// and init it already holds.
					script.down = 1;
				}
				else
				{		
					nextCube = GameObject.Find("Wall (" +newIndex + ")");
					script = nextCube.GetComponent<move_wall_x_minus>(); 
					script.index = newIndex;
					script.Min = Min;
					script.Max = Max;
					script.lim = lim;
					script.init = init;
					script.left = 1;
					
				}
				
			}
			
			
		}
		
		
		if(down == 1)
		{
			transform.localPosition = Vector3.Lerp(transform.localPosition,new Vector3(init,transform.localPosition.y,transform.localPosition.z), 0.1f);
			
			
			if(transform.localPosition.x <=(init +0.15))
			{	
				transform.localPosition = new Vector3(init,transform.localPosition.y,transform.localPosition.z);
				
				
				down = 0;
				
			}
			
			
			if(transform.localPosition.x <= (init +0.15f) && ok_down == 1 && index < Max)
			{	
				ok_down = 0;
				newIndex = index+2;
				nextCube = GameObject.Find("Wall (" +newIndex + ")");
				script = nextCube.GetComponent<move_wall_x_minus>(); 
				script.index = newIndex;
				script.Min = Min;
				script.Max = Max;
				script.lim = lim;
				script.init = init;
				script.down = 1;
				
			}
			
			
		}
		
		
		
		
		
	}
}
