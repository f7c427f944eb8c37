/*
 * Sets a starting score from the level index and lowers it over time while the game is unpaused.
 */
using UnityEngine;

public class Scores : MonoBehaviour {
	[System.NonSerialized]
	public int totalScore;
	float prevTime;
	
	void Start () {
		if (Application.loadedLevel <= 12) {
			totalScore = 5000;
		} else if (Application.loadedLevel <= 24) {
			totalScore = 6000;
		} else if (Application.loadedLevel <= 36) {
			totalScore = 7000;
		} else if (Application.loadedLevel <= 48) {
			totalScore = 8000;
		} else {
			totalScore = 9000;
		}
		prevTime = Time.time;
	}
	
	void Update () {
		// Drops 15 points at most once per frame, and only after more than a second has passed, so
		// 5000 reaches 0 after 334 drops. Pausing sets timeScale to 0, which also stops Time.time.
		if (totalScore > 0 && !Pause.IsPaused && Time.time - prevTime > 1) {
			prevTime = Time.time;
			totalScore -= 15;
			
			if (totalScore < 0) {
				totalScore = 0;
			}
		}
	}
}
