using UnityEngine;

public class FirstWin : MonoBehaviour {
public static bool loaded = false;
	// Use this for initialization
	void Start () {
		// Orders the screen sides so the sizing works in portrait or landscape.
		int max = Screen.width>Screen.height? Screen.width : Screen.height;
		int min = Screen.width>Screen.height? Screen.height : Screen.width;
		
		// Integer division drops any remainder: 1024 by 768 gives a scale of 102 by 76.
		transform.localScale = new Vector3(max/10,1,min/10);
		transform.Translate(-max/2,0,-min/2);
		// The flag is set before scene 0 loads, so code in that scene can see it.
		loaded = true;
		Application.LoadLevel(0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
