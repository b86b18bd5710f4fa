// The scenes, built from the scripts of src/ with their fields set as a scene file would set
// them. The art is blank: placeholder meshes, materials and skins made here.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the three scenes that Engine.LoadScene can load by name, creating game objects, attaching
/// the src scripts and wiring their fields by hand. Register must run before any load, because the
/// engine looks each builder up by name. Every object made here joins the engine's object list from
/// its constructor. Scripts added while building get no Awake until the builder returns and the
/// engine wakes the active objects, so inactive menus and their children wait until a script
/// activates them.
/// </summary>
public static class Scenes {
    /// <summary>
    /// Both light menus share these eight colours. A menu's color is an index here, so the
    /// Highlight's 5 is yellow and the Fill Light's 3 is blue, and each menu gets one colour button
    /// per entry.
    /// </summary>
    static readonly Color[] colors = { Color.black, Color.red, Color.green, Color.blue, Color.magenta, Color.yellow, Color.cyan, Color.white };

    public static void Register() {
        Engine.AddScene("Register", BuildRegister);
        Engine.AddScene("GordoRegister", () => Add<GordoRegister>("GordoRegister").mySkin = new GUISkin());
        Engine.AddScene("Gordo", BuildGordo);
    }

    /// <summary>
    /// A null parent leaves the object at the root. Otherwise its position and rotation add its
    /// parent's.
    /// </summary>
    static GameObject Make(string name, Component parent = null) {
        var o = new GameObject(name);
        o.transform.parent = parent?.transform;
        return o;
    }

    static T Add<T>(string name, Component parent = null) where T : Component, new() {
        return Make(name, parent).AddComponent<T>();
    }

    static void BuildRegister() {
        var register = Add<Register>("Register");
        register.registrationAgent = register.gameObject.AddComponent<GordoRegistrationAgent>();
        register.titleField = Add<Text>("Title", register);
        register.bodyField = Add<Text>("Body", register);
        register.inputField = Add<Text>("Input", register);
        register.buttonLabel = Add<Text>("Button Label", register);
    }

    static void BuildGordo() {
        var pivot = Add<PuppetOrientation>("Camera Pivot");
        pivot.cameraOrientationPivot = pivot.transform;
        Add<GordoCameraController>("Main Camera", pivot);
        Add<CameraController>("Panel Camera");

        var puppet = Add<Gordo>("Gordo");
        puppet.gameObject.AddComponent<FloatController>();
        Make("Fire", puppet);
        Make("Spectral", puppet);
        var mood = Add<GordoMoodRotation>("Mood", puppet);
        mood.hiderShower = mood.gameObject.AddComponent<HideShowPuppetScript>();
        mood.hiderShower.hiderShower = Add<Image>("Overlay");
        var body = Add<PuppetFacingController>("Body", mood);
        var head = Add<GordoBlinkingController>("Head", body);
        body.gameObject.AddComponent<GordoArrowsToLook>().transformToPivot = head.transform;
        head.leftEye = Make("Left Eye", head).transform;
        // The eyes sit 10 to each side and 10 up in Head's local space.
        head.leftEye.localPosition = new Vector3(-10, 10, 0);
        head.rightEye = Make("Right Eye", head).transform;
        head.rightEye.localPosition = new Vector3(10, 10, 0);
        Add<Light>("Eye Light", head).gameObject.AddComponent<GordoEyeLight>();
        var jaw = Add<MeshFilter>("Jaw", head);
        var morpher = jaw.gameObject.AddComponent<GordoSuperMeshMorpher>();
        // Both meshes have two vertices, and the first is at y -10 in each. Only the second
        // differs, at -12 in one and -30 in the other.
        morpher.m_Meshes = new[] {
            new Mesh { vertices = new[] { new Vector3(0, -10, 0), new Vector3(0, -12, 0) } },
            new Mesh { vertices = new[] { new Vector3(0, -10, 0), new Vector3(0, -30, 0) } },
        };
        jaw.gameObject.AddComponent<GordoJawController>().meshMorpher = morpher;
        var interior = Add<Light>("Interior Light", head);
        interior.gameObject.AddComponent<GordoInteriorLight>().interiorLight = interior;
        var pupils = Add<GordoPupilController>("Pupils", head);
        // All seven particle materials are one shared blank Material.
        pupils.redParticleMaterial = pupils.greenParticleMaterial = pupils.blueParticleMaterial = pupils.magentaParticleMaterial =
            pupils.yellowParticleMaterial = pupils.cyanParticleMaterial = pupils.whiteParticleMaterial = new Material();

        var accessories = Add<AccessoryToggler>("Accessories");
        accessories.accessories = new[] { "Horns", "Iron Crown", "Pirate Hat" }
            .Select(title => new Accessory { title = title, item = Make(title, accessories) }).ToArray();
        Add<FloatingToggler>("Floating");
        Add<PreferencePanel>("Mask Style Panel");

        var watermark = Add<Watermark>("Watermark");
        watermark.watermarkText = watermark.gameObject.AddComponent<Text>();
        watermark.watermarkText.text = "DEMO";
        Add<GordoWatermark>("GordoWatermark").watermarkStyle = new GUIStyle();
        Add<GordoPreferences>("Preferences").mySkin = new GUISkin();
        Add<GordoWelcomeSplash>("Welcome Splash").mySkin = new GUISkin();

        var states = Add<PuppetStateManager>("Menus");
        states.startMenu = Menu("Start Menu", states);
        states.configurationMenu = Menu("Configuration Menu", states);
        // The start menu appears both as startMenu and as the first submenu. The Configuration
        // Menu is not a submenu.
        states.submenus = new[] {
            states.startMenu,
            LightMenu("Highlight Menu", states, Add<Light>("Highlight Light"), 1, 5, 2),
            LightMenu("Fill Light Menu", states, Add<Light>("Fill Light"), 2, 3, 6),
            Menu("Interior Light Menu", states),
            Menu("Orientation Menu", states),
        };
    }

    /// <summary>
    /// SetActive(false) wakes nothing while building, and the engine's load skips inactive objects.
    /// This menu's scripts therefore get Awake only when it is activated after loading.
    /// </summary>
    static GameObject Menu(string name, Component parent) {
        var menu = Make(name, parent);
        menu.SetActive(false);
        return menu;
    }

    static GameObject LightMenu(string name, Component parent, Light light, int slot, int color, int position) {
        // The Light passed in was made by Add in the caller's argument list, so it is a root
        // object built before this menu.
        var positioner = Menu(name, parent).AddComponent<LightPositioner>();
        positioner.light = light;
        positioner.lightSlot = slot;
        positioner.colors = colors;
        positioner.color = color;
        // This is a 3 by 3 grid read row by row. i % 3 - 1 gives the column, -1 to 1, and 1 - i /
        // 3 gives the row, 1 to -1, each times 100, at z -100. Position 2 is (100, 100, -100), and
        // position 6 is (-100, -100, -100).
        positioner.positions = Enumerable.Range(0, 9).Select(i => new Vector3((i % 3 - 1) * 100, (1 - i / 3) * 100, -100)).ToArray();
        positioner.position = position;
        positioner.ColorButtonImages = colors.Select((c, i) => Add<Image>("Color " + i, positioner)).ToArray();
        positioner.ColorButtonLabels = positioner.ColorButtonImages.Select(image => image.gameObject.AddComponent<Text>()).ToArray();
        positioner.PositionLabels = Enumerable.Range(0, 9).Select(i => Add<Text>("Position " + i, positioner)).ToArray();
        return positioner.gameObject;
    }
}
