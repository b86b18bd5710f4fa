/*
 * Makes the attached object bob up and down and rock about Z while isFloating is set, and pins it
 * at the origin with no rotation otherwise. Awake restores the flag from PlayerPrefs, and Toggle
 * flips it and writes it straight back.
 */
using UnityEngine;

public class FloatController : MonoBehaviour {
    public bool isFloating = true;


    string floatingIdentifier = "floating";
    public float verticalDrift = 1;
    public float angleDrift = 7;


    void Awake() {
        // With no saved value the field default stands.
        Load();
    }

    void Update() {
        var puppet = transform;

        if (isFloating) {
            // Sine of time sets the height and cosine sets the tilt, so the object is highest
            // while its tilt passes through zero; verticalDrift and angleDrift scale the two.
            puppet.position = new Vector3(0, Mathf.Sin(Time.time) * verticalDrift, 0);
            puppet.eulerAngles = new Vector3(0, 0, Mathf.Cos(Time.time) * angleDrift);
        }
        else {
            puppet.position = new Vector3(0, 0);
            puppet.eulerAngles = new Vector3(0, 0, 0);
        }
    }

    public void Toggle() {
        SetFloating(!isFloating);
    }

    void SetFloating(bool toWhat) {
        isFloating = toWhat;
        Save();
    }

    void Save() {
        PlayerPrefs.SetInt(floatingIdentifier, isFloating ? 1 : 0);
    }

    void Load() {
        // Only a stored 1 reads back as true.
        isFloating = PlayerPrefs.GetInt(floatingIdentifier, isFloating ? 1 : 0) == 1;
    }
}
