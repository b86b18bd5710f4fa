using System;
using System.IO;

/// <summary>
/// Runs the start with typed commands, as a user would, each run with its own preferences file.
/// </summary>
static class Puppet {
    public static string NewPrefs() {
        return Path.Combine(Path.GetTempPath(), "puppet-" + Guid.NewGuid() + ".txt");
    }

    public static string Run(string commands, string prefs = null, string scene = "Register") {
        // A new run starts with the preferences' statics as a new process has them.
        typeof(GordoPreferences).TypeInitializer.Invoke(null, null);
        var output = new StringWriter();
        Program.Run(scene, prefs ?? NewPrefs(), new StringReader(commands), output);
        return output.ToString();
    }

    /// <summary>
    /// Goes on from the registration screen as the demo, then runs the commands in the puppet.
    /// </summary>
    public static string Gordo(string commands, string prefs = null) {
        return Run("call Register.DidClickButton\n" + commands, prefs);
    }

    /// <summary>
    /// What the immediate-mode GUI shows after the commands.
    /// </summary>
    public static string Screen(string commands, string prefs = null) {
        string output = Gordo(commands, prefs);
        return output.Substring(output.LastIndexOf("screen:"));
    }
}
