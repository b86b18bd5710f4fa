using UnityEngine;

public class GordoEyeLight : MonoBehaviour {
    void Update() {
        // Values outside 0 to 7 leave the current colour. Colour 0 is black, which in effect turns
        // the light off.
        switch (GordoPreferences.eyeColor) {
            default:
                break;
            case 0:
                base.gameObject.GetComponent<Light>().color = Color.black;
                break;
            case 1:
                base.gameObject.GetComponent<Light>().color = Color.red;
                break;
            case 2:
                base.gameObject.GetComponent<Light>().color = Color.green;
                break;
            case 3:
                base.gameObject.GetComponent<Light>().color = Color.blue;
                break;
            case 4:
                base.gameObject.GetComponent<Light>().color = Color.magenta;
                break;
            case 5:
                base.gameObject.GetComponent<Light>().color = Color.yellow;
                break;
            case 6:
                base.gameObject.GetComponent<Light>().color = Color.cyan;
                break;
            case 7:
                base.gameObject.GetComponent<Light>().color = Color.white;
                break;
        }
    }
}
