/*
 * Turns the camera pivot in quarter turns set by a stored orientation index. Start restores the
 * index from PlayerPrefs, and ChangeOrientationTo saves each change immediately.
 */
using UnityEngine;

public class PuppetOrientation : MonoBehaviour {
    public Transform cameraOrientationPivot;

    int orientation;

    void Start() {
        orientation = PlayerPrefs.GetInt("orientation", orientation);
        ChangeOrientationTo(orientation);
    }

    public void ChangeOrientationTo(int newOrientation) {
        orientation = newOrientation;
        PlayerPrefs.SetInt("orientation", orientation);
        PlayerPrefs.Save();
        int orientationAngle = 0;
        // 1, 2 and 3 give 90, 180 and 270 degrees; 0 and any other value give 0.
        switch (orientation) {
            case 1:
                orientationAngle = 90;
                break;
            case 2:
                orientationAngle = 180;
                break;
            case 3:
                orientationAngle = 270;
                break;
        }
        this.cameraOrientationPivot.localEulerAngles = new Vector3(0f, 0f, orientationAngle);
    }
}
