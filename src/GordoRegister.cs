using UnityEngine;

public class GordoRegister : MonoBehaviour {
	public GUISkin mySkin;
	bool showing=true;
	string entryKey="";
	public static bool isRegistered;

	/// <summary>
	/// Runs before the first OnGUI, so a stored valid key skips the registration window entirely.
	/// </summary>
	void Awake () {
		if (!PlayerPrefs.HasKey("registrationKey")) {
			return;
		}
		string key=PlayerPrefs.GetString("registrationKey");
		if (checkKey(key)) {
			Register.isRegistered=true;
		}
	}
	
	bool checkKey(string key) {
		int expectedSum=0,actualSum;
		string keyStr;

		// Sixteen spaces guarantee that index 11 and Substring(12,4) exist even for short or empty
		// input.
		key+="                ";	//pad key so we can't index into nothingness
		if (!key.Substring(0,4).ToLower().Equals("gor-")) return false;	//check first four letters
		if (key[11]!='-') return false;	//the dash in the middle

		// Each character is weighted by its position, 1 to 7. The worst case is 65535*673*28,
		// about 1.23e9, which still fits in an int.
		for (int i=4;i<=10;i++) {  //checksum over the seven characters between the dashes
			int keyChar=System.Convert.ToInt32(key[i]);	//get ascii code for this letter
			expectedSum+=(keyChar*(i-3))*673;	//multiply by position after the prefix, and by this value.
		}

		// Leaves a value from 0 to 9999 to compare against the four trailing characters.
		expectedSum%=10000; //keep the last four digits

		//now convert the key's last four characters to an int
		keyStr=key.Substring(12,4);
		int checkVal;
		// Four characters cannot overflow an int, so only FormatException needs catching.
		try {
			checkVal = int.Parse(keyStr);
		}
		catch(System.FormatException) {
			return false;
		}
		
		if (checkVal!=expectedSum) return false;

		return true;
	}
	
	void tryRegister(string theKey) {
		if (!checkKey(theKey)) return;

		PlayerPrefs.SetString("registrationKey",theKey);
		Register.isRegistered=true;
		PlayerPrefs.Save();
	}

	void DoRegistrationWindow (int windowID) {
		GUILayout.Space(8);
		GUILayout.BeginVertical();
		GUILayout.Label("Registering Gordo");
		GUILayout.Label("This is an unregistered version of Gordo.  Enter your registration key below to remove the watermark, or press \"Demo\" to try the puppet out.",("LightText"));
		
		GUILayout.Space(16);
		entryKey=GUILayout.TextField(entryKey);
		// Checked every frame, so the label and the button text follow the typing.
		bool isCorrect=checkKey(entryKey);
		if (isCorrect)
			GUILayout.Label("Thank you for registering!",("LegendaryText"));
		else
			GUILayout.Label("Sample key: GOR-abcdefg-1234",("LightText"));
		GUILayout.Space(8);
		GUILayout.BeginHorizontal();
		if (GUILayout.Button("-     Buy     -",("Button"))) {
			Application.OpenURL("http://www.puppet-shop.example");
		}
		if (GUILayout.Button("-     "+(isCorrect?"Register":"Demo")+"     -", "Button")) {
			// Both outcomes go through here. An invalid key stores nothing, and the scene still
			// loads as the demo.
			tryRegister(entryKey);
			
			Cursor.visible=false;
			Application.LoadLevel("Gordo");
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}
	
	void OnGUI () {
		// Fades the GUI in, reaching full opacity 0.5 s after the level loads.
		GUI.color=new Color(GUI.color.r,GUI.color.g,GUI.color.b,Mathf.Min(1,(Time.timeSinceLevelLoad*2)));
		if (Register.isRegistered) {
			Application.LoadLevel("Gordo");
			return;
		}
		Cursor.visible=true;
		GUI.skin=mySkin;
		// Centres a 400x320 window on the screen.
		Rect REGwindowRect = new Rect((Screen.width/2 - 200),(Screen.height/2 - 160),400,320);
		GUI.Window(99,REGwindowRect,DoRegistrationWindow,"");
		
		GUI.BeginGroup(new Rect(0, 0, 100, 100));
		GUI.EndGroup();
	}
}
