using UnityEngine;
using UnityEngine.UI;

public class Watermark : MonoBehaviour {
    
    public Text watermarkText;
    // Start is called before the first frame update
    void Start() {
        // Shown unless a valid key was accepted earlier in this session.
        if (Register.isRegistered) {
            Destroy(this.gameObject);
        }
    }

    // Update is called once per frame
    void Update() {
        // Opacity swings between 0 and 0.5 over about 25 s. Real time is used, so time scale does
        // not affect it.
        var newColor = new Color(1, 1, 1, Mathf.Sin(Time.realtimeSinceStartup * 0.25f) * 0.25f + 0.25f);
        watermarkText.color = newColor;
    }
}
