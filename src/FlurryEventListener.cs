/*
 * Logs the three video-ad notifications raised by FlurryManager. It adds its handlers to the
 * static events in OnEnable and removes the same handlers in OnDisable, so a disabled or destroyed
 * listener does not stay attached to them.
 */
using UnityEngine;
using System.Collections;

public class FlurryEventListener : MonoBehaviour 
{
	void OnEnable()
	{
		// Infinite Ads Event listeners
		FlurryManager.videoDidFinishEvent += videoDidFinishEvent;
		FlurryManager.videoAvailableEvent += videoAvailableEvent;
		FlurryManager.videoUnavailableEvent += videoUnavailableEvent;
	}
	
	
	void OnDisable()
	{
		// Infinite Ads Event listeners
		FlurryManager.videoDidFinishEvent -= videoDidFinishEvent;
		FlurryManager.videoAvailableEvent -= videoAvailableEvent;
		FlurryManager.videoUnavailableEvent -= videoUnavailableEvent;
	}
	
	
	
	#region Infinite Ads Event handlers
	
	void videoDidFinishEvent(Hashtable ht)
	{
		// The table is checked for null before its Keys are counted.
		if(ht != null)
			Debug.Log("videoDidFinishEvent. total keys in hashtable: " + ht.Keys.Count);
	}
	
	
	void videoAvailableEvent()
	{
		Debug.Log("videoAvailableEvent");
	}
	
	
	void videoUnavailableEvent()
	{
		Debug.Log("videoUnavailableEvent");
	}
	
	#endregion
	

}
