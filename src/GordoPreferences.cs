//Class for storing and displaying Gordo's preferences; config menu
using UnityEngine;

public class GordoPreferences : MonoBehaviour 
{
	float mainWindowWidth = 610f;
	float mainWindowHeight = 380f;
	
	Rect mainWindowRect;
	
	public GUISkin mySkin;
	
	int mainWindowID = 10;
	int subWindowID = 11;
	
	const int CONTEXT_HIDDEN = 0;
	const int CONTEXT_MAIN = 1;
	const int CONTEXT_FLOAT = 2;
	const int CONTEXT_BACKDROP = 3;
	const int CONTEXT_HIGHLIGHT_COLOR = 4;
	const int CONTEXT_HIGHLIGHT_POSITION = 5;
	const int CONTEXT_FILL_LIGHT_COLOR = 6;
	const int CONTEXT_FILL_LIGHT_POSITION = 7;
	const int CONTEXT_EYE_COLOR = 8;
	const int CONTEXT_PUPIL_STYLE = 9;
	const int CONTEXT_ACCESSORIES = 10;
	const int CONTEXT_CAMERA = 11;
	const int CONTEXT_MASK_STYLE = 12;
	const int CONTEXT_FOLIAGE = 13;
	int preferenceContext;
	
	//These prefs are "globals" that should exist everywhere in the program
	//I'm sure this is bad practice
	public static int maskStyle = 0; //0 = classic,2 = leatherface,3 = matte gray
	public static int spectralFire = 1; //0 = none, 1 = fire, 2 = spectral
	public static int highlightColor = 5;
	public static int highlightPosition = 2; //0-8, top left to bottom right
	public static float highlightIntensity = 1;
	public static int fillLightColor = 3;
	public static int fillLightPosition = 6; //0-8, top left to bottom right
	public static float fillLightIntensity = 0.5f;
	public static int eyeColor = 3;
	public static bool floating = true;
	public static int pupilStyle = 0;
	public static int accessories = 0;
	public static float cameraZoom = 0.5f;
	public static float cameraRotation = 0;
	public static bool showFoliage = true;
	
	void loadPrefs(){
		// Saved values are read only when the "Gordoversion" marker exists. savePrefs always
		// writes it, so on a first run every static keeps its initializer value.
		if(!PlayerPrefs.HasKey("Gordoversion")) return; //Return if no preferences have been saved
		
		maskStyle = PlayerPrefs.GetInt("GordomaskStyle");
		spectralFire = PlayerPrefs.GetInt("GordospectralFire");
		highlightColor = PlayerPrefs.GetInt("GordohighlightColor");
		highlightPosition = PlayerPrefs.GetInt("GordohighlightPosition");
		highlightIntensity = PlayerPrefs.GetFloat("GordohighlightIntensity");
		fillLightColor = PlayerPrefs.GetInt("GordofillLightColor");
		fillLightPosition = PlayerPrefs.GetInt("GordofillLightPosition");
		fillLightIntensity = PlayerPrefs.GetFloat("GordofillLightIntensity");
		eyeColor = PlayerPrefs.GetInt("GordoeyeColor");
		// Bools are stored as 1/0 ints. Any stored value other than 1 reads back as false.
		floating = (PlayerPrefs.GetInt("Gordofloating") == 1);
		pupilStyle = PlayerPrefs.GetInt("GordopupilStyle");
		accessories = PlayerPrefs.GetInt("Gordoaccessories");
		cameraZoom = PlayerPrefs.GetFloat("GordocameraZoom");
		cameraRotation = PlayerPrefs.GetFloat("GordocameraRotation");
		showFoliage = (PlayerPrefs.GetInt("GordoshowFoliage") == 1);
	}
	
	
	void savePrefs(){
		// This marker key is what loadPrefs checks before reading anything. Renaming it makes old
		// saves load as defaults.
		PlayerPrefs.SetInt("Gordoversion", 1); //if there isnt a Gordoversion Key, it'll be read as default settings
		PlayerPrefs.SetInt("GordomaskStyle", maskStyle);
		PlayerPrefs.SetInt("GordospectralFire", spectralFire);
		PlayerPrefs.SetInt("GordohighlightColor", highlightColor);
		PlayerPrefs.SetInt("GordohighlightPosition", highlightPosition);
		PlayerPrefs.SetFloat("GordohighlightIntensity", highlightIntensity); 
		PlayerPrefs.SetInt("GordofillLightColor", fillLightColor);
		PlayerPrefs.SetInt("GordofillLightPosition", fillLightPosition);
		PlayerPrefs.SetFloat("GordofillLightIntensity", fillLightIntensity); 
		PlayerPrefs.SetInt("GordoeyeColor", eyeColor);
		PlayerPrefs.SetInt("Gordofloating", floating ? 1 : 0);
		PlayerPrefs.SetInt("GordopupilStyle", pupilStyle); 
		PlayerPrefs.SetInt("Gordoaccessories", accessories); 
		PlayerPrefs.SetFloat("GordocameraZoom", cameraZoom);
		PlayerPrefs.SetFloat("GordocameraRotation", cameraRotation); 
		PlayerPrefs.SetInt("GordoshowFoliage", showFoliage ? 1 : 0); 
	
		// Writes to disk now rather than relying on the application shutting down cleanly.
		PlayerPrefs.Save();
	}
	
    void Awake() 
	{
		//Register preference window to be in the middle of the screen
		mainWindowRect = new Rect((Screen.width - mainWindowWidth) / 2 ,(Screen.height - mainWindowHeight) / 2, mainWindowWidth, mainWindowHeight);
		
		//Load settings from last session if any exist
		loadPrefs();
	}
	
	void Update() 
	{
		//Toggle menu when esc pressed
		if(Input.GetKeyDown(KeyCode.Escape)){
		  // Escape hides the menu only from the main window. From any sub-window it goes back to
		  // main, so two presses are needed to close from a sub-window.
		  if(preferenceContext == CONTEXT_MAIN){
		    preferenceContext = CONTEXT_HIDDEN; //Hide window on Esc
			Cursor.visible = false;
		  } else{
		    preferenceContext = CONTEXT_MAIN; //Show main menu on esc
			Cursor.visible = true;
		  }
		  //Save settings on exit
		  savePrefs();
    	}
	}
	
	void OnGUI()
	{
		// The skin supplies the named styles used below ("BoldText", "ShortButton", "Divider", the
		// spike and decoration styles). Without it those lookups fail.
		GUI.skin = mySkin;
         //Display the main window depending on the context
		 //CONTEXT_HIDDEN = 0, don't show anything
		 if(preferenceContext == CONTEXT_HIDDEN) return;
		 
		 // Only one context is drawn per frame. Every sub-window shares subWindowID, which must
		 // stay different from mainWindowID.
		 switch(preferenceContext){
			 case CONTEXT_MAIN: //Main window (1)
				GUI.Window(mainWindowID, mainWindowRect, DoMainWindow,"");
			 break;
			 case CONTEXT_FOLIAGE://Foliage window (13)
				GUI.Window(subWindowID, BottomRect(500,200), DoFoliageWindow, ""); 
			 break;
			 case CONTEXT_FLOAT ://Float window (2)
				GUI.Window(subWindowID, BottomRect(500,200), DoFloatWindow, ""); 
			 break;
			 case CONTEXT_BACKDROP: //Backdrop window (3)
				GUI.Window(subWindowID, BottomRect(500,200), DoBackdropWindow, ""); 
			 break;
			 case CONTEXT_HIGHLIGHT_COLOR: //Highlight color window (4)
				GUI.Window(subWindowID, BottomRect(500,260), DoHighlightColorWindow, ""); 
			 break;
			 case CONTEXT_HIGHLIGHT_POSITION: //Highlight position window (5)
				GUI.Window(subWindowID, BottomRect(500,260), DoHighlightPositionWindow, ""); 
			 break;
			 case CONTEXT_FILL_LIGHT_COLOR: //Fill light color window (6)
				GUI.Window(subWindowID, BottomRect(500,260), DoFillLightColorWindow, ""); 
			 break;
			 case CONTEXT_FILL_LIGHT_POSITION: //FillLight position window (7)
				GUI.Window(subWindowID, BottomRect(500,260), DoFillLightPositionWindow, ""); 
			 break;
			 case CONTEXT_EYE_COLOR: //Eye color window(8)
				GUI.Window(subWindowID, BottomRect(500,230), DoEyeColorWindow, ""); 
			 break;
			 case CONTEXT_PUPIL_STYLE: //Pupil style window(9)
				GUI.Window(subWindowID, BottomRect(500,230), DoPupilStyleWindow, ""); 
			 break;
			 case CONTEXT_ACCESSORIES: //Accessory window (10)
			   GUI.Window(subWindowID, BottomRect(500,230), DoAccessoriesWindow, ""); 
			 break;
			 case CONTEXT_CAMERA: //Camera window (11)
			   GUI.Window(subWindowID, BottomRect(500,230), DoCameraWindow, ""); 
			 break;
			 case CONTEXT_MASK_STYLE: //Mask Style window (12)
			  GUI.Window(subWindowID, BottomRect(500,230), DoMaskStyleWindow, ""); 
			 break;
		 }
		 
 		 //Group for GUI stuff
		 GUI.BeginGroup(new Rect(0f,0f, 100f,100f));
		 GUI.EndGroup();
		
	}//End OnGUI
	
	//Sets up window near the bottom of the screen
	Rect BottomRect(float width, float height){
	   // Horizontally centred, with the bottom edge 10 px above the screen bottom. For a 500x200
	   // window on 1920x1080 this gives (710, 870).
	   return (new Rect((Screen.width - width) / 2 ,(Screen.height - height) - 10, width, height));
	}
	
	
	void DoMaskStyleWindow(int windowID){
	  // Every sub-window is drawn with an empty title. This space leaves room where a title bar
	  // would be.
	  GUILayout.Space(44); //Whitespace where the title bar would be
	  GUILayout.BeginVertical(); 
	    GUILayout.BeginHorizontal();
		  GUILayout.Label("Choose a style for Gordo:",  "BoldText");
		  if(GUILayout.Button(" - OK - ",  "ShortButton")){
		    preferenceContext = CONTEXT_MAIN; //return to main menu
		  }
		GUILayout.EndHorizontal();
  		
		GUILayout.BeginHorizontal();
		  GUILayout.Space(20);
		  
		  GUILayout.BeginVertical();
		   // Radio pattern: each toggle shows as on only for the current value. Clicking an off
		   // toggle switches to its value; clicking the on one leaves it unchanged. The values go
		   // down the columns (0,4 / 1,5 / 3,6 / 2,7), not in order across the grid.
		   if(GUILayout.Toggle(maskStyle == 0, "Classic Color")) maskStyle = 0; //radio-button behavior
		   if(GUILayout.Toggle(maskStyle == 4, "Bronze")) maskStyle = 4;
		  GUILayout.EndVertical();
		  
		  GUILayout.BeginVertical();
		   if(GUILayout.Toggle(maskStyle == 1, "White Plastic")) maskStyle = 1;
		   if(GUILayout.Toggle(maskStyle == 5, "Silver")) maskStyle = 5;
		  GUILayout.EndVertical();
		  
		    GUILayout.BeginVertical();
		   if(GUILayout.Toggle(maskStyle == 3, "Matte Gray")) maskStyle = 3;
		   if(GUILayout.Toggle(maskStyle == 6, "Gold")) maskStyle = 6;
		  GUILayout.EndVertical();

		    GUILayout.BeginVertical();
		   if(GUILayout.Toggle(maskStyle == 2, "LeatherFace")) maskStyle = 2;
		   if(GUILayout.Toggle(maskStyle == 7, "Chrome")) maskStyle = 7;
		  GUILayout.EndVertical();

		GUILayout.EndHorizontal();
  
        GUILayout.BeginHorizontal();
		  GUILayout.Space(20);
		GUILayout.EndHorizontal();
	
	  GUILayout.EndVertical();
	}
	
	void DoCameraWindow(int windowID){
	
	  GUILayout.Space(44); //Whitespace where the title bar would be
	  GUILayout.BeginVertical(); 
	    GUILayout.BeginHorizontal();
		  GUILayout.Label("Change how Gordo is displayed:",  "BoldText");
		  if(GUILayout.Button(" - OK - ",  "ShortButton")){
		    preferenceContext = CONTEXT_MAIN; //return to main menu
		  }
		GUILayout.EndHorizontal();
  		
		GUILayout.BeginHorizontal();
		  GUILayout.Space(20);
		  GUILayout.Label("Camera Distance: ",  "BoldText");
		 GUILayout.Space(20);
		 // HorizontalSlider clamps its result to 0..1, so a stored value outside that range is
		 // pulled back in once this window is drawn.
		 cameraZoom = GUILayout.HorizontalSlider(cameraZoom, 0,1);
		 GUILayout.Space(40);
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		  GUILayout.Space(20);
		  GUILayout.Label("Camera Rotation: ",  "BoldText");
		 GUILayout.Space(20);
		 // Rotation is kept as 0..1 here, like the zoom.
		 cameraRotation = GUILayout.HorizontalSlider(cameraRotation, 0,1);
		 GUILayout.Space(40);
		GUILayout.EndHorizontal();
	
	  GUILayout.EndVertical();
	}
	
	//Add new accessories here
	void DoAccessoriesWindow(int windowID){
	  GUILayout.Space(44); //Whitespace where the title bar would be
	  GUILayout.BeginVertical(); 
	    GUILayout.BeginHorizontal();
		  GUILayout.Label("Outfit Gordo with accessories:",  "BoldText");
		  if(GUILayout.Button(" - OK - ",  "ShortButton")){
		    preferenceContext = CONTEXT_MAIN; //return to main menu
		  }
		GUILayout.EndHorizontal();
  		
		GUILayout.BeginHorizontal();
		  GUILayout.Space(20);
		  // Radio pattern: exactly one value is shown as on. Adding an accessory needs the next
		  // integer and a matching entry wherever the value is read.
		  if(GUILayout.Toggle(accessories == 0, "None")) accessories = 0; //radio-button behavior
		  if(GUILayout.Toggle(accessories == 1, "Horns")) accessories = 1;
		  if(GUILayout.Toggle(accessories == 2, "Iron crown")) accessories = 2;
		  if(GUILayout.Toggle(accessories == 3, "Piratical garb")) accessories = 3;

		GUILayout.EndHorizontal();
	
	  GUILayout.EndVertical();
	}
	
	void DoPupilStyleWindow(int windowID){
	  GUILayout.Space(44); //Whitespace where the title bar would be
	  GUILayout.BeginVertical(); 
	    GUILayout.BeginHorizontal();
		  GUILayout.Label("You can change the pupil style for Gordo's eyes:",  "BoldText");
		  if(GUILayout.Button(" - OK - ",  "ShortButton")){
		    preferenceContext = CONTEXT_MAIN; //return to main menu
		  }
		GUILayout.EndHorizontal();
  		
		GUILayout.BeginHorizontal();
		  GUILayout.Space(20);
		  // Same radio pattern as the other choice windows.
		  if(GUILayout.Toggle(pupilStyle == 0, "Empty")) pupilStyle = 0; //radio-button behavior
		  if(GUILayout.Toggle(pupilStyle == 1, "Black")) pupilStyle = 1;
		  if(GUILayout.Toggle(pupilStyle == 2, "White")) pupilStyle = 2;
		GUILayout.EndHorizontal();
	
	  GUILayout.EndVertical();
	}
	
	void DoEyeColorWindow(int windowID){
	  GUILayout.Space(44); //Whitespace where the title bar would be
	  GUILayout.BeginVertical(); 
	    GUILayout.BeginHorizontal();
		  GUILayout.Label("Change the color of the eyes:",  "BoldText");
		  if(GUILayout.Button(" - OK - ",  "ShortButton")){
		    preferenceContext = CONTEXT_MAIN; //return to main menu
		  }
		GUILayout.EndHorizontal();
  		
		GUILayout.BeginHorizontal();
		  GUILayout.Space(20);
		  // Colour indices 0-7 use the same order in the eye, fill-light and highlight windows, so
		  // one index means the same colour in each.
		  if(GUILayout.Toggle(eyeColor == 0, "Black")) eyeColor = 0; //radio-button behavior
		  if(GUILayout.Toggle(eyeColor == 1, "Red")) eyeColor = 1;
		  if(GUILayout.Toggle(eyeColor == 2, "Green")) eyeColor = 2;
		  if(GUILayout.Toggle(eyeColor == 3, "Blue")) eyeColor = 3;
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		  GUILayout.Space(20);
		  if(GUILayout.Toggle(eyeColor == 4, "Magenta")) eyeColor = 4;
		  if(GUILayout.Toggle(eyeColor == 5, "Yellow")) eyeColor = 5;
		  if(GUILayout.Toggle(eyeColor == 6, "Cyan")) eyeColor = 6;
		  if(GUILayout.Toggle(eyeColor == 7, "White")) eyeColor = 7;
		GUILayout.EndHorizontal();
	
	  GUILayout.EndVertical();
	}
	
	void DoFillLightColorWindow(int windowID){
	  GUILayout.Space(44); //Whitespace where the title bar would be
	  GUILayout.BeginVertical(); 
	    GUILayout.BeginHorizontal();
		  GUILayout.Label("Change the color of the fill light:",  "BoldText");
		  if(GUILayout.Button(" - OK - ",  "ShortButton")){
		    preferenceContext = CONTEXT_MAIN; //return to main menu
		  }
		GUILayout.EndHorizontal();
  		
		GUILayout.BeginHorizontal();
		  GUILayout.Space(20);
		  // Same 0-7 colour order as the eye and highlight windows.
		  if(GUILayout.Toggle(fillLightColor == 0, "Black")) fillLightColor = 0; //radio-button behavior
		  if(GUILayout.Toggle(fillLightColor == 1, "Red")) fillLightColor = 1;
		  if(GUILayout.Toggle(fillLightColor == 2, "Green")) fillLightColor = 2;
		  if(GUILayout.Toggle(fillLightColor == 3, "Blue")) fillLightColor = 3;
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		  GUILayout.Space(20);
		  if(GUILayout.Toggle(fillLightColor == 4, "Magenta")) fillLightColor = 4;
		  if(GUILayout.Toggle(fillLightColor == 5, "Yellow")) fillLightColor = 5;
		  if(GUILayout.Toggle(fillLightColor == 6, "Cyan")) fillLightColor = 6;
		  if(GUILayout.Toggle(fillLightColor == 7, "White")) fillLightColor = 7;
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		 GUILayout.Space(20);
		 GUILayout.Label("Intensity: ",  "BoldText");
		 GUILayout.Space(20);
		 // Slider result is clamped to 0..1.
		 fillLightIntensity = GUILayout.HorizontalSlider(fillLightIntensity, 0,1);
		 GUILayout.Space(40);
		GUILayout.EndHorizontal();
	
	  GUILayout.EndVertical();
	}
	
	void DoFillLightPositionWindow(int windowID){
	
	  GUILayout.Space(44); //Whitespace where the title bar would be
	  GUILayout.BeginVertical(); 
	    GUILayout.BeginHorizontal();
		  GUILayout.Label("Change the position of the fill light:",  "BoldText");
		  if(GUILayout.Button(" - OK - ",  "ShortButton")){
		    preferenceContext = CONTEXT_MAIN; //return to main menu
		  }
		GUILayout.EndHorizontal();
  		
		GUILayout.BeginHorizontal();
		  GUILayout.Space(20);
		  
		  GUILayout.BeginVertical();
		   // Positions index a 3x3 grid as row*3 + column. Each vertical group here is one column,
		   // so "Bottom" is 2*3+1 = 7.
		   if(GUILayout.Toggle(fillLightPosition == 0, "Top left")) fillLightPosition = 0;
		   if(GUILayout.Toggle(fillLightPosition == 3, "Left")) fillLightPosition = 3;
		   if(GUILayout.Toggle(fillLightPosition == 6, "Bottom left")) fillLightPosition = 6;
		  GUILayout.EndVertical();
		  
		  GUILayout.BeginVertical();
		   if(GUILayout.Toggle(fillLightPosition == 1, "Top")) fillLightPosition = 1;
		   if(GUILayout.Toggle(fillLightPosition == 4, "Center")) fillLightPosition = 4;
		   if(GUILayout.Toggle(fillLightPosition == 7, "Bottom")) fillLightPosition = 7;
		  GUILayout.EndVertical();
		  
		    GUILayout.BeginVertical();
		   if(GUILayout.Toggle(fillLightPosition == 2, "Top right")) fillLightPosition = 2;
		   if(GUILayout.Toggle(fillLightPosition == 5, "Right")) fillLightPosition = 5;
		   if(GUILayout.Toggle(fillLightPosition == 8, "Bottom right")) fillLightPosition = 8;
		  GUILayout.EndVertical();
		  
		GUILayout.EndHorizontal();
	
	  GUILayout.EndVertical();
	}
	
	void DoHighlightColorWindow(int windowID){
	
	  GUILayout.Space(44); //Whitespace where the title bar would be
	  GUILayout.BeginVertical(); 
	    GUILayout.BeginHorizontal();
		  GUILayout.Label("Change the color of the highlight light:",  "BoldText");
		  if(GUILayout.Button(" - OK - ",  "ShortButton")){
		    preferenceContext = CONTEXT_MAIN; //return to main menu
		  }
		GUILayout.EndHorizontal();
  		
		GUILayout.BeginHorizontal();
		  GUILayout.Space(20);
		  // Same 0-7 colour order as the eye and fill-light windows.
		  if(GUILayout.Toggle(highlightColor == 0, "Black")) highlightColor = 0; //radio-button behavior
		  if(GUILayout.Toggle(highlightColor == 1, "Red")) highlightColor = 1;
		  if(GUILayout.Toggle(highlightColor == 2, "Green")) highlightColor = 2;
		  if(GUILayout.Toggle(highlightColor == 3, "Blue")) highlightColor = 3;
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		  GUILayout.Space(20);
		  if(GUILayout.Toggle(highlightColor == 4, "Magenta")) highlightColor = 4;
		  if(GUILayout.Toggle(highlightColor == 5, "Yellow")) highlightColor = 5;
		  if(GUILayout.Toggle(highlightColor == 6, "Cyan")) highlightColor = 6;
		  if(GUILayout.Toggle(highlightColor == 7, "White")) highlightColor = 7;
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		 GUILayout.Space(20);
		 GUILayout.Label("Intensity: ",  "BoldText");
		 GUILayout.Space(20);
		 // Slider result is clamped to 0..1.
		 highlightIntensity = GUILayout.HorizontalSlider(highlightIntensity, 0,1);
		 GUILayout.Space(40);
		GUILayout.EndHorizontal();
	
	  GUILayout.EndVertical();
	}
	
	void DoHighlightPositionWindow(int windowID){
	
	  GUILayout.Space(44); //Whitespace where the title bar would be
	  GUILayout.BeginVertical(); 
	    GUILayout.BeginHorizontal();
		  GUILayout.Label("Change the position of the highlight light:",  "BoldText");
		  if(GUILayout.Button(" - OK - ",  "ShortButton")){
		    preferenceContext = CONTEXT_MAIN; //return to main menu
		  }
		GUILayout.EndHorizontal();
  		
		GUILayout.BeginHorizontal();
		  GUILayout.Space(20);
		  
		  GUILayout.BeginVertical();
		   // Same row*3 + column grid as the fill light. For example, "Right" is 1*3+2 = 5.
		   if(GUILayout.Toggle(highlightPosition == 0, "Top left")) highlightPosition = 0;
		   if(GUILayout.Toggle(highlightPosition == 3, "Left")) highlightPosition = 3;
		   if(GUILayout.Toggle(highlightPosition == 6, "Bottom left")) highlightPosition = 6;
		  GUILayout.EndVertical();
		  
		  GUILayout.BeginVertical();
		   if(GUILayout.Toggle(highlightPosition == 1, "Top")) highlightPosition = 1;
		   if(GUILayout.Toggle(highlightPosition == 4, "Center")) highlightPosition = 4;
		   if(GUILayout.Toggle(highlightPosition == 7, "Bottom")) highlightPosition = 7;
		  GUILayout.EndVertical();
		  
		    GUILayout.BeginVertical();
		   if(GUILayout.Toggle(highlightPosition == 2, "Top right")) highlightPosition = 2;
		   if(GUILayout.Toggle(highlightPosition == 5, "Right")) highlightPosition = 5;
		   if(GUILayout.Toggle(highlightPosition == 8, "Bottom right")) highlightPosition = 8;
		  GUILayout.EndVertical();
		  
		GUILayout.EndHorizontal();
	
	  GUILayout.EndVertical();
	}
	
	void DoFloatWindow(int windowID){
	
	  GUILayout.Space(44); //Whitespace where the title bar would be
	  GUILayout.BeginVertical(); 
	    GUILayout.Label("Gordo can hover spookily, or stay stationary.",  "BoldText");
		
		GUILayout.BeginHorizontal();
		  GUILayout.Space(20);
		  // Assigned straight from the toggle, so the value flips as soon as it is clicked. OK
		  // only changes the screen.
		  floating = GUILayout.Toggle(floating, "Enable floating effect");
		  if(GUILayout.Button(" - OK - ",  "ShortButton")){
		    preferenceContext = CONTEXT_MAIN; //return to main menu
		  }
		GUILayout.EndHorizontal();
	 GUILayout.EndVertical();
	}
	
	void DoFoliageWindow(int windowID){
	
	  GUILayout.Space(44); //Whitespace where the title bar would be
	  GUILayout.BeginVertical(); 
	    GUILayout.Label("Do you want to show the foliage on top of Gordo's head?",  "BoldText");
		
		GUILayout.BeginHorizontal();
		  GUILayout.Space(20);
		  // Changes apply on click. Saving happens on Escape or Done.
		  showFoliage = GUILayout.Toggle(showFoliage, "Show foliage");
		  if(GUILayout.Button(" - OK - ",  "ShortButton")){
		    preferenceContext = CONTEXT_MAIN; //return to main menu
		  }
		GUILayout.EndHorizontal();
	 GUILayout.EndVertical();
	}
	
	void DoBackdropWindow(int windowID){
	
	  GUILayout.Space(44); //Whitespace where the title bar would be
	  GUILayout.BeginVertical(); 
	    GUILayout.Label("You can put spooky atmospheric effects behind Gordo.",  "BoldText");
		
		GUILayout.BeginHorizontal();
		  GUILayout.Space(20);
		  // Radio pattern over 0..2. OK sits on the same row, after the choices.
		  if(GUILayout.Toggle(spectralFire == 0, "None")) spectralFire = 0;
		  if(GUILayout.Toggle(spectralFire == 1, "Flames")) spectralFire = 1;
		  if(GUILayout.Toggle(spectralFire == 2, "Spectral fire")) spectralFire = 2;
		  
		  if(GUILayout.Button(" - OK - ",  "ShortButton")){
		    preferenceContext = CONTEXT_MAIN; //Return to main menu
		  }
		GUILayout.EndHorizontal();
	 GUILayout.EndVertical();
	}
	
	//Main window for preferences
	void DoMainWindow(int windowID){
	  
	  // Drawn before the layout content, using the rect width rather than mainWindowWidth, so it
	  // follows the window size.
	  AddSpikes(mainWindowRect.width); //Draw the spikes at the bottom of the window
	  FancyTop(mainWindowRect.width); //Draw the top
	
	  GUILayout.Space(8); //Whitespace between the border and the window contents
      
	  GUILayout.BeginVertical(); //Main column
	   GUILayout.Label("Preferences - Version 2.1");
	   GUILayout.Label("",  "Divider");
	   GUILayout.Label("Gordo may be customized in many ways.  Select the way in wish you which to customize:",  "PlainText");
	   GUILayout.Label("",  "Divider");
	   
	   //Toolbars: The universal sign of the modern age
	   int tb1 = GUILayout.Toolbar(-1, new string[]{"Floating","Foliage","Camera"});
	   if(tb1 == 0) preferenceContext = CONTEXT_FLOAT;
	   if(tb1 == 1) preferenceContext = CONTEXT_FOLIAGE;
	   if(tb1 == 2) preferenceContext = CONTEXT_CAMERA;
	   
	   int tb2 = GUILayout.Toolbar(-1, new string[]{"Highlight Color","Highlight Position"});
	   if(tb2 == 0) preferenceContext = CONTEXT_HIGHLIGHT_COLOR;
	   if(tb2 == 1) preferenceContext = CONTEXT_HIGHLIGHT_POSITION;
	   
	   int tb3 = GUILayout.Toolbar(-1, new string[]{"Fill Light Color","Fill Light Position"});
	   if(tb3 == 0) preferenceContext = CONTEXT_FILL_LIGHT_COLOR;
	   if(tb3 == 1) preferenceContext = CONTEXT_FILL_LIGHT_POSITION;
	   
	   int tb4 = GUILayout.Toolbar(-1, new string[]{"Backdrop","Eye Color","Pupil Style","Accessories","Mask Style"});
	   if(tb4 == 0) preferenceContext = CONTEXT_BACKDROP;
	   if(tb4 == 1) preferenceContext = CONTEXT_EYE_COLOR;
	   if(tb4 == 2) preferenceContext = CONTEXT_PUPIL_STYLE;
	   if(tb4 == 3) preferenceContext = CONTEXT_ACCESSORIES;
	   if(tb4 == 4) preferenceContext = CONTEXT_MASK_STYLE;
	   
	   GUILayout.Label("",  "Divider");
	   
	   //Bottom toolbar (Quit / Done)
	   GUILayout.BeginHorizontal();
	    // Pushes the Quit/Done pair to the right. With a 610 px window this is 366 px.
	    GUILayout.Space(mainWindowWidth * (3f/5f));
	    int tb5 = GUILayout.Toolbar(-1, new string[]{"Quit","Done"});
	    // Application.Quit has no effect in the editor, and nothing is saved on this path.
	    if(tb5 == 0) Application.Quit(); //Quit the game
	    if(tb5 == 1) { //Close window and save prefs
		  // Done mirrors closing with Escape: hide the menu, hide the cursor, save.
		  preferenceContext = CONTEXT_HIDDEN; 
		  Cursor.visible = false;
		  savePrefs();
		}
	   GUILayout.EndHorizontal();
	  GUILayout.EndVertical();
	
	}//End display main window
	
	
	//Adds the spikes at the bottom of the main menu
	//Winx is the width of the window
	void AddSpikes(float winX){
	  // Floor runs before the division, and the int cast then truncates. For 610: (610-152)/22 =
	  // 20.8, giving 20 middle spikes. Widths under 174 give zero or fewer, and the loop then
	  // draws none.
	  int row = (int)(Mathf.Floor(winX - 152) / 22); //How many spike sprites can be drawn depending on winx
	  GUILayout.BeginHorizontal();
	  GUILayout.Label("", "SpikeLeft"); //Draw left spike
	
	  //Draw rest of the spikes using the number generated by row
	  for(int i = 0; i < row; i++) GUILayout.Label("", "SpikeMid");
	
	  GUILayout.Label("", "SpikeRight"); //Draw right spike
	  GUILayout.EndHorizontal();
	}
	
	void FancyTop(float topX){
	 //Draw the decoration at the top of the main menu
	 float goldX = topX / 2 - 64;
	 // All three pieces are offset from the window centre. For 610 the centre is 305, giving gold
	 // 241, frame 278 and skull 285.
	 float frameX = topX / 2 - 27;
	 float skullX = topX / 2 - 20;
	 
	 // These rects have zero size, so the drawn size and shape come from the named skin styles.
	 GUI.Label(new Rect(goldX, 18, 0,0), "", "GoldLeaf");
	 GUI.Label(new Rect(frameX, 3, 0,0), "", "IconFrame");
	 GUI.Label(new Rect(skullX, 12, 0,0), "", "Skull");
	}
	
	void DeathBadge(float x, float y){
	  //Draws the red death badge beneath the skull for when Gordo dies
	  float redX = x; 
	  // Offsets are relative to (x, y): the frame is 3 px right, the skull 10 px right and 9 px
	  // down, and the ribbon 22 px below the top.
	  float frameX = x + 3;
	  float skullX = x + 10;
	  
	  float redY = y + 22;
	  float frameY = y;
	  float skullY = y + 9;
	  
	  GUI.Label(new Rect(redX, redY, 0,0), "", "RibbonRed");
	  GUI.Label(new Rect(frameX, frameY, 0,0), "", "IconFrame");
	  GUI.Label(new Rect(skullX, skullY, 0,0), "", "Skull");
	}
	
}//End Class
