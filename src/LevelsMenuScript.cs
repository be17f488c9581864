/*
 * Draws the level-select screen with immediate-mode GUI. Start loads button skins from Resources
 * and resets the unlock value. Each frame OnGUI draws the frame and calls MapMenu, which lays out
 * one page of level buttons through createLevelItem. Each level button reads its saved score and
 * the unlock value from PlayerPrefs to decide whether to show stars or a lock. A click on an
 * unlocked button starts loading that scene by build index in the background. Positions are given
 * in an 800x480 design space and scaled to the real screen by GetWidth and GetHeight.
 */
using UnityEngine;
using System.Collections;

public class LevelsMenuScript : MonoBehaviour {

public GUISkin newSkin;
public Texture2D MenuBackgroundTexture;
public Rect levelFramePos;
public Rect menuPos;
public Texture2D levelFrame;
public GUITexture gui_Texture;
public GUIStyle level1Texture , level2Texture , level3Texture , level4Texture ,level5Texture , level6Texture , level7Texture ,level8Texture,level9Texture ,level10Texture,level11Texture , level12Texture , level13Texture, level14Texture , level15Texture ,level16Texture,level17Texture,level18Texture,level19Texture,level20Texture;

/// <summary>
/// These values are read when the component is constructed, and Start reads the screen size again
/// after requesting landscape.
/// </summary>
float w = Screen.width , h = Screen.height;
public GUIStyle buttonStyle , backButtonStyle , backgroundTexture ;
public Texture StarTexture , StarActiveTexture , LevelLockedTexture , LoadingLevelTexture ;
AsyncOperation asyncOperation;
bool isLoadingLevel;
public bool isDeathAds =true;
/// <summary>
/// Chooses which set of level buttons MapMenu draws; 1 and 2 are the only values that draw any.
/// </summary>
public int Page = 1;
public GUIStyle  NextStyle , BackStyle , labels;

[System.NonSerialized]
public static bool isMenuAds=true;

void Start() {
	AdsManager.ShowBanner ();

	audio.Play();

NextStyle.normal.background = (Texture2D)Resources.Load("b-off");
NextStyle.hover.background = (Texture2D)Resources.Load("b-on");
NextStyle.active.background = (Texture2D)Resources.Load("b-on");


backButtonStyle.normal.background = (Texture2D)Resources.Load("back");
backButtonStyle.hover.background = (Texture2D)Resources.Load("back-on");
backButtonStyle.active.background = (Texture2D)Resources.Load("back-on");

level1Texture.normal.background=(Texture2D)Resources.Load("LevelsMenu/level1");
level1Texture.hover.background=(Texture2D)Resources.Load("LevelsMenu/level1-ON");
level1Texture.active.background=(Texture2D)Resources.Load("LevelsMenu/level1-ON");

level2Texture.normal.background=(Texture2D)Resources.Load("LevelsMenu/level2");
level2Texture.hover.background=(Texture2D)Resources.Load("LevelsMenu/level2-ON");
level2Texture.active.background=(Texture2D)Resources.Load("LevelsMenu/level2-ON");


level3Texture.normal.background=(Texture2D)Resources.Load("LevelsMenu/level3");
level3Texture.hover.background=(Texture2D)Resources.Load("LevelsMenu/level3-ON");
level3Texture.active.background=(Texture2D)Resources.Load("LevelsMenu/level3-ON");

level4Texture.normal.background=(Texture2D)Resources.Load("LevelsMenu/level4");
level4Texture.hover.background=(Texture2D)Resources.Load("LevelsMenu/level4-ON");
level4Texture.active.background=(Texture2D)Resources.Load("LevelsMenu/level4-ON");

level5Texture.normal.background=(Texture2D)Resources.Load("LevelsMenu/level5");
level5Texture.hover.background=(Texture2D)Resources.Load("LevelsMenu/level5-ON");
level5Texture.active.background=(Texture2D)Resources.Load("LevelsMenu/level5-ON");

level6Texture.normal.background=(Texture2D)Resources.Load("LevelsMenu/level6");
level6Texture.hover.background=(Texture2D)Resources.Load("LevelsMenu/level6-ON");
level6Texture.active.background=(Texture2D)Resources.Load("LevelsMenu/level6-ON");

level7Texture.normal.background=(Texture2D)Resources.Load("LevelsMenu/level7");
level7Texture.hover.background=(Texture2D)Resources.Load("LevelsMenu/level7-ON");
level7Texture.active.background=(Texture2D)Resources.Load("LevelsMenu/level7-ON");


level8Texture.normal.background=(Texture2D)Resources.Load("LevelsMenu/level8");
level8Texture.hover.background=(Texture2D)Resources.Load("LevelsMenu/level8-ON");
level8Texture.active.background=(Texture2D)Resources.Load("LevelsMenu/level8-ON");



LoadingLevelTexture = (Texture)Resources.Load("loading");
LevelLockedTexture = (Texture)Resources.Load("LevelsMenu/locked");

levelFrame =(Texture2D)Resources.Load("bg-frame");


labels.normal.textColor=Color.yellow;
labels.fontSize=GetFontSize (15);
labels.alignment=TextAnchor.MiddleCenter;
labels.font=(Font)Resources.Load("28 Days Later_0");

// Both rects cover the whole 800x480 design area; the frame differs only by being shifted down 4
// design pixels.
menuPos =new Rect(0,0,GetWidth(800),GetHeight(480));
levelFramePos =new Rect(0,GetHeight(4),GetWidth(800),GetHeight(480));

Screen.orientation = ScreenOrientation.LandscapeLeft;
// w and h are refreshed after the orientation request.
w = Screen.width; h = Screen.height; 

// Writes 0 to the unlock value each time this menu starts, so createLevelItem locks every level
// whose index minus 0 is 3 or more.
PlayerPrefs.SetInt("LockedLevel1",0);
PlayerPrefs.Save();
}

void Update () {
	// Escape, which is also the Android back key, returns to the main menu scene.
	if (Input.GetKeyDown(KeyCode.Escape))
		Application.LoadLevel("MainMenu");
}

void MapMenu() {
// Stretches the assigned GUITexture over the whole screen on every GUI pass, so it follows the
// current resolution.
gui_Texture.pixelInset =new Rect(0,0,Screen.width,Screen.height);

// Both sides of the page buttons use 0.08 of the screen width, so the buttons stay square. The
// button drawn with NextStyle selects page 1, and the one with BackStyle selects page 2.
if (GUI.Button(new Rect(0.02f*Screen.width, 0.86f*Screen.height, 0.08f*Screen.width, 0.08f*Screen.width), "", NextStyle)) 
{ Page=1;
}

if (GUI.Button(new Rect(0.9f*Screen.width, 0.2f*Screen.height, 0.08f*Screen.width, 0.08f*Screen.width), "", BackStyle)) 
{ Page=2;
}


if(Page==1)
{
// The first argument is both the scene build index passed to startLevel and the PlayerPrefs key
// suffix, so the icon styled level1Texture opens build index 2.
createLevelItem(2,GetWidth(190),GetHeight(165),GetWidth(90),GetHeight(90),level1Texture);
createLevelItem(3,GetWidth(330),GetHeight(165),GetWidth(90),GetHeight(90),level2Texture);
createLevelItem(4,GetWidth(470),GetHeight(165),GetWidth(90),GetHeight(90),level3Texture);
createLevelItem(5,GetWidth(190),GetHeight(300),GetWidth(90),GetHeight(90),level4Texture);
createLevelItem(6,GetWidth(330),GetHeight(300),GetWidth(90),GetHeight(90),level5Texture);
createLevelItem(7,GetWidth(470),GetHeight(300),GetWidth(90),GetHeight(90),level6Texture);
}


if(Page==2)
{
		// Page 2 uses larger 100x150 design slots, in two rows of five.
		createLevelItem(11,GetWidth(50),GetHeight(35),GetWidth(100),GetHeight(150),level11Texture);
		createLevelItem(12,GetWidth(200),GetHeight(35),GetWidth(100),GetHeight(150),level12Texture);
		createLevelItem(13,GetWidth(350),GetHeight(35),GetWidth(100),GetHeight(150),level13Texture);
		createLevelItem(14,GetWidth(500),GetHeight(35),GetWidth(100),GetHeight(150),level14Texture);
		createLevelItem(15,GetWidth(650),GetHeight(35),GetWidth(100),GetHeight(150),level15Texture);
		
		createLevelItem(16,GetWidth(50),GetHeight(235),GetWidth(100),GetHeight(150),level16Texture);
		createLevelItem(17,GetWidth(200),GetHeight(240),GetWidth(100),GetHeight(150),level17Texture);
		createLevelItem(18,GetWidth(350),GetHeight(240),GetWidth(100),GetHeight(150),level18Texture);
		createLevelItem(19,GetWidth(500),GetHeight(240),GetWidth(100),GetHeight(150),level19Texture);
		createLevelItem(20,GetWidth(650),GetHeight(240),GetWidth(100),GetHeight(150),level20Texture);
}

if (GUI.Button(new Rect (GetWidth(25),GetHeight(10),GetWidth(104), GetHeight(50)),"",backButtonStyle)) {  Application.LoadLevel("MainMenu"); 
		}
}

void createLevelItem(int level,float x,float y,float w,float h, GUIStyle levelStyle) {

	
	// Saved score for this level; GetInt returns 0 when the key has never been written, which
	// shows three empty stars.
	int progress = PlayerPrefs.GetInt ("level"+level);
	
		int unlockedLevels = PlayerPrefs.GetInt("LockedLevel1");
		bool isLocked;
	isLocked=false;
		Debug.Log ("Player preeee "+ unlockedLevels+level);
	// Worked case: with the unlock value 0 written in Start, level 2 gives 2 and stays open, while
	// level 3 gives 3 and is locked. Each increase of the unlock value opens one more index.
	if(level - unlockedLevels >= 3)
		{
			isLocked = true;
		Debug.Log ("Is locoked is trrue");
		}
		else
		{
			isLocked = false;
			Debug.Log ("Is locked is false");
		}
		
	Rect rect = new Rect(x,y,w,h);
		// GUI.Button is evaluated first, so the button is drawn and takes clicks even when locked;
		// only the unlocked case starts loading.
		if (GUI.Button(rect, "", levelStyle) && !isLocked) {
		isLoadingLevel=true;
		startLevel(level);
	}
	
			if(isLocked ==false)
			{

		// Score bands map to lit stars: 50 and up gives three, 30 to 49 two, 10 to 29 one, and
		// below 10 none. The bands don't overlap, so exactly one row of three stars is drawn.
		if(progress>=50)
		{
			GUI.DrawTexture (new Rect (x + GetWidth (10), y + GetHeight (128), GetWidth (30), GetHeight (30)), StarActiveTexture);
			GUI.DrawTexture (new Rect (x + GetWidth (35), y + GetHeight (128), GetWidth (30), GetHeight (30)), StarActiveTexture);
			GUI.DrawTexture (new Rect (x + GetWidth (65), y + GetHeight (128), GetWidth (30), GetHeight (30)), StarActiveTexture);
			
			}
		if(progress>=30 && progress<50)
		{
			GUI.DrawTexture(new Rect (x+GetWidth(30),y+GetHeight(128),GetWidth(30),GetHeight(30)), StarActiveTexture);
			GUI.DrawTexture(new Rect (x+GetWidth(55),y+GetHeight(128),GetWidth(30),GetHeight(30)), StarActiveTexture);
			GUI.DrawTexture(new Rect (x+GetWidth(80),y+GetHeight(128),GetWidth(30),GetHeight(30)), StarTexture);
		}
		if(progress>=10 && progress<30)
		{
			GUI.DrawTexture(new Rect (x+GetWidth(30),y+GetHeight(128),GetWidth(30),GetHeight(30)), StarActiveTexture);
			GUI.DrawTexture(new Rect (x+GetWidth(55),y+GetHeight(128),GetWidth(30),GetHeight(30)), StarTexture);
			GUI.DrawTexture(new Rect (x+GetWidth(80),y+GetHeight(128),GetWidth(30),GetHeight(30)), StarTexture);
		}
		if(progress<10)
		{
			GUI.DrawTexture(new Rect (x+GetWidth(30),y+GetHeight(128),GetWidth(30),GetHeight(30)), StarTexture);
			GUI.DrawTexture(new Rect (x+GetWidth(55),y+GetHeight(128),GetWidth(30),GetHeight(30)), StarTexture);
			GUI.DrawTexture(new Rect (x+GetWidth(80),y+GetHeight(128),GetWidth(30),GetHeight(30)), StarTexture);
		}
			}

	// lock the button if the level is disabled
	if(isLocked) {
	
			// This assignment changes the shared buttonStyle on every call. The small button drawn
			// with it has an empty handler and serves only to show the lock image.
			buttonStyle.normal.background=(Texture2D)LevelLockedTexture;
		
		if (GUI.Button(new Rect(x+GetWidth(35),y+GetHeight(30),GetWidth(25),GetHeight(40)),"", buttonStyle))  {
	}
	}
}

void startLevel(int level) {
	// The operation is kept in a field. The caller has already set isLoadingLevel, which makes
	// OnGUI draw the loading texture from then on.
	asyncOperation = Application.LoadLevelAsync(level);
}

 void OnGUI () {

	
	// The frame is drawn first so it sits behind everything else, and the skin is set before any
	// button is drawn.
	GUI.DrawTexture (levelFramePos,levelFrame);
	GUI.skin = newSkin;
	if (isLoadingLevel)
		GUI.DrawTexture (new Rect (GetWidth(600), GetHeight(440), GetWidth(197), GetHeight(28)), LoadingLevelTexture);
	MapMenu();
}

public int GetFontSize(float Ratio){
	// Divides the shorter screen side by Ratio; for example, 720 / 15 gives a font size of 48.
	return (int)(Mathf.Min(Screen.width,Screen.height)/Ratio);
}

public int GetHeight(int value ){
	// Integer arithmetic truncates the percent. On a 720-pixel-high screen, GetHeight(165)
	// computes 16500/480 = 34, then 720*34/100 = 244, a few pixels under the exact 247.5.
	int percent = value * 100 / 480;
	 return Screen.height * percent / 100;
}

public int GetWidth(float value ){
float percent = value * 100 / 800 ;
	return (int)(Screen.width*percent/100);
}

IEnumerator Load () {
	// Sets the large Android activity spinner style and starts it, then yields a single
	// zero-length wait.
	Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
	Handheld.StartActivityIndicator ();
	yield return new WaitForSeconds (0); 
	
	
}

 void Main () {}
}
