/*
 * Keeps this object's AudioSource volume in step with SoundController's global sound or music
 * switch. Awake picks the sound or music handlers once, based on type, and applies them. Update
 * then polls the switch every frame.
 */
using UnityEngine;

public class AudioSwitch : MonoBehaviour {
	public enum typeEnum {sound, music};
	
	public typeEnum type;

	public delegate void Function();
	private Function _switch;
	private Function _update;
	
	// Use this for initialization
	private void Awake () {
		if (type == typeEnum.sound) {
			_switch = SoundSwitch;
			_update = SoundUpdate;
		} else {
			_switch = MusicSwitch;
			_update = MusicUpdate;
		}	
		_switch();		
	}
	
	// Update is called once per frame
	private void Update () {
		_update();
	}
	
	/// <summary>
	/// Holds the switch state that was last applied. The volume is rewritten only when the global
	/// switch no longer matches it.
	/// </summary>
	private bool _switchFlag;
	private void SoundUpdate () {
		if(_switchFlag != SoundController.SoundSwitch) {
			_switch();
		}
	}
	
	private void MusicUpdate () {
		if(_switchFlag != SoundController.MusicSwitch) {
			_switch();
		}
	}
	
	private void SoundSwitch () {
		// When on, the volume comes from GlobalDataKeeper. When off, the source is muted to 0 but
		// keeps playing.
		if(SoundController.SoundSwitch) {
			audio.volume = GlobalDataKeeper.soundValue;
		} else {
			audio.volume = 0;
		}
		_switchFlag = SoundController.SoundSwitch;
	}
	
	private void MusicSwitch () {
		if(SoundController.MusicSwitch) {
			audio.volume = GlobalDataKeeper.musicValue;
		} else {
			audio.volume = 0;
		}
		_switchFlag = SoundController.MusicSwitch;
	}
	
}
