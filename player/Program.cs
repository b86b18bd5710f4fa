// The start: builds the scenes from the scripts of src/ and runs frames on the engine stand-in,
// from commands read a line each. After each line it prints what the immediate-mode GUI drew,
// where that changed, and what the scripts logged, opened or loaded.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
    public static void Main(string[] args) {
        string prefs = Environment.GetEnvironmentVariable("PUPPET_PREFS");
        if (string.IsNullOrEmpty(prefs)) {
            prefs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "puppet", "prefs.txt");
        }
        Run(args.Length > 0 && args[0] == "GordoRegister" ? "GordoRegister" : "Register", prefs, Console.In, Console.Out);
    }

    /// <summary>
    /// Runs until the input ends or a script quits; either way the preferences are saved.
    /// </summary>
    public static void Run(string firstScene, string prefs, TextReader input, TextWriter output) {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        PlayerPrefs.Open(prefs);
        Engine.quit = false;
        Engine.screen.Clear();
        Scenes.Register();
        Engine.LoadScene(firstScene);
        string lastScreen = "";
        string line;
        while (!Engine.quit && (line = input.ReadLine()) != null) {
            Execute(line.Trim(), output);
            Engine.ReleaseKeys();
            string screen = string.Join("\n  ", Engine.screen);
            if (screen != lastScreen) {
                output.WriteLine("screen:" + (screen == "" ? " empty" : "\n  " + screen));
                lastScreen = screen;
            }
            Engine.log.ForEach(output.WriteLine);
            Engine.log.Clear();
        }
        PlayerPrefs.Save();
    }

    static void Execute(string line, TextWriter output) {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) {
            return;
        }
        string rest = line.Substring(words[0].Length).Trim();
        switch (words[0]) {
            case "wait":
                Frames(int.Parse(words[1]));
                break;
            case "hold":
                Frames(int.Parse(words[2]), Input.Key(words[1]));
                break;
            case "click":
                Engine.Click(rest);
                Engine.Frame();
                break;
            case "type":
                Engine.Type(rest);
                Components().OfType<Register>().FirstOrDefault()?.inputField.text = rest;
                Engine.Frame();
                break;
            case "slide":
                Engine.Slide(int.Parse(words[1]), float.Parse(words[2]));
                Engine.Frame();
                break;
            case "call":
                Call(words[1], rest.Substring(words[1].Length).Trim());
                Engine.Frame();
                break;
            case "show":
                Show(output);
                break;
            default:
                Engine.Frame(words.Select(Input.Key).ToArray());
                break;
        }
    }

    static void Frames(int count, params KeyCode[] held) {
        for (int i = 0; i < count; ++i) {
            Engine.Frame(held);
        }
    }

    /// <summary>
    /// The scene's components, those of active objects first, as a menu button can reach them.
    /// </summary>
    static Component[] Components() {
        return Engine.Objects.OrderBy(o => !o.activeInHierarchy).SelectMany(o => o.GetComponents<Component>()).ToArray();
    }

    /// <summary>
    /// What a menu button does: calls TYPE.METHOD with a number or the scene object of that name.
    /// </summary>
    static void Call(string target, string argument) {
        string[] parts = target.Split('.');
        var component = Components().First(c => c.GetType().Name == parts[0]);
        var method = component.GetType().GetMethod(parts[1]);
        object[] arguments = method.GetParameters().Select(p => p.ParameterType == typeof(GameObject)
            ? Engine.Objects.FirstOrDefault(o => o.name == argument)
            : Convert.ChangeType(argument, p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        method.Invoke(component, arguments);
    }

    static void Show(TextWriter output) {
        foreach (var o in Engine.Objects.Where(o => o.activeInHierarchy)) {
            output.WriteLine(o.name + " at " + o.transform.localPosition + " turned " + o.transform.localEulerAngles);
            foreach (var part in o.GetComponents<Component>()) {
                switch (part) {
                    case Light light:
                        output.WriteLine("  light " + light.color + " intensity " + light.intensity);
                        break;
                    case Text text:
                        output.WriteLine("  text \"" + text.text + "\" " + text.color);
                        break;
                    case Image image:
                        output.WriteLine("  image " + image.color);
                        break;
                    case MeshFilter filter:
                        output.WriteLine("  mesh " + string.Join(" ", filter.sharedMesh.vertices));
                        break;
                }
            }
        }
    }
}
