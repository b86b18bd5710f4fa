/*
 * Places and spins the camera from two 0–1 values that the user sets with sliders. Update turns
 * cameraZoom into a local Z distance blended between nearZoom and farZoom, and cameraRotation into
 * a fraction of a full turn about Z. DoWindow edits both values, Save writes them to PlayerPrefs
 * and Load restores them, keeping the field values when nothing is stored.
 */
using UnityEngine;

public class CameraController : PreferencePanel {

	// Angle is from 0 (right/straight on) to 1 (left)
	public float cameraRotation;
    public string cameraZoomIdentifier = "cameraZoom";
    public string cameraRotationIdentifier = "cameraRotation";
	public float cameraZoom = 0.5f;

	int nearZoom = 80;
	int farZoom = 300;

	// Update is called once per frame
	void Update() {
		// Linear blend: zoom 0 gives 80, zoom 1 gives 300, and zoom 0.5 gives 150 + 40 = 190.
		this.transform.localPosition = new Vector3(0, 0, farZoom * cameraZoom + nearZoom * (1f - cameraZoom));
		// Rotation 0.25 gives 90 degrees about Z, while the 180 degrees about Y never changes.
		this.transform.localEulerAngles = new Vector3(0, 180, 360 * cameraRotation);
	}

    protected override void DoWindow(int windowID) {
        GUILayout.Space(44);

        GUILayout.BeginVertical();

        GUILayout.BeginHorizontal();
        GUILayout.Label("Change how the puppet is displayed:", "BoldText");
        GUILayout.FlexibleSpace();
        if (GUILayout.Button(" - OK - ", "ShortButton")) {
            didDismiss = true;
        }
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Space(20);
        GUILayout.Label("Camera Distance: ", "BoldText");
        GUILayout.Space(20);
        // The 0 to 1 slider range keeps the Update blend between the near and far distances.
        this.cameraZoom = GUILayout.HorizontalSlider(this.cameraZoom, 0, 1);
        GUILayout.Space(40);
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Space(20);
        GUILayout.Label("Camera Rotation: ", "BoldText");
        GUILayout.Space(20);
        this.cameraRotation = GUILayout.HorizontalSlider(this.cameraRotation, 0, 1);
        GUILayout.Space(40);
        GUILayout.EndHorizontal();

        GUILayout.EndVertical();
    }

    protected override void Save() {
        PlayerPrefs.SetFloat("MMcameraZoom", cameraZoom);
        PlayerPrefs.SetFloat("MMcameraRotation", this.cameraRotation);
    }

    protected override void Load() {
        // With nothing saved, the field defaults stand.
        cameraZoom = PlayerPrefs.GetFloat("MMcameraZoom", cameraZoom);
        cameraRotation = PlayerPrefs.GetFloat("MMcameraRotation", cameraRotation);
    }
}
