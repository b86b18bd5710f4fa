using UnityEngine;

/// <summary>
/// Turns the puppet between two faces with keys. S shows the front, D turns to the back at 180
/// degrees, and backslash fades the puppet out through the linked HideShowPuppetScript, which S or
/// D undo.
/// </summary>
public class GordoMoodRotation : MonoBehaviour {
    public HideShowPuppetScript hiderShower;

    float blockAmount;
    bool showHappy = true;

    float currentAngle;
    void Update() {
        if (Input.GetKeyDown(KeyCode.Backslash)) {
            hiderShower.shouldShow = false;
        }
        if (Input.GetKeyDown("s")) {
            hiderShower.shouldShow = true;
            showHappy = true;
        }
        if (Input.GetKeyDown("d")) {
            hiderShower.shouldShow = true;
            showHappy = false;
        }

        float target = 0f;
        if (!showHappy) { target = 180f; }
        // Eases a tenth of the remaining way each frame, so the turn slows as it nears the target.
        currentAngle = currentAngle * 0.9f + target * 0.1f;
        transform.localEulerAngles = new Vector3(0f, currentAngle, 0f);
    }
}
