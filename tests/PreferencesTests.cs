using System.IO;
using Xunit;

public class PreferencesTests {
    const string Main = "label: Preferences - Version 2.1";

    [Fact]
    public void EscapeOpensThePreferencesAndDoneSavesThem() {
        Assert.Contains(Main, Puppet.Screen("Escape\nwait 1"));
        Assert.Contains(Main, Puppet.Screen("Escape\nclick Floating\nwait 1\nEscape\nwait 1"));
        Assert.DoesNotContain(Main, Puppet.Screen("Escape\nwait 1\nEscape\nwait 1"));

        string prefs = Puppet.NewPrefs();
        Assert.DoesNotContain(Main, Puppet.Screen("Escape\nclick Floating\nwait 1\nclick Enable floating effect\nclick OK\nwait 1\nclick Done\nwait 1", prefs));
        Assert.Contains("Gordofloating=0", File.ReadAllText(prefs));
        Assert.Contains("toggle: [ ] Enable floating effect", Puppet.Screen("Escape\nclick Floating\nwait 1", prefs));
    }

    [Fact]
    public void QuitEndsTheRun() {
        Assert.EndsWith("Quit\n", Puppet.Gordo("Escape\nclick Quit\nshow"));
    }

    [Fact]
    public void CamerasFollowTheirSettings() {
        string output = Puppet.Gordo("Escape\nclick Camera\nwait 1\nslide 1 0.25\nslide 2 0.25\nwait 1\nshow");

        Assert.Contains("Main Camera at (0.00, 0.00, -150.00) turned (0.00, 0.00, 90.00)", output);
        Assert.Contains("Panel Camera at (0.00, 0.00, 190.00) turned (0.00, 180.00, 0.00)", output);
    }
}
