/*
 * Drives the hero's legacy Animation clips from four name arrays, chosen by index. Start puts
 * extra clips on layer 1 and blinks on layer 2, so they play over the movement clips on the base
 * layer. An entry of a single space marks an unused slot and is skipped. Scale mirrors the model
 * by flipping its x scale.
 */
using UnityEngine;

public class AnimationController : MonoBehaviour
{
	public string[] movAnimNames;
	public string[] dopAnimNames;
	public string[] blinkAnimNames;
	public string[] emotionAnimNames;
	string _currentMov = string.Empty;
	string _currentDop = string.Empty;
	Vector3 _defScale;
	Vector3 _minusScale;
	int _liquidUp;
	/// <summary>
	/// Static, so every instance shares it. Start sets it to -1 so the first request is never
	/// treated as a repeat.
	/// </summary>
	public static int currentIndex=0;
	void Start()
	{
		currentIndex=-1;
		_defScale = transform.localScale;
		_minusScale = new Vector3(-1*transform.localScale.x,transform.localScale.y,transform.localScale.z);
	   		if(dopAnimNames.Length!=0)
			{
				foreach (string item in dopAnimNames) 
				{
					if(item == " ")continue;
					animation[item].layer=1;
				}
			}
			
			if(blinkAnimNames.Length!=0)
			{
				foreach (string item in blinkAnimNames) 
				{
					if(item == " ")continue;
					animation[item].layer=2;
				}
			}
	}
	
	public void StartAnimation(int index, bool stopCurrent,float speed)
	{
		if(index<0 || index>=movAnimNames.Length)return;
		// Without stopCurrent, a movement clip that is already playing is not interrupted. With
		// it, asking again for the current index is ignored, so the clip does not restart.
		if(!stopCurrent && animation.IsPlaying(_currentMov))return;
		if(stopCurrent && index==currentIndex)return;
		currentIndex = index;
		_currentMov = movAnimNames[index];
		if(_currentMov == " ")return;
		animation.Play(_currentMov);
		animation[_currentMov].speed=speed;
		
		if(Hero.type==GlobalGameEnum.heroEnum.Liquid)
		{
			// For the liquid hero, every sixth movement whose enum name contains slip, other than
			// slip_0, also switches to slip_up. The counter is compared before it is incremented,
			// so calls see 0 to 5.
			if(((GlobalGameEnum.heroAnimMovEnum)index).ToString().IndexOf("slip")!=-1&&index!=(int)GlobalGameEnum.heroAnimMovEnum.slip_0)
			{
				if(_liquidUp++==5)
				{
					_liquidUp=0;
					_currentMov = movAnimNames[(int)GlobalGameEnum.heroAnimMovEnum.slip_up];
					animation.Play(_currentMov);
					animation[_currentMov].speed=speed;
				}
			}
		}
	}
	
	public void StartDopAnimation(int index)
	{
		if(index<0 || index>=dopAnimNames.Length)return;
		if(animation.IsPlaying(_currentDop))return;
		_currentDop = dopAnimNames[index];
		animation.Blend(_currentDop);		
	}
	
	public void StartBlinkAnimation(int index)
	{
		if(index<0 || index>=blinkAnimNames.Length)return;
		animation.Play(blinkAnimNames[index]);		
	}
	
	public float StartEmotionAnimation(int index)
	{
		if(index<0 || index>=emotionAnimNames.Length)return 0;
		animation.Play(emotionAnimNames[index]);	
		return animation[emotionAnimNames[index]].length;
	}
	
	public void Scale(bool scale)
	{
		if(scale)
		{
			transform.localScale = _minusScale;	
		}
		else
		{
			transform.localScale = _defScale;	
		}
	}
}
