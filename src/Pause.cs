/*
 * Static pause switch: changing IsPaused sets Time.timeScale to 0 or 1, and assigning the current
 * value does nothing.
 */
using UnityEngine;

public class Pause
 {
	private static bool isPaused;
	
	public static bool IsPaused {
		get { return isPaused; }
		set {
	    	if (isPaused != value) {
				isPaused = value;
				if (isPaused) {
					Time.timeScale = 0.0f;
				} else {
					Time.timeScale = 1.0f;
				}
			}
		}
	}
}
