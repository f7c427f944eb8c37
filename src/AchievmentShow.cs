/*
 * Pops up an achievement banner that fades in, holds and then fades out. ShowAchievment sets the
 * show flag and plays the sound. Update then advances the show, delay and hide flags, checked in
 * that order, and changes alpha by a fixed step each frame. OnGUI draws only while one of those
 * flags is set. Start must run before any drawing, because it picks the font for the current
 * language and lays out every rectangle from the screen size and the active graphic pack.
 */
using UnityEngine;

public class AchievmentShow : MonoBehaviour
{
	public GUISkin avhievments;
	public Texture t_back;
	Rect r_back,r_ach,r_text,r_name;
	bool show,hide,delay;
	float alpha,alphaText;
	int curFrame;
	int delayFrames = 100;
	int curAch;
	Color textColor = new Color(0.9254902f,0.79607844f,0.33333334f,1);
	Color achColor = new Color(1,1,1,1);
	string fontName;
	Font styleFont;
	
	void Start()
	{
		if(LanguageController.language==LanguageController.langEnum.Japanese){
			fontName="JAP";	
		}else if(LanguageController.language==LanguageController.langEnum.Korean){
			fontName="KOR";	
		}else if(LanguageController.language==LanguageController.langEnum.SimplifiedChinese){
			fontName="CHI";	
		}else if(LanguageController.language==LanguageController.langEnum.Russian){
			fontName="RUS";	
		}else{
			fontName="VOGUB";
		}
		
		FontSize();
		
		
		// Horizontal offsets are in the graphic pack's reference units, converted by Screen.width
		// over the pack's x. For a pack x of 1024 on a 2048-wide screen, 270 becomes 540 pixels
		// left of centre. Sizes use CommonInterface.scale instead.
		r_back = new Rect(Screen.width/2-(270*Screen.width/CommonInterface.graphicPacks[CommonInterface.currentGraphicPack].x),50*Screen.height/CommonInterface.graphicPacks[CommonInterface.currentGraphicPack].y,t_back.width*CommonInterface.scale,t_back.height*CommonInterface.scale);
		r_ach = new Rect(Screen.width/2-(280*Screen.width/CommonInterface.graphicPacks[CommonInterface.currentGraphicPack].x),52*Screen.height/CommonInterface.graphicPacks[CommonInterface.currentGraphicPack].y,128*CommonInterface.scale,128*CommonInterface.scale);
		// Screens with a width/height ratio between 1.48 and 1.52, such as 480x320, shift the name
		// by 165 units instead of 180.
		if(((float)Screen.width/(float)Screen.height>1.48f)&&((float)Screen.width/(float)Screen.height<1.52f))
		{
			r_name = new Rect(Screen.width/2-((t_back.width/2-165)*Screen.width/CommonInterface.graphicPacks[CommonInterface.currentGraphicPack].x),65*Screen.height/CommonInterface.graphicPacks[CommonInterface.currentGraphicPack].y,300*CommonInterface.scale,100*CommonInterface.scale);	
		}else{
			r_name = new Rect(Screen.width/2-((t_back.width/2-180)*Screen.width/CommonInterface.graphicPacks[CommonInterface.currentGraphicPack].x),65*Screen.height/CommonInterface.graphicPacks[CommonInterface.currentGraphicPack].y,300*CommonInterface.scale,100*CommonInterface.scale);
		}
		r_text = new Rect(Screen.width/2-((t_back.width/2-150)*Screen.width/CommonInterface.graphicPacks[CommonInterface.currentGraphicPack].x),-20*Screen.height/CommonInterface.graphicPacks[CommonInterface.currentGraphicPack].y,300*CommonInterface.scale,100*CommonInterface.scale);
	}	
	
	/// <summary>
	/// Steps are per frame, not per second. Alpha rises by 0.04 a frame, so the fade-in takes about
	/// 25 frames. Text alpha only starts rising once alpha passes 0.3, on the eighth frame.
	/// </summary>
	void Update () {
		if(show)
		{
			alpha+=0.04f;
			if(alpha>0.3f)
			{
				alphaText+=0.06f;
			}
			if(alpha>=1)
			{
				show=false;
				delay = true;
				curFrame = 0;
			}
		}
		else if(delay)
		{
			curFrame++;
			if(curFrame>=delayFrames)
			{
				delay = false;
				hide = true;
			}
		}
		else if(hide)
		{
			alpha-=0.04f;
			if(alpha>0.3f)
			{
				alphaText-=0.06f;
			}
			if(alpha<=0)
			{
				hide = false;
			}
		}
	}
	
	void FontSize(){
		if (Screen.width < 720) {
			styleFont=(Font)Instantiate(Resources.Load("Fonts/"+fontName+"_320"));
			Debug.Log(1);
		}else if(Screen.width < 992) {
			styleFont=(Font)Instantiate(Resources.Load("Fonts/"+fontName+"_320"));
			Debug.Log(2);
		}else if(Screen.width < 1536) {
			styleFont=(Font)Instantiate(Resources.Load("Fonts/"+fontName+"_768"));
			Debug.Log(3);
		}else{
			styleFont=(Font)Instantiate(Resources.Load("Fonts/"+fontName+"_1536"));
			Debug.Log(4);
		}
		
		styleFont=(Font)Instantiate(Resources.Load("Fonts/"+fontName+"_1536"));
	}
	void OnGUI()
	{
		if(show||hide||delay)
		{
			GUI.skin=avhievments;
			GUI.skin.FindStyle("lab").fontSize=28;
			avhievments.GetStyle ("lab").font=styleFont;
			
			GUI.color=new Color(GUI.color.r,GUI.color.g,GUI.color.b,alpha);
			GUI.DrawTexture(r_back,t_back);
			// Icon style names are 1-based: achievement 0 is drawn with style ach1.
			GUI.Button(r_ach,string.Empty,"ach"+(1+curAch));
			GUI.color=new Color(textColor.r,textColor.g,textColor.b,alphaText);
			GUI.Label(r_text,LanguageController.Translate("Achievements"),"lab");
			GUI.color=new Color(achColor.r,achColor.g,achColor.b,alphaText);
			GUI.Label(r_name,LanguageController.Translate(AchievmentsScrolling.achNames[curAch]),"lab");
		}
	}
	
	/// <summary>
	/// Alpha is not reset here. A call during the hold restarts the 100-frame hold at once. A call
	/// during the fade-out fades back in from the current alpha, then holds again.
	/// </summary>
	public void ShowAchievment(int achNum)
	{
		show=true;
		curAch = achNum;
		SoundController.SoundPlay(SoundController.soundName.ach);
	}
}
