/*
 * Bobs and rocks the attached object while isFloating is set, as a preference panel. The window's
 * checkbox edits the flag, Save writes it to PlayerPrefs as 1 or 0, and Load, run from the base
 * Start, reads it back. Update sets world position and rotation every frame, so any other
 * placement of this object is overwritten.
 */
using UnityEngine;

public class FloatingToggler : PreferencePanel {
    public string floatingIdentifier = "floating";

    public bool isFloating = true;


    // Update is called once per frame
    void Update() {
        var puppet = this.transform;

        if (this.isFloating) {
            // Height swings between -10 and 10 units and tilt between -7 and 7 degrees, repeating
            // about every 6.28 seconds.
            puppet.position = new Vector3(0, Mathf.Sin(Time.time) * 10, 0);
            puppet.eulerAngles = new Vector3(0, 0, Mathf.Cos(Time.time) * 7);
        }
        else {
            puppet.position = new Vector3(0, 0);
            puppet.eulerAngles = new Vector3(0, 0, 0);
        }
    }


    protected override void DoWindow(int windowID) {
        GUILayout.Space(44);

        GUILayout.BeginVertical();

        GUILayout.Label("Should the puppet float?", "BoldText");
        GUILayout.FlexibleSpace();

        GUILayout.BeginHorizontal();
        GUILayout.Space(20);
        isFloating = GUILayout.Toggle(this.isFloating, "Enable floating effect");

        if (GUILayout.Button(" - OK - ", "ShortButton")) {
            didDismiss = true;
        }
        GUILayout.EndHorizontal();

        GUILayout.EndVertical();
    }


    protected override void Save() {
        PlayerPrefs.SetInt(floatingIdentifier, isFloating ? 1 : 0);
    }

    protected override void Load() {
        // The current value is the fallback, so without a saved key the field default stands.
        isFloating = PlayerPrefs.GetInt(floatingIdentifier, isFloating ? 1 : 0) == 1;
    }
}
