/*
 * Base cycle for timed devices: unless constantly is set, _itWorks is on for time seconds, then
 * off for delay seconds, and repeats. Each Update sets the particles from _itWorks, picks an
 * animation, then advances the timer. Subclasses fill _particle, _animationName and
 * _animationObject in Init. _currentIndex holds the current clip: 0 is opening, 1 is working and 2
 * is closing, with 2 as the start value.
 */
using UnityEngine;

public class StandardObject : MonoBehaviour {
	public enum startEnum {Work, Delay}
	public startEnum		startType;
	
	public bool				constantly;
	public	float 			time;
	public	float 			delay;

	protected bool			_itWorks;

	protected string[]		_animationName;
	protected Animation[]	_animationObject;
	protected GameObject[]	_particle;

	protected float			_delay;
	protected int			_currentIndex = 2;

	private void Start() {
		_itWorks = constantly;
		Init();
		
		// For Work, _delay stays 0, so the first TimeChoice switches the device on for time
		// seconds.
		if(constantly || startType == startEnum.Work)
			return;
		
		if(startType == startEnum.Delay) {
			// Off for the first delay, with the closing clip as current, so nothing plays yet.
			_itWorks = false;
			_delay = Time.time + delay;
			return;
		} else
			_itWorks = true;
		
		_currentIndex = 1;
	}
	
	private void Update () {
		ParticleWork();
		AnimationChoice();
				
		TimeChoice();
	}
		
	protected virtual void Init() {}
	
	protected void TimeChoice(){
		if(constantly || _delay > Time.time)
			return;

		// Leaving the on state waits delay seconds; leaving the off state waits time seconds.
		if(_itWorks)	
			_delay = Time.time + delay;
		else			
			_delay = Time.time + time;

		_itWorks = !_itWorks;
	}
	
	protected virtual void ParticleWork() {
		if(_particle == null)
			return;
		
		for(int i = 0; i < _particle.Length; i++)
			_particle[i].particleEmitter.emit = _itWorks;
	}

	protected virtual void AnimationChoice() {
		if(_itWorks) {
			// Starting from closing plays the opening clip, and the next frame queues the work
			// clip behind it, so the index moves from 2 to 0 to 1.
			if(_currentIndex == 2)  {
				AnimationStart(0);	
				if(audio != null)
					audio.Play();
			}
			else
				AnimationStart(1);	

		}
		else {
			// The closing clip plays only from the work clip, not from opening.
			if(_currentIndex == 1) {
				AnimationStart(2);
				if(audio != null)
					audio.Stop();
			}
		}
	}

	protected void AnimationStart(int index) {
		// Repeating the current index is a no-op, so per-frame calls don't restart clips.
		if(_animationObject == null || _animationName == null || index == _currentIndex)
			return;
		
		for(int i = 0; i < _animationObject.Length; i++) {
			if(index == 1)
				_animationObject[i].PlayQueued(_animationName[index]);
			else
				_animationObject[i].Play(_animationName[index]);
		}

		_currentIndex = index;
	}

}
