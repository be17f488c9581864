/*
 * Runs the main menu as immediate-mode GUI driven by two flags. Quit, toggled by Escape, shows a
 * yes/no exit dialog, and showAbout replaces the menu buttons with a full-screen about image that
 * has a back button. Start loads button textures from Resources and builds the rects in an 800x480
 * design space scaled by GetWidth and GetHeight. Each frame OnGUI draws the dialog when needed and
 * then one of the two views.
 */
using UnityEngine;

public class MainMenuNew : MonoBehaviour {

public Texture2D backgroundScreen1,backgroundScreen2,backgroundScreen3;
public Texture2D logo;
public Texture2D logo1;
public Texture2D bottomLine;
public Texture2D aboutUs;

public GUIStyle playStyle;
public GUIStyle rateStyle;
public GUIStyle moreStyle;
public GUIStyle aboutStyle;
public GUIStyle exitStyle;
public GUIStyle backStyle;
public bool Quit;


public Rect backgroundScreenPos1,backgroundScreenPos2,backgroundScreenPos3, logoPos,logoPos1,bottomLinePos,menuPos, playPos ,ratePos ,morePos,aboutCPos,exitPos,aboutPos,backPos;
public bool mainSceen;
	
public Texture quitmenu;
public GUIStyle yes;
public GUIStyle no;

public bool showAbout;

public bool isDeathAds=true , isMenuAds = true;

	void Start () {
	backgroundScreen1 = (Texture2D)Resources.Load("MainMenu/bg");

	playStyle.normal.background = (Texture2D)Resources.Load("MainMenu/Start-off");
	playStyle.hover.background = (Texture2D)Resources.Load("MainMenu/Start-on");
	playStyle.active.background = (Texture2D)Resources.Load("MainMenu/Start-on");

	rateStyle.normal.background = (Texture2D)Resources.Load("MainMenu/rate-off");
	rateStyle.hover.background = (Texture2D)Resources.Load("MainMenu/rate-on");
	rateStyle.active.background = (Texture2D)Resources.Load("MainMenu/Srate-on");

	
	moreStyle.normal.background = (Texture2D)Resources.Load("MainMenu/more-games_off");
	moreStyle.hover.background = (Texture2D)Resources.Load("MainMenu/more-games_on");
	moreStyle.active.background = (Texture2D)Resources.Load("MainMenu/more-games_on");
	
	
	aboutStyle.active.background = (Texture2D)Resources.Load("MainMenu/Sabout_on");
	
	exitStyle.normal.background = (Texture2D)Resources.Load("MainMenu/exit-off");
	exitStyle.hover.background = (Texture2D)Resources.Load("MainMenu/exit-on");
	exitStyle.active.background = (Texture2D)Resources.Load("MainMenu/exit-on");
	
	
	backStyle.normal.background = (Texture2D)Resources.Load("back");
	backStyle.hover.background = (Texture2D)Resources.Load("back-on");
	backStyle.active.background = (Texture2D)Resources.Load("back-on");
	
	// All rects are built once here from the current screen size, so they keep this layout if the
	// resolution changes later.
	backgroundScreenPos1 =new Rect(0,0,GetWidth(800),GetHeight(480));
	
	playPos =new Rect(GetWidth(661.5f),GetHeight(213),GetWidth(126.5f),GetHeight(55));
	ratePos =new Rect(GetWidth(661.5f),GetHeight(274.5f),GetWidth(126.5f),GetHeight(55));
	morePos =new Rect(GetWidth(661.5f),GetHeight(336.5f),GetWidth(126.5f),GetHeight(55));
	exitPos =new Rect(GetWidth(720),GetHeight(400),GetWidth(75),GetHeight(75));
	aboutCPos =new Rect(0,0,GetWidth(800),GetHeight(480));
	backPos =new Rect(GetWidth(10),GetHeight(438),GetWidth(104),GetHeight(40));
		
	}

void loadDisplayAd()
{
// Asks AdController to cache an ad and then to load one.
AdController.loadAdToCache();
AdController.loadAd();
}

void OnEnable(){}

void Update (){

// Each Escape press flips Quit, so a second press closes the exit dialog.
if (Input.GetKeyDown(KeyCode.Escape))
		
		if(Quit)
			Quit=false;
			
		else if(!Quit)
			Quit=true;
			
}


void OnGUI () {

if(Quit) 
{

		GUI.DrawTexture (backgroundScreenPos1,backgroundScreen1);
		// The dialog spans 60% by 70% of the screen, starting at 19% of the width. The Yes button
		// sits at 30% and No at 55% of the width, both at 65% of the height.
		GUI.DrawTexture(new Rect(Screen.width*0.89F-Screen.width*0.7F,Screen.height*0.17F,Screen.width*0.60F,Screen.height*0.70F),quitmenu);			
			if (GUI.Button (new Rect(Screen.width*0.50F-Screen.width*0.20F, Screen.height*0.75F-Screen.height*0.10F,Screen.width*0.15F,Screen.height*0.10F), "", yes)) {	Application.Quit ();}
			if (GUI.Button (new Rect(Screen.width*0.50F+Screen.width*0.05F, Screen.height*0.75F-Screen.height*0.10F,Screen.width*0.15F,Screen.height*0.10F), "", no))  { mainSceen=true;Quit = false; }
}

		 // This runs after the dialog in the same pass. showGUI draws nothing while Quit is set,
		 // but the about window still draws over the dialog when showAbout is true.
		 if(showAbout) showAboutWindow(); else showGUI();
}

void showGUI()
{

if (!Quit) {


	
			GUI.DrawTexture (backgroundScreenPos1,backgroundScreen1);
				
			if (GUI.Button(playPos, "", playStyle)) 
			{
			
				Application.LoadLevel("LevelsMenu");
			}
			
			if (GUI.Button(ratePos, "", rateStyle)) 
			{
			}
			if (GUI.Button(morePos, "", moreStyle)) 
			{	
				// Opens the developer's store page in the external browser.
				Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
			}
			
			if (GUI.Button(aboutPos, "", aboutStyle)) 
			{	
				 showAbout=true;
			}			
	}	
}

void showAboutWindow()
{
GUI.DrawTexture (aboutCPos,aboutUs);
if (GUI.Button (backPos, "", backStyle)) {  showAbout = false; }
}

int GetHeight(float value ){
// This version keeps the fraction: GetHeight(213) on a 720-pixel-high screen is 44.375 percent,
// which gives 319.
float percent = value * 100 / 480;
 return (int)(Screen.height * percent / 100);
} 

int GetWidth(float value ){
float percent = value * 100 / 800 ;
	return (int)(Screen.width*percent/100);
}


 void Main () {}
}
