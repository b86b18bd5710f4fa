/*
 * Base for settings windows drawn centered at the bottom of the screen. Start sizes the window and
 * calls Load, and Show opens it. While the window is showing, OnGUI draws it through DoWindow.
 * Once an OK button sets didDismiss, OnGUI calls Save and closes the window. Subclasses override
 * DoWindow, Save and Load; the base DoWindow offers a grid of eight mask styles held in maskStyle.
 */
using UnityEngine;

public class PreferencePanel : MonoBehaviour {
    public string preferencePanelName = "Preference";
    int preferenceContext;
    public Rect guiRect;
    public int windowWidth = 480;
    public int windowHeight = 260;
    protected bool didDismiss;
    bool showing;
    int maskStyle;

    void Start() {
        // Centered horizontally on the bottom edge: on a 1920×1080 screen the 480×260 default sits
        // at x 720, y 820.
        this.guiRect = new Rect((Screen.width - this.windowWidth) * 0.5f,
            Screen.height - this.windowHeight,
            this.windowWidth, this.windowHeight);
        // Each panel overrides Load with its own.
        Load();
    }

    /// <summary>
    /// Opens the window until OK is pressed. Callers poll DidDismiss to learn when OK was pressed.
    /// </summary>
    public void Show() {
        // Cleared here so that a dismissal from an earlier showing is not reported again.
        this.didDismiss = false;
        this.showing = true;
    }

    /// <summary>
    /// Stays true after the window closes, until the next Show.
    /// </summary>
    public bool DidDismiss() {
        return this.didDismiss;
    }

    void OnGUI() {
        if (!showing) { return; }
        DoGUI();
        // OK saves the choice and closes the window.
        if (didDismiss) {
            // Save runs once per dismissal, because showing is cleared in the same pass.
            Save();
            showing = false;
        }
    }

    void DoGUI() {
        // Every panel draws with window id 20.
        GUILayout.Window(20, this.guiRect, DoWindow, "");
    }

    protected virtual void Save() {

    }

    protected virtual void Load() {

    }

    protected virtual void DoWindow(int windowID) {
        GUILayout.Space(44);

        GUILayout.BeginVertical();

        GUILayout.BeginHorizontal();
        GUILayout.Label("Choose a style for Mirror Mirror:", "BoldText");
        GUILayout.FlexibleSpace();
        if (GUILayout.Button(" - OK - ", "ShortButton")) {
            didDismiss = true;
        }
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Space(20);

        GUILayout.BeginVertical();
        // Each toggle is checked only for its own style, and a click sets maskStyle so the others
        // uncheck on the next draw. The styles are laid out two per column, in four columns.
        if (GUILayout.Toggle(this.maskStyle == 0, "Classic Color")) {
            this.maskStyle = 0;
        }
        if (GUILayout.Toggle(this.maskStyle == 4, "Bronze")) {
            this.maskStyle = 4;
        }
        GUILayout.EndVertical();

        GUILayout.BeginVertical();
        if (GUILayout.Toggle(this.maskStyle == 1, "White Plastic")) {
            this.maskStyle = 1;
        }
        if (GUILayout.Toggle(this.maskStyle == 5, "Silver")) {
            this.maskStyle = 5;
        }
        GUILayout.EndVertical();

        GUILayout.BeginVertical();
        if (GUILayout.Toggle(this.maskStyle == 3, "Matte Gray")) {
            this.maskStyle = 3;
        }
        if (GUILayout.Toggle(this.maskStyle == 6, "Gold")) {
            this.maskStyle = 6;
        }
        GUILayout.EndVertical();

        GUILayout.BeginVertical();
        if (GUILayout.Toggle(this.maskStyle == 2, "LeatherFace")) {
            this.maskStyle = 2;
        }
        if (GUILayout.Toggle(this.maskStyle == 7, "Chrome")) {
            this.maskStyle = 7;
        }
        GUILayout.EndVertical();

        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Space(20);
        GUILayout.EndHorizontal();

        GUILayout.EndVertical();
    }


}
