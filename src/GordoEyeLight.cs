/*
 * Sets the color of the Light on this object every frame from the shared GordoPreferences.eyeColor
 * index. GetComponent runs on every matching frame, so the Light must stay on the same object.
 */
using UnityEngine;

public class GordoEyeLight : MonoBehaviour {
    void Update() {
        switch (GordoPreferences.eyeColor) {
            // Values outside 0 to 7 leave the current color as it is.
            default:
                break;
            case 0:
                // A black light adds no illumination, so index 0 leaves the eyes unlit.
                gameObject.GetComponent<Light>().color = Color.black;
                break;
            case 1:
                gameObject.GetComponent<Light>().color = Color.red;
                break;
            case 2:
                gameObject.GetComponent<Light>().color = Color.green;
                break;
            case 3:
                gameObject.GetComponent<Light>().color = Color.blue;
                break;
            case 4:
                gameObject.GetComponent<Light>().color = Color.magenta;
                break;
            case 5:
                gameObject.GetComponent<Light>().color = Color.yellow;
                break;
            case 6:
                gameObject.GetComponent<Light>().color = Color.cyan;
                break;
            case 7:
                gameObject.GetComponent<Light>().color = Color.white;
                break;
        }
    }
}
