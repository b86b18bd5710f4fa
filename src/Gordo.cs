using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the Fire child when spectralFire is 1 and the Spectral child when it is 2. Any other value
/// hides both.
/// </summary>
public class Gordo : MonoBehaviour {
    int lastValue = -1;
    void Update() {
        // Only reacts to changes. lastValue starts at -1, so the first value is always applied.
        if (lastValue == GordoPreferences.spectralFire) { return; }
        lastValue = GordoPreferences.spectralFire;
        Transform fire = transform.Find("Fire");
        Transform ghost = transform.Find("Spectral");
        fire.gameObject.active = lastValue == 1;
        ghost.gameObject.active = lastValue == 2;
    }
}
