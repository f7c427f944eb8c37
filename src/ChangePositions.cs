/*
 * Draws a Restart button that reloads the currently loaded scene when pressed.
 */
using UnityEngine;

public class ChangePositions : MonoBehaviour
{
	public static int curPos = 2;
	
	void OnGUI()
	{
		if(GUI.Button(new Rect(0f,120f,100f,100f),"Restart"))
		{
			Application.LoadLevel(Application.loadedLevel);
            
		}
	}
}
