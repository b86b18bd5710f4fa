/*
 * Blinks both eyes by dropping them and raising them again on a timer. Awake records the left
 * eye's height as the resting height for both eyes. Update counts down, drives the blink over
 * blinkLength seconds and then picks the next pause.
 */
using UnityEngine;
using UnityEngine.UI;

public class GordoBlinkingController : MonoBehaviour {
    public Transform leftEye;
    public Transform rightEye;

    float timeToNextBlink = 4f;
    float offsetY = -5;
    float blinkLength = 0.5f;

    float baseY;
    float angleMax = -2.25f;
    float angleMin = 0;

    void Awake() {
        baseY = leftEye.localPosition.y;
    }

    void Update() {
        timeToNextBlink -= Time.deltaTime;
        if (timeToNextBlink > 0) { return; }

        // Measures how far past zero the timer has gone: 0.25 seconds past gives progress 0.5, the
        // lowest point.
        float blinkProgress = -timeToNextBlink / blinkLength;

        if (blinkProgress > 1f) {
            // The next pause is random, between 3 and 6 seconds.
            timeToNextBlink = UnityEngine.Random.value * 3f + 3f;
            drawBlinkProgress(1f);
        }
        else {
            drawBlinkProgress(blinkProgress);
        }
    }

    void drawBlinkProgress(float amt) {
        // The sine rises from 0 to 1 and back to 0 across the blink, so the eyes drop up to 5
        // units and return.
        float dropFraction = Mathf.Sin(amt * Mathf.PI);

        leftEye.localPosition = new Vector3(leftEye.localPosition.x, baseY + offsetY * dropFraction, leftEye.localPosition.z);
        rightEye.localPosition = new Vector3(rightEye.localPosition.x, baseY + offsetY * dropFraction, rightEye.localPosition.z);
    }
}
