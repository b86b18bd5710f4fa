/*
 * Lets the user pick exactly one accessory from a list and shows only that one. The window's
 * toggles set the selected index, and Save stores it in PlayerPrefs under accessoryGroupName. Load
 * reads it back, and Update re-applies the choice every frame by activating the matching item and
 * deactivating the rest.
 */
using UnityEngine;

[System.Serializable]
public class Accessory {
    public string title;
    public GameObject item;
}

public class AccessoryToggler : PreferencePanel {

    /// <summary>
    /// Index into accessories of the chosen item. Load sets it to 0 when nothing is saved, since
    /// GetInt is called there without a default.
    /// </summary>
    public int setting;
    public string accessoryGroupName = "accessoryGroup";
	public Accessory[] accessories;


    // Update is called once per frame
    void Update() {
        UpdateAccessories();
    }

    protected override void DoWindow(int windowID) {
        GUILayout.Space(44);

        GUILayout.BeginVertical();

        GUILayout.BeginHorizontal();
        GUILayout.Label("Choose accessories:", "BoldText");
        GUILayout.FlexibleSpace();
        if (GUILayout.Button(" - OK - ", "ShortButton")) {
            didDismiss = true;
        }
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Space(20);
        for (int i = 0; i < accessories.Length; ++i) {
            // The toggle already shown checked keeps returning true, so setting stays put;
            // clicking another toggle moves setting to that one.
            if (GUILayout.Toggle(this.setting == i, accessories[i].title)) {
                this.setting = i;
            }
        }
        GUILayout.EndHorizontal();

        GUILayout.EndVertical();
    }


    protected override void Save() {
        PlayerPrefs.SetInt(accessoryGroupName, setting);
        UpdateAccessories();
    }

    protected override void Load() {
        setting = PlayerPrefs.GetInt(accessoryGroupName);
        UpdateAccessories();
    }

    void UpdateAccessories() {
        for (int i = 0; i < accessories.Length; ++i) {
            // With setting 2 and three accessories, items 0 and 1 go inactive and item 2 active;
            // an index outside the array leaves every item inactive.
            this.accessories[i].item.active = (i == setting);
        }
    }
}
