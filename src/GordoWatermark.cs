/*
 * Pulses a centred "DEMO" label every GUI pass, and destroys its own object in Start when
 * Register.isRegistered is already set.
 */
using UnityEngine;

public class GordoWatermark : MonoBehaviour {
	public GUIStyle watermarkStyle;
	
	void Start () {
		if (Register.isRegistered)
			Destroy(gameObject);
	}
	
	void OnGUI () {
		// Alpha runs from 0 to 0.5 as sin(t*0.25)*0.25+0.25, one cycle about every 25 real-time
		// seconds.
		Color c=new Color(watermarkStyle.normal.textColor.r,watermarkStyle.normal.textColor.g,watermarkStyle.normal.textColor.b,Mathf.Sin(Time.realtimeSinceStartup*0.25f)*0.25f+0.25f);
		watermarkStyle.normal.textColor=c;
		GUI.Label(new Rect(Screen.width/2-300,Screen.height/2-100,600,200),"DEMO",watermarkStyle);
	}
}
