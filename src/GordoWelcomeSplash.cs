/*
 * Draws a draggable welcome window that lists the puppet's control keys, decorated with a spike
 * row, a gold-leaf skull crest and a wax seal taken from the skin's styles. OnGUI draws it only
 * while welcomeShown is true, and Update and the Okay button clear or set that flag. The window
 * rect is reassigned from GUI.Window each pass, so a drag persists. The decorations are placed
 * from the rect's current width and height, so changing the pane size moves them too.
 */
using UnityEngine;

public class GordoWelcomeSplash : MonoBehaviour {
	private float leafOffset;
	private float frameOffset;
	private float skullOffset;
	
	private	float RibbonOffsetX;
	private float FrameOffsetX;
	private float SkullOffsetX;
	private	float RibbonOffsetY;
	private float FrameOffsetY;
	private float SkullOffsetY;
	private	float WSwaxOffsetX;
	private	float WSwaxOffsetY;
	
	private	float WSribbonOffsetX;
	private	float WSribbonOffsetY;

	private int spikeCount;

	public GUISkin mySkin;
	
	/// <summary>
	/// Lays out a left cap, spikeCount middle pieces and a right cap. 152 pixels are reserved and
	/// each middle piece takes 22, so a width of 500 gives (500-152)/22 = 15.8, cast to 15. Any
	/// width under 174 gives zero middles.
	/// </summary>
	void AddSpikes(float winX) {
		
		spikeCount=(int)(Mathf.Floor(winX-152)/22);
		GUILayout.BeginHorizontal();
			GUILayout.Label("","SpikeLeft");
				for (int i = 0; i<spikeCount; i++) { 
					GUILayout.Label("","SpikeMid");
				}
			GUILayout.Label("","SpikeRight");
		GUILayout.EndHorizontal();
		
	}
	
	/// <summary>
	/// Centres the crest on the window width. A width of 500 puts the leaf at 186, the frame at 223
	/// and the skull at 230. The skull is drawn after the frame, so it sits over it.
	/// </summary>
	void FancyTop(float topX) {
		
		leafOffset=(topX/2)-64;
		frameOffset=(topX/2)-27;
		skullOffset=(topX/2)-20;
		GUI.Label(new Rect(leafOffset,18,0,0),"","GoldLeaf");
		GUI.Label(new Rect(frameOffset,3,0,0),"","IconFrame");
		GUI.Label(new Rect(skullOffset,12,0,0),"","Skull");
		
	}
	
	/// <summary>
	/// The offsets are taken back from the given point, so the window's width and height place both
	/// pieces near its lower-right corner; 500x460 gives the seal at (380,345) and the ribbon at
	/// (386,377). The ribbon is drawn first so the seal covers it.
	/// </summary>
	void WaxSeal(float x,float y) {
		WSwaxOffsetX=x-120;
		WSwaxOffsetY=y-115;
		WSribbonOffsetX=x-114;
		WSribbonOffsetY=y-83;
		GUI.Label(new Rect(WSribbonOffsetX,WSribbonOffsetY,0,0),"","RibbonBlue");
		GUI.Label(new Rect(WSwaxOffsetX,WSwaxOffsetY,0,0),"","WaxSeal");
	}
	
	/// <summary>
	/// Stacks the ribbon 22 below the point, the frame at it, and the skull 10 right and 9 down
	/// inside the frame.
	/// </summary>
	void DeathBadge(float x,float y) {
		RibbonOffsetX=x;
		FrameOffsetX=x+3;
		SkullOffsetX=x+10;
		RibbonOffsetY=y+22;
		FrameOffsetY=y;
		SkullOffsetY=y+9;
		GUI.Label(new Rect(RibbonOffsetX,RibbonOffsetY,0,0),"","RibbonRed");
		GUI.Label(new Rect(FrameOffsetX,FrameOffsetY,0,0),"","IconFrame");
		GUI.Label(new Rect(SkullOffsetX,SkullOffsetY,0,0),"","Skull");
	}
	
	/// <summary>
	/// Window callback for GUI.Window; the spike row comes first in the layout, so it takes the top
	/// of the window above the text column.
	/// </summary>
	void DoWelcomeWindow (int windowID) {
		AddSpikes(welcomeWindowRect.width);
		FancyTop(welcomeWindowRect.width);
			GUILayout.Space(8);
			GUILayout.BeginVertical();
				GUILayout.Label("Gordo");
				GUILayout.Label("","Divider");
				GUILayout.Label("Welcome to Gordo.  This is a digital puppet which you can control with the keyboard in order to provide spooky fun and entertainment for any haunted attraction.  Here are the control keys:","LightText");
				GUILayout.Label("","Divider");
				
				GUILayout.BeginHorizontal();
					GUILayout.Space(20);
					
					GUILayout.BeginVertical();
						GUILayout.BeginHorizontal();
							GUILayout.Label("Escape","LegendaryText");
							GUILayout.Label(" opens preferences.","PlainText");
						GUILayout.EndHorizontal();
						GUILayout.BeginHorizontal();
							GUILayout.Label("Shift","LegendaryText");
							GUILayout.Label(" opens Gordo's mouth.","PlainText");
						GUILayout.EndHorizontal();
						GUILayout.BeginHorizontal();
							GUILayout.Label("Arrows","LegendaryText");
							GUILayout.Label(" turn Gordo's head.","PlainText");
						GUILayout.EndHorizontal();
						GUILayout.BeginHorizontal();
							GUILayout.Label("?","LegendaryText");
							GUILayout.Label("   Show this help screen","PlainText");
						GUILayout.EndHorizontal();
					GUILayout.EndVertical();
					
					GUILayout.Space(20);
					
					GUILayout.BeginVertical();
						GUILayout.BeginHorizontal();
							GUILayout.Label("S","LegendaryText");
							GUILayout.Label("   Smiling mood","PlainText");
						GUILayout.EndHorizontal();
						GUILayout.BeginHorizontal();
							GUILayout.Label("D","LegendaryText");
							GUILayout.Label("   Deranged mood","PlainText");
						GUILayout.EndHorizontal();
						GUILayout.BeginHorizontal();
							GUILayout.Label("\\","LegendaryText");
							GUILayout.Label(" hides Gordo until a mood change.","PlainText");
						GUILayout.EndHorizontal();
					GUILayout.EndVertical();
				
				GUILayout.EndHorizontal();
				
				GUILayout.Label("","Divider");
				
				GUILayout.Label("TIP: Set all lights to black, turn off floating, and project Gordo onto a pumpkin for a truly spectacular effect!","LightText");
				
				GUILayout.Label("","Divider");

				// Clearing the flag makes OnGUI skip the window from the next GUI pass.
				if(GUILayout.Button("-     Okay     -","ShortButton")){
					welcomeShown=false;

					Cursor.visible=false;
				}
			GUILayout.EndVertical();
		
		WaxSeal(welcomeWindowRect.width, welcomeWindowRect.height);
		
		// Called last so the button above still gets its clicks; the oversized rect makes the
		// whole window a drag handle.
		GUI.DragWindow(new Rect (0,0,10000,10000));
	}
	
	/// <summary>
	/// Starts true so the window shows as soon as the scene loads.
	/// </summary>
	bool welcomeShown=true;
	private float HorizSliderValue = 0.5f;
	private float VertSliderValue = 0.5f;
	/// <summary>
	/// The starting rect centres a window of the pane size.
	/// </summary>
	private Rect welcomeWindowRect =new Rect((Screen.width-preferencesPaneWidth)/2f,(Screen.height-preferencesPaneHeight)/2f,preferencesPaneWidth,preferencesPaneHeight);
	/// <summary>
	/// These constants can be used in welcomeWindowRect's initializer even though they are declared
	/// after it.
	/// </summary>
	private const float preferencesPaneWidth=500;
	private const float preferencesPaneHeight=460;
	private Vector2 scrollPosition;
	private bool ToggleBTN;
	
	void Update () {
		// Space or Return closes the shown window and hides the cursor, as Okay does, and ? or /
		// reopens it.
		if (welcomeShown&&(Input.GetKeyDown("space")||Input.GetKeyDown("return"))) {
			welcomeShown=false;
			Cursor.visible=false;
		}
		// This only sets the flag; OnGUI makes the cursor visible again on its next pass.
		if ((Input.GetKeyDown(KeyCode.Question)||Input.GetKeyDown(KeyCode.Slash))) welcomeShown=true;
	}
	
	void OnGUI () {
		if (!welcomeShown) return;
		// Set on every pass while the window shows, so the cursor stays visible even if other code
		// hides it.
		Cursor.visible=true;
		GUI.skin=mySkin;
		welcomeWindowRect=GUI.Window(0,welcomeWindowRect,DoWelcomeWindow,"");
		GUI.BeginGroup(new Rect(0, 0, 100, 100));
		GUI.EndGroup();
	}
}
