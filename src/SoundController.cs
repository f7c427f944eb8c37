/*
 * A static audio hub. Awake copies the AudioSource arrays set in the inspector into static
 * dictionaries, so any code can play, stop or change the volume of a source by enum value. The
 * global on/off switches stop sources that are playing, and AudioSwitch components read them.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundController : MonoBehaviour {
	public AudioSource[] sound;
	public AudioSource[] music;
	
	private static bool soundSwitch = true;
	private static bool musicSwitch = true;	
	
	public enum musicName {
		mainGame,
		win,
		loose	
	};
	
	public enum soundName {
		solidLanding,
		liquidLanding,
		heroChange,
		star,
		magnet,
		click,
		ach,
		energy1,
		energy2,
		collection1,
		collection2,
		idle1,
		idle2,
		idle3
	};
	
	/// <summary>
	/// Keys are array indices, so each enum member's value must match its source's position in the
	/// array. A missing index throws KeyNotFoundException.
	/// </summary>
	private static Dictionary<int,AudioSource> soundDict = new Dictionary<int,AudioSource>();
	private static Dictionary<int,AudioSource> musicDict = new Dictionary<int,AudioSource>();
	
	
	// Use this for initialization
	private void Awake () {
		// Indexer assignment overwrites entries left by an earlier instance rather than throwing
		// on duplicate keys.
		for(int i = 0; i < sound.Length; i++) {
			soundDict[i] = sound[i];
		}
		
		for(int i = 0; i < music.Length; i++) {
			musicDict[i] = music[i];
		}	
			
		changeSound();		
		changeMusic();
	}
	
	public static void SoundPlay(soundName sName) { 
		// When sounds are off, this does nothing. Otherwise the volume is refreshed from
		// GlobalDataKeeper on every play.
		if(soundSwitch) {
			soundDict[(int)sName].volume = GlobalDataKeeper.soundValue;
			soundDict[(int)sName].Play();
		}
	}
	
	public static void MusicPlay(musicName mName) { 
		if(musicSwitch) {
			musicDict[(int)mName].volume = GlobalDataKeeper.musicValue;
			musicDict[(int)mName].Play();
		}
	}
	
	public static void MusicStop(musicName mName) { 
		musicDict[(int)mName].Stop();
	}
	
	
	public static bool SoundSwitch {
		get {
			return soundSwitch;		
		}
		set {
			soundSwitch = value;
			if(!soundSwitch) {			
				foreach(AudioSource a in soundDict.Values) {
					if(a != null && a.isPlaying) { 
						a.Stop();
					}
				}
			}
			
			// This runs whether the switch turns on or off, so stopped sources still get the
			// stored volume.
			foreach(AudioSource a in soundDict.Values) {
				if(a != null) { 
					a.volume = GlobalDataKeeper.soundValue;
				}
			}
		}
	}
	
	public static void changeMusic() {
		foreach(AudioSource a in musicDict.Values) {
			if(a != null && a.isPlaying) { 
				a.volume = GlobalDataKeeper.musicValue;
			}
		}
	}
	
	public static void changeSound() {
		foreach(AudioSource a in soundDict.Values) {
			if(a != null && a.isPlaying) { 
				a.volume = GlobalDataKeeper.soundValue;
			}
		}
		
	}
	
	
	public static bool MusicSwitch {
		get {
			return musicSwitch;		
		}
		set {
			musicSwitch = value;
			if(!musicSwitch) {
				foreach(AudioSource a in musicDict.Values) {
					if(a != null && a.isPlaying) { 
						a.Stop();
					}
				}
			} else {
				// Turning music on restarts only mainGame, whatever track was playing before.
				musicDict[(int)musicName.mainGame].Play();
			}
		}
	}
}
