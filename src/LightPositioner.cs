using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds one light's colour and position choices, stored per slot under keys such as
/// "Light-2-color".
/// </summary>
public class LightPositioner : MonoBehaviour {
    public Light light;
    public UnityEngine.Color[] colors;
    public int color;
    public int lightSlot;

    public Vector3[] positions;
    public int position;

    public Image[] ColorButtonImages;
    public Text[] ColorButtonLabels;
    public Text[] PositionLabels;

    void Awake() {
        Debug.Log("Light Positioner " + lightSlot + " Awake");
        string lightPrefix = "Light-" + lightSlot + "-";
        // The values set in the inspector serve as defaults when nothing is saved yet.
        color = PlayerPrefs.GetInt(lightPrefix + "color", color);
        position = PlayerPrefs.GetInt(lightPrefix + "position", position);
        // Applying these writes the loaded values straight back to the preferences and refreshes
        // the check marks.
        SetColor(color);
        SetPosition(position);
    }

    void Start() {
        // Set the colors of the color buttons
        for (int i = 0; i < ColorButtonImages.Length; ++i) {
            this.ColorButtonImages[i].color = this.colors[i];
            // Light colours get black text and dark colours white text, so the label stays
            // readable.
            if (colors[i].grayscale < 0.5f) {
                this.ColorButtonLabels[i].color = Color.white;
            }
            else {
                this.ColorButtonLabels[i].color = Color.black;
            }
        }
    }

    public void SetColor(int which) {
        // Invoked from a menu item or loaded from the preferences
        // Makes sure the selected light color matches
        color = which;
        PlayerPrefs.SetInt("Light-" + lightSlot + "-color", color);
        PlayerPrefs.Save();
        // which must be a valid index into colors, or this throws.
        light.color = colors[color];

        for (int i = 0; i < ColorButtonLabels.Length; ++i) {
            // Only the chosen entry shows a check mark. The space keeps the other labels from
            // going empty.
            if (i == which) {
                this.ColorButtonLabels[i].text = "✓";
            }
            else {
                this.ColorButtonLabels[i].text = " ";
            }
        }
    }

    public void SetPosition(int which) {
        // Invoked from a menu item or loaded from the preferences
        // Adjusts the light position (really it moves the light source around)
        position = which;
        PlayerPrefs.SetInt("Light-" + lightSlot + "-position", position);
        PlayerPrefs.Save();
        // which must be a valid index into positions.
        light.transform.localPosition = positions[position];

        for (int i = 0; i < PositionLabels.Length; ++i) {
            if (i == which) {
                this.PositionLabels[i].text = "✓";
            }
            else {
                this.PositionLabels[i].text = " ";
            }
        }
    }
}
