/*
 * Loading screen: Start begins loading the scene named CUR_LEVEL + "lvl" asynchronously and calls
 * ZombieMovement.RELOAD, while OnGUI shows load progress as a 0-100 scrollbar.
 */
using UnityEngine;
using System.Collections;

public class NewLevel : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

		StartCoroutine("StartLevel");
		ZombieMovement.RELOAD();
	}

	private AsyncOperation async;

	private void OnGUI()
	{
		float barX = Screen.width* 256/1179;
		float barY = Screen.height* 528 / 664;
		float  barWidth = Screen.width* 635/1179;
		float barHeight= Screen.height* 64/664;
		
		// StartCoroutine ran StartLevel up to its first yield inside Start, so async is already
		// set here.
		GUI.HorizontalScrollbar(new Rect(barX,barY,barWidth ,barHeight),0 , async.progress*100, 0, 100);
	}

	// Update is called once per frame
	void Update()
	{

	}

	IEnumerator StartLevel()
	{
		async = Application.LoadLevelAsync(Global.CUR_LEVEL + "lvl");
		
		if (async.isDone)
			yield return async;
		yield return null;
	}
}
