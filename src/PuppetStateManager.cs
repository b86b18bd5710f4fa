using UnityEngine;

/// <summary>
/// Keeps at most one menu open. Escape toggles the configuration menu.
/// </summary>
public class PuppetStateManager : MonoBehaviour {
    public GameObject configurationMenu;
    public GameObject[] submenus;
    public GameObject startMenu;

    // Puppet can present only one of these at any given time
    GameObject currentMenu = null;

    void Start() {
        // Make sure they're all initialized
        for (int i = 0; i < submenus.Length; ++i) {
            GameObject subPanel = submenus[i];
            // Turning each panel on once lets its Awake run, for example to load the saved light
            // settings, before the panel is hidden.
            subPanel.SetActive(true); // everything must load once before they can be properly set
            subPanel.SetActive(false); // now it's initialized
        }
        SetCurrentGameMenu(startMenu);
    }

    public void CloseGameMenu() {
        SetCurrentGameMenu(null);
    }
    /// <summary>
    /// null closes every menu. A menu that is neither configurationMenu nor in submenus is not
    /// hidden when another one opens.
    /// </summary>
    public void SetCurrentGameMenu(GameObject which) {
        Debug.Log("Switching to " + which);
        currentMenu = which;
        configurationMenu.SetActive(false);
        for (int i = 0; i < submenus.Length; ++i) {
            submenus[i].SetActive(false);
        }
        if (currentMenu != null) {
            currentMenu.SetActive(true);
        }
    }

    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            // Escape from a submenu goes to configuration, not to closed.
            if (currentMenu == configurationMenu) {
                SetCurrentGameMenu(null);
            }
            else {
                SetCurrentGameMenu(configurationMenu);
            }
        }
    }
}
