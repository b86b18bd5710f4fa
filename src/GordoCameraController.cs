/*
 * Places the camera each frame from the shared GordoPreferences zoom and rotation values.
 */
using UnityEngine;

public class GordoCameraController : MonoBehaviour {
    float nearZoom = -100;
    float farZoom = -300;

    // Update is called once per frame
    void Update() {
        // Zoom 0 gives Z -100, zoom 1 gives -300 and zoom 0.5 gives -200.
        this.transform.localPosition = new Vector3(0, 0, farZoom * GordoPreferences.cameraZoom + nearZoom * (1f - GordoPreferences.cameraZoom));
        this.transform.localEulerAngles = new Vector3(0, 0, 360 * GordoPreferences.cameraRotation);
    }
}
