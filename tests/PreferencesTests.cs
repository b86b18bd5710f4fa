/*
 * Drives the Escape preferences window and its sub-windows, checking what each shows, what it
 * changes in the scene and what the Done button writes to the preferences file for a later run.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class PreferencesTests {
    const string Main = "label: Preferences - Version 2.1";

    [Fact]
    public void EscapeOpensThePreferencesAndDoneSavesThem() {
        Assert.Contains(Main, Puppet.Screen("Escape\nwait 1"));
        // Escape from a sub-window comes back to the main window, while a second Escape from the
        // main window closes it.
        Assert.Contains(Main, Puppet.Screen("Escape\nclick Floating\nwait 1\nEscape\nwait 1"));
        Assert.DoesNotContain(Main, Puppet.Screen("Escape\nwait 1\nEscape\nwait 1"));

        string prefs = Puppet.NewPrefs();
        // Unchecking the floating toggle and then pressing OK and Done closes the window and
        // stores Gordofloating=0, which the next run's toggle shows unchecked.
        Assert.DoesNotContain(Main, Puppet.Screen("Escape\nclick Floating\nwait 1\nclick Enable floating effect\nclick OK\nwait 1\nclick Done\nwait 1", prefs));
        Assert.Contains("Gordofloating=0", File.ReadAllText(prefs));
        Assert.Contains("toggle: [ ] Enable floating effect", Puppet.Screen("Escape\nclick Floating\nwait 1", prefs));
    }

    [Fact]
    public void QuitEndsTheRun() {
        // Nothing is printed after Quit, so the show command never runs.
        Assert.EndsWith("Quit\n", Puppet.Gordo("Escape\nclick Quit\nshow"));
    }

    [Fact]
    public void CameraFollowsItsPreferences() {
        string output = Puppet.Gordo("Escape\nclick Camera\nwait 1\nslide 1 0.25\nslide 2 0.25\nwait 1\nshow");

        Assert.Contains("Main Camera at (0.00, 0.00, -150.00) turned (0.00, 0.00, 90.00)", output);
    }

    [Theory]
    [InlineData("Pupil Style", "Black")]
    [InlineData("Accessories", "Iron crown")]
    [InlineData("Mask Style", "Gold")]
    public void MainWindowOpensEachChoice(string entry, string choice) {
        Assert.Contains("toggle: [x] " + choice, Puppet.Screen("Escape\nclick " + entry + "\nwait 1\nclick " + choice + "\nwait 1"));
    }

    [Fact]
    public void BackdropShowsFireOrSpectralOrNeitherKeptBetweenRuns() {
        string prefs = Puppet.NewPrefs();
        string output = Puppet.Gordo("wait 1\nshow\nEscape\nclick Backdrop\nwait 1\nclick Spectral fire\nwait 1\nshow\nclick None\nclick OK\nclick Done\nwait 1\nshow", prefs);
        // Each show lists the backdrop objects; across the three shows that is Fire, then
        // Spectral, then neither after None.
        var shown = Regex.Matches(output, "^(Fire|Spectral) at", RegexOptions.Multiline).Select(m => m.Groups[1].Value);
        Assert.Equal(new[] { "Fire", "Spectral" }, shown);

        Assert.DoesNotMatch("^(Fire|Spectral) at", Puppet.Gordo("wait 1\nshow", prefs));
    }

    [Fact]
    public void EyeColourFollowsItsWindow() {
        string output = Puppet.Gordo("wait 1\nshow\nEscape\nclick Eye Color\nwait 1\nclick Red\nwait 1\nshow");

        // The eye light is blue before Red is clicked and red after.
        Assert.Contains("Eye Light at (0.00, 0.00, 0.00) turned (0.00, 0.00, 0.00)\n  light RGBA(0.00, 0.00, 1.00, 1.00)", output);
        Assert.Contains("Eye Light at (0.00, 0.00, 0.00) turned (0.00, 0.00, 0.00)\n  light RGBA(1.00, 0.00, 0.00, 1.00)", output);
    }

    [Fact]
    public void FloatingStartsOnAndItsToggleIsKeptBetweenRuns() {
        string prefs = Puppet.NewPrefs();
        const string Pinned = "Gordo at (0.00, 0.00, 0.00) turned (0.00, 0.00, 0.00)";

        // Floating is on in a fresh run, so Gordo is off the origin until Toggle pins it, and the
        // pinned state carries into the next run.
        Assert.DoesNotContain(Pinned, Puppet.Gordo("wait 1\nshow", prefs));
        Assert.Contains(Pinned, Puppet.Gordo("call FloatController.Toggle\nshow", prefs));
        Assert.Contains(Pinned, Puppet.Gordo("wait 1\nshow", prefs));
    }
}
