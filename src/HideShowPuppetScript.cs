/*
 * Fades a black cover image over the puppet in or out, and deactivates it once it is nearly clear.
 */
using UnityEngine;
using UnityEngine.UI;

public class HideShowPuppetScript : MonoBehaviour {
    public bool shouldShow = true;
    float ramp;
    public Image hiderShower;

    void Update() {
        float target = 1f;
        if (shouldShow) {
            target = 0;
        }
        // Alpha moves a tenth of the way toward its target each frame, and below 0.01 the image is
        // switched off.
        ramp = ramp * 0.9f + target * 0.1f;

        this.hiderShower.color = new Color(0, 0, 0, ramp);
        if (ramp < 0.01f) {
            this.hiderShower.gameObject.SetActive(false);
        }
        else {
            this.hiderShower.gameObject.SetActive(true);
        }
    }
}
