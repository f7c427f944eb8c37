/*
 * Relays calls on its three public string methods to matching static events, and parses the finish
 * message's JSON into a Hashtable for subscribers; Awake fixes the object's name and keeps it
 * alive across scene loads.
 */
using UnityEngine;
using System.Collections;
using System;


public class FlurryManager : MonoBehaviour
{
	public static event Action<Hashtable> videoDidFinishEvent;

	public static event Action videoAvailableEvent;
	public static event Action videoUnavailableEvent;
	
	void Awake()
	{
		// This is crucial to be on a GameObject with the same name!
		gameObject.name = GetType().ToString();
		
		DontDestroyOnLoad( this );
	}

	public void videoDidFinish( string param )
	{
		// A static event with no subscribers is null, and invoking it then would throw.
		if( videoDidFinishEvent != null )
			videoDidFinishEvent( MiniJsonExtensions.hashtableFromJson( param ) );
	}
	
	public void videoAvailable( string empty )
	{
		if( videoAvailableEvent != null )
			videoAvailableEvent();
	}
	
	
	public void videoUnavailable( string empty )
	{
		if( videoUnavailableEvent != null )
			videoUnavailableEvent();
	}
}
