/*
 * Runs a wave through cubes named "Cube (n)", passing state by setting public fields on the next
 * cube's Redim. Raising lerps the y scale toward 8. Above 6.5 it raises cube index+1, or at Max it
 * starts lowering from Min. Lowering lerps toward 0, and below 1.5 it lowers the next cube, ending
 * at Max. Player contact with any cube sets Bila.deadd to 0.
 */
using UnityEngine;
using System.Collections;


public class Redim : MonoBehaviour {
	
	public int up;
	public int down;
	public int index;
	public int newIndex;
	
	public int Max; // daca ajunge la maxim o ia cu for suntem la final inchidem suntem la inceput
	public int Min;
	public int nr;
	
	//status redimensionare
	
	public GameObject nextCube;
	public Redim script;
	public int ok_up = 1;
	public int ok_down = 1;
	IEnumerator Example() {
		print(Time.time);
		yield return new WaitForSeconds(30);
		print(Time.time);
	}
	
	void Start () {
		
		up = 0;
		down = 0;
		index = 0;
		
	}
	
	// Update is called once per frame
	
	
	
	
	
	
	void Update () {
		
		if(up == 1)
		{
			transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(transform.localScale.x, 8 ,transform.localScale.z),0.4f);
			
			if(transform.localScale.y >= 7.5 )
				up = 0;
			
			
			// The hand-off at 6.5 comes before the stop at 7.5, so rises overlap. From y 0 the
			// lerp reaches 6.96 on frame 4 and 7.63 on frame 6. ok_up limits it to one hand-off.
			if(transform.localScale.y >= 6.5 && ok_up == 1)
			{
				ok_up = 0;
				
				newIndex = index+1;
				if(index == Max) // sfarsit
				{
					
					nextCube = GameObject.Find("Cube (" +Min + ")");
					script = nextCube.GetComponent<Redim>(); // obtinem scriptul de jos si continuam cu el
					script.index = Min;
					script.Min = Min;
					script.Max = Max;
					
					script.down = 1;
				}
				else
				{
					nextCube = GameObject.Find("Cube (" +newIndex + ")");
				   script = nextCube.GetComponent<Redim>(); 
				   script.index = newIndex;
				   script.Min = Min;
				   script.Max = Max;
				   script.up = 1;
				   
				   
				   script.ok_up = 1;
				    script.ok_down = 1;
				    
				}
		}
		
			
		}
		
		
		if(down == 1)
		{
			transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(transform.localScale.x, 0 ,transform.localScale.z),0.05f);
			
			if(transform.localScale.y <= 0.01)
				down = 0;
			
			if(transform.localScale.y <= 1.5 && ok_down == 1 && index < Max)
			{	ok_down = 0;
				newIndex = index+1;
			    nextCube = GameObject.Find("Cube (" +newIndex + ")");
			    script = nextCube.GetComponent<Redim>(); 
			    script.index = newIndex;
			    script.Min = Min;
			    script.Max = Max;
			    script.down = 1;
				
			}
			
		}
		
		
		
		
	}
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name == "character pozitiv")
		{
			Bila.deadd = 0;
			
		}
	}
}
