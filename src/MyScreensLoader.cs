/*
 * Keeps the opened screens as a stack. StartInterface must run first to push FirstScreen.
 * LoadScreen hides the top screen and pushes the one of that name found under UI Root/Camera, and
 * GoBack hides and pops the top screen and shows the one below it.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyScreensLoader : MonoBehaviour {

	public GameObject FirstScreen;
	private List<GameObject> openScreens = new List<GameObject>();

	public void StartInterface()
	{
		ShowScreen(FirstScreen);
	}

	public void LoadScreen(string screenName)
	{
		openScreens[openScreens.Count - 1].SetActive(false);
		ShowScreen(GameObject.Find("/UI Root/Camera/" + screenName));
	}

	public void GoBack()
	{
		// The bottom screen is never popped.
		if(openScreens.Count < 2)
			return;

		openScreens[openScreens.Count - 1].SetActive(false);
		openScreens.RemoveAt(openScreens.Count - 1);
		openScreens[openScreens.Count - 1].SetActive(true);
		Debug.Log("MyScreensLoader. Back to " + openScreens[openScreens.Count - 1].name);
	}

	void ShowScreen(GameObject screen)
	{
		Debug.Log("MyScreensLoader. Open " + screen.name);
		openScreens.Add(screen);
		screen.SetActive(true);
	}
}
