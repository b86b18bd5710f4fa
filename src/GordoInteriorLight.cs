/*
 * Drives an interior light from a stored style index. Start restores the index from PlayerPrefs
 * and applies it, and ChangeStyleTo sets the color and intensity and saves at once. Only style 0
 * flickers, in Update.
 */
using UnityEngine;

public class GordoInteriorLight : MonoBehaviour {
    public Light interiorLight;

    int style = 0;

    float targetColor = 0.5f;
    float colorDuration = 0.2f;

    void Start() {
        style = PlayerPrefs.GetInt("interior", style);
        ChangeStyleTo(style);
    }

    void Update() {
        // Styles other than 0 keep the fixed color that ChangeStyleTo set.
        if (style != 0) {
            return;
        }
        colorDuration -= Time.deltaTime;
        if (colorDuration < 0) {
            // After a random wait of up to 0.3 seconds, a new target green level between 0.5 and 1
            // is picked.
            colorDuration = UnityEngine.Random.value * 0.3f;
            targetColor = UnityEngine.Random.value * 0.50f + 0.50f;
        }
        var newColor = new Color(1, 1, 0);
        // Each frame moves green a tenth of the way toward the target, so going from 1.0 toward
        // 0.5 gives 0.95. Red stays 1 and blue 0, so the light shifts between yellow and orange.
        newColor.g = interiorLight.color.g * 0.9f + targetColor * 0.1f;
        this.interiorLight.color = newColor;
    }

    public void ChangeStyleTo(int newStyle) {
        style = newStyle;
        PlayerPrefs.SetInt("interior", style);
        PlayerPrefs.Save();
        // Other values are still stored but leave color and intensity as they were.
        switch (style) {
            case 0:
                this.interiorLight.color = Color.yellow;
                this.interiorLight.intensity = 1.5f;
                break;
            case 1:
                this.interiorLight.color = Color.yellow;
                this.interiorLight.intensity = 2.2f;
                break;
            case 2:
                this.interiorLight.color = Color.green;
                this.interiorLight.intensity = 1.5f;
                break;
            case 3:
                this.interiorLight.color = Color.black;
                this.interiorLight.intensity = 0f;
                break;
        }
    }
}
