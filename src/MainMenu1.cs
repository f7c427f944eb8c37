/*
 * Draws a grid of level buttons scaled to the screen width, and each button loads the scene with
 * that button's index. A corner button steps through three pages of levels. Start computes the
 * button size, the spacing and the grid's top-left offset, which OnGUI reads on every frame.
 */
using UnityEngine;

public class MainMenu1 : MonoBehaviour {

	float size;
	float distance;
	float dSize = 60f;
	float dDistance = 6f;
	int kolvoW = 5;
	int kolvoH = 4;
	float w;
	float h;
	string name;
	int coutner;
	string[] btnName = new string[3] { "pack 1", "pack 2", "pack 3" };
	int kolvo = 20;
	int start = 1;


	void Start () {
	
		// The scale follows the width: an 800-pixel-wide screen gives about 1.67, and a screen
		// under 480 wide gives less than 1.
		size = dSize * (Screen.width/480f);
		distance = dDistance * (Screen.width/480f);
		w = (Screen.width-(size + distance)*kolvoW)*0.5f;
		h = (Screen.height-(size + distance)*kolvoH + distance)*0.5f;
		// From here on, distance is the step from one button to the next: the button size plus the
		// gap.
		distance = distance + size;

	}
	
	void Update () {
	
	}

	void OnGUI(){
		int x = 0;
		int y = 0;
		for (int i = start; i < kolvo + 1; i++) {
			x++;
			if(i == 6 || i == 11 || i == 16 || i == 26 || i == 31 || i == 36 || i == 46 || i == 51)
			{
				y++;
				x = 1;
			}
			if (i > 47) {
				name = "bonus " + (i - 47);
				
			} else {
				name = "level " + i;
			}
			if (GUI.Button (new Rect (w + distance * (x-1), h + distance * y, size, size), name)) {
				Application.LoadLevel (i);
				
			}
		}
		if (GUI.Button (new Rect (Screen.width - distance, Screen.height - distance, size, size), btnName [coutner])) {
			coutner++;				
			start = start + 20;
			kolvo = kolvo + 20;
			// The third page runs up to 52, so indices 48 to 52 show as bonus 1 to 5.
			if (coutner == btnName.Length - 1) 
			{
				kolvo = 52;
			}
			if (coutner == btnName.Length) {
				coutner = 0;				
				start = 1;
				kolvo = 20;
			}
		}
	}
}
