/*
 * Moves a colour linearly toward successive sequence entries, one Update call per frame step:
 * NextColor moves the index on, wraps past the end to 0, and sets a delta so that _changeTime
 * Update calls reach the target.
 */
using UnityEngine;

public class ChangeColorStep
{
	public int time
	{
		get {return _time;}
	}
	
	public int next
	{
		get {return _next;}
	}
	
	private Color[] _changeColors;
	private Color _color;
	private Color _deltaColor;
	
	private int[] _changeSequence;
	private int _time;
	private int _changeTime;
	private int _next;
	
	public ChangeColorStep(Color[] color, int[] sequence, int time)
	{
		_changeSequence = sequence;
		_changeTime = time;
		_changeColors = color;
		_color = _changeColors[_changeSequence[_next]];
	}
	
	public Color Update()
	{
		_color += _deltaColor;
		_time--;
		
		return _color;
	}
	
	public void NextColor()
	{
		_next++;
		
		if(_next == _changeSequence.Length)
		{
			_next = 0;
		}
		
		// Example: from black to white with _changeTime 4, each Update adds 0.25 per channel.
		_deltaColor = (_changeColors[_changeSequence[_next]]-_color)/_changeTime;
		_time = _changeTime;
	}
}
