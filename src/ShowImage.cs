/*
 * Fades this object's material from transparent to opaque over 60 frames. It then fades a text
 * object and its under-text objects the same way and starts the next ShowImage in a chain. The
 * text fade starts once the image reaches 0.8 alpha, and the next image starts once the text
 * reaches 0.9, so the steps overlap.
 */
using UnityEngine;

public class ShowImage : MonoBehaviour {

	int showFrames = 60;
	
	public GameObject text;
	public GameObject[] underText;
	
	public GameObject next;
	
	public bool isPlayingImage = false;
	public bool isPlayingText = false;
	
	
	Material mat;
	Material textMat;
	Material[] underTextMat;

float deltaAlpha;
	
	float curImageAlpha;
	float curTextAlpha;	
	
	// Use this for initialization
	void Start () {
		isPlayingImage = false;
		isPlayingText = false;
		
		mat = renderer.material;
		textMat = text.renderer.material;
		
		underTextMat = new Material[underText.Length];
		for (int i=0;i<underText.Length;i++ )
		{
			underTextMat[i] = underText[i].renderer.material;
		}
		
		
		// Alpha step per Update call, so a full fade takes 60 frames whatever the frame time.
		deltaAlpha = 1f/showFrames;

		curImageAlpha = 0f;
		curTextAlpha = 0f;
		
		mat.color = new Color(mat.color.r,mat.color.g,mat.color.b,curImageAlpha);
	}
	
	// Update is called once per frame
	void Update () {
	if (isPlayingImage)
		{
			curImageAlpha += deltaAlpha;
		mat.color = new Color(mat.color.r,mat.color.g,mat.color.b,curImageAlpha);
			
			if (curImageAlpha>=0.8)
			{
				isPlayingText = true;	
			}
			
			if (curImageAlpha>=1)
			{
				isPlayingImage = false;	
			}
		}
		
		if (isPlayingText)
		{
			curTextAlpha += deltaAlpha;
			textMat.color = new Color(textMat.color.r,textMat.color.g,textMat.color.b,curTextAlpha);
			
			
			foreach (Material mats in underTextMat)
			{
				mats.color = new Color(mats.color.r,mats.color.g,mats.color.b,curTextAlpha);
		}
			
			// From 0.9 on, this is set again every frame until the text fade stops at 1.
			if (curTextAlpha>=0.9)
			{
				next.GetComponent<ShowImage>().isPlayingImage = true;
			}
			
			if (curTextAlpha>=1)
			{
				isPlayingText = false;
			}
		}
	}
}
