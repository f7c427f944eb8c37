/*
 * Cross-fades this renderer's own material colour through colors, in the order listed by sequence,
 * looping forever, with each fade lasting time frames.
 */
using UnityEngine;

public class ChangeColorContoller : MonoBehaviour
{
	public Color[] colors;
	public int time;
	public int[] sequence;
	
	private ChangeColorStep _colorStep;
	private Material _changeMaterial; 
	
	public ChangeColorContoller()
	{
		
	}
	
	private void Start ()
	{
		_changeMaterial = renderer.material;
		_colorStep = new ChangeColorStep(colors, sequence, time);
		
		_changeMaterial.SetColor("_Color", colors[sequence[0]]);
		
		_colorStep.NextColor();
	}
	
	private void Update ()
	{
		_changeMaterial.SetColor("_Color",_colorStep.Update());
		
		// Step time reaches zero after time Update calls, when the fade has reached its target.
		if(_colorStep.time == 0)
		{
			_colorStep.NextColor();
		}
	}
}
