/*
 * Button handlers for the menu: both the survive and destroy entries load the same scene, test.
 */
using UnityEngine;
using UnityEngine.UI;


public class Menu : MonoBehaviour
{
	public Canvas menu;
	public Button Survive;
	void Start()
	{
		menu = menu.GetComponent<Canvas>();
		Survive = Survive.GetComponent<Button>();
	}
	
	void Update()
	{
	}

	public void enterSurvive()
	{
		Application.LoadLevel("test");
	}

	public void enterDestroy()
	{
		Application.LoadLevel("test");
	}
}
