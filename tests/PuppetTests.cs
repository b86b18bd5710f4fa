/*
 * Runs the puppet scene with typed keys, holds and waits, and reads its printed state, checking
 * several settings again in a second run on the same preferences file.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class PuppetTests {
    const string Welcome = "label: Welcome to Gordo.  This is a digital puppet";

    [Fact]
    public void DemoShowsThePulsingWatermarks() {
        string output = Puppet.Gordo("wait 1\nshow\nwait 600\nshow");

        Assert.Contains("label: DEMO", output);
        // The regex picks the alpha of the white DEMO text from each of the two shows; differing
        // values mean it changes over the 600 waited frames.
        var alphas = Regex.Matches(output, "text \"DEMO\" RGBA\\(1.00, 1.00, 1.00, (.*)\\)").Select(m => m.Groups[1].Value).ToArray();
        Assert.Equal(2, alphas.Length);
        Assert.NotEqual(alphas[0], alphas[1]);
    }

    [Fact]
    public void WelcomeWindowClosesAndOpensAgain() {
        Assert.Contains(Welcome, Puppet.Screen("wait 1"));
        // Okay, space and return each close the welcome window, and Question or Slash opens it
        // again; each line is a separate run.
        Assert.DoesNotContain(Welcome, Puppet.Screen("click Okay\nwait 1"));
        Assert.Contains(Welcome, Puppet.Screen("click Okay\nwait 1\nQuestion"));
        Assert.DoesNotContain(Welcome, Puppet.Screen("space"));
        Assert.Contains(Welcome, Puppet.Screen("return\nSlash"));
        Assert.DoesNotContain(Welcome, Puppet.Screen("return"));
    }

    [Fact]
    public void ArrowsTurnTheHead() {
        string output = Puppet.Gordo("hold LeftArrow 60\nshow\nhold UpArrow 60\nshow");

        // Holding LeftArrow brings the head to 20 degrees of yaw while the body lags at 14.97;
        // after UpArrow the body's yaw has eased to 0.03 and the head's is 0.
        Assert.Contains("Body at (0.00, 0.00, 0.00) turned (0.00, 14.97, 0.00)", output);
        Assert.Contains("Head at (0.00, 0.00, 0.00) turned (0.00, 20.00, 0.00)", output);
        Assert.Contains("Body at (0.00, 0.00, 0.00) turned (14.97, 0.03, 0.00)", output);
        Assert.Contains("Head at (0.00, 0.00, 0.00) turned (20.00, 0.00, 0.00)", output);
    }

    [Fact]
    public void EyesBlinkAfterFourSeconds() {
        string output = Puppet.Gordo("wait 200\nshow\nwait 55\nshow\nwait 60\nshow");

        var heights = Regex.Matches(output, "Left Eye at \\(-10.00, ([^,]*),").Select(m => m.Groups[1].Value);
        // The left eye's height reads 10 after 200 waited frames, 5 after 255 during the blink,
        // and 10 again after 315.
        Assert.Equal(new[] { "10.00", "5.00", "10.00" }, heights);
    }

    [Fact]
    public void ShiftAndTheMouseButtonOpenTheJaw() {
        string output = Puppet.Gordo("hold LeftShift 10\nshow\nwait 10\nshow\nhold Mouse0 10");

        // Shift pulls the jaw's second vertex to -30, and ten frames after release it has come
        // back to -12.
        Assert.Contains("label: 0 / 1", output);
        Assert.Contains("mesh (0.00, -10.00, 0.00) (0.00, -30.00, 0.00)", output);
        Assert.Contains("mesh (0.00, -10.00, 0.00) (0.00, -12.00, 0.00)", output);
        // The label must end the first line of the screen dump after the mouse button is held.
        Assert.EndsWith("label: 0 / 1", Puppet.Screen("hold Mouse0 10").Split('\n')[1]);
    }

    [Fact]
    public void MoodKeysHideAndTurnThePuppet() {
        // Backslash fades in a black overlay to 0.96 alpha within 30 frames; s removes it again,
        // and d and s turn Mood to 180 and back to 0.
        Assert.Contains("Overlay at (0.00, 0.00, 0.00) turned (0.00, 0.00, 0.00)\n  image RGBA(0.00, 0.00, 0.00, 0.96)", Puppet.Gordo("Backslash\nwait 30\nshow"));
        Assert.DoesNotContain("Overlay at", Puppet.Gordo("Backslash\nwait 30\ns\nwait 60\nshow"));

        string output = Puppet.Gordo("d\nwait 120\nshow\ns\nwait 120\nshow");
        Assert.Contains("Mood at (0.00, 0.00, 0.00) turned (0.00, 180.00, 0.00)", output);
        Assert.Contains("Mood at (0.00, 0.00, 0.00) turned (0.00, 0.00, 0.00)", output);
    }

    [Fact]
    public void InteriorLightStyleIsKeptBetweenRuns() {
        string prefs = Puppet.NewPrefs();
        const string Green = "Interior Light at (0.00, 0.00, 0.00) turned (0.00, 0.00, 0.00)\n  light RGBA(0.00, 1.00, 0.00, 1.00) intensity 1.5";

        // ChangeStyleTo 2 gives a green interior light of intensity 1.5, which the next run
        // restores.
        Assert.Contains(Green, Puppet.Gordo("call GordoInteriorLight.ChangeStyleTo 2\nshow", prefs));
        Assert.Contains(Green, Puppet.Gordo("wait 1\nshow", prefs));
    }

    [Fact]
    public void LightMenusSetColourAndPositionKeptBetweenRuns() {
        string prefs = Puppet.NewPrefs();
        const string Red = "Fill Light at (0.00, 0.00, -100.00) turned (0.00, 0.00, 0.00)\n  light RGBA(1.00, 0.00, 0.00, 1.00)";

        // The Fill Light Menu is made current first, and the LightPositioner calls then change the
        // fill light.
        string output = Puppet.Gordo("wait 1\ncall PuppetStateManager.SetCurrentGameMenu Fill Light Menu\ncall LightPositioner.SetColor 1\ncall LightPositioner.SetPosition 4\nshow", prefs);
        Assert.Contains(Red, output);
        // Swatch 1 turns red and shows the check mark, swatch 7 stays white without it, and the
        // highlight light keeps its own colour and place.
        Assert.Contains("Color 1 at (0.00, 0.00, 0.00) turned (0.00, 0.00, 0.00)\n  image RGBA(1.00, 0.00, 0.00, 1.00)\n  text \"✓\" RGBA(1.00, 1.00, 1.00, 1.00)", output);
        Assert.Contains("Color 7 at (0.00, 0.00, 0.00) turned (0.00, 0.00, 0.00)\n  image RGBA(1.00, 1.00, 1.00, 1.00)\n  text \" \" RGBA(0.00, 0.00, 0.00, 1.00)", output);
        Assert.Contains("Position 4 at (0.00, 0.00, 0.00) turned (0.00, 0.00, 0.00)\n  text \"✓\"", output);
        Assert.Contains("Highlight Light at (100.00, 100.00, -100.00) turned (0.00, 0.00, 0.00)\n  light RGBA(1.00, 0.92, 0.02, 1.00)", output);

        Assert.Contains(Red, Puppet.Gordo("wait 1\nshow", prefs));
    }

    [Fact]
    public void OrientationTurnsTheCameraKeptBetweenRuns() {
        string prefs = Puppet.NewPrefs();
        const string Quarter = "Camera Pivot at (0.00, 0.00, 0.00) turned (0.00, 0.00, 90.00)";

        Assert.Contains(Quarter, Puppet.Gordo("call PuppetOrientation.ChangeOrientationTo 1\nshow", prefs));
        Assert.Contains(Quarter, Puppet.Gordo("wait 1\nshow", prefs));
    }

    [Fact]
    public void EscapeSwitchesBetweenTheMenus() {
        string output = Puppet.Gordo("wait 1\nEscape\nEscape\ncall PuppetStateManager.SetCurrentGameMenu Orientation Menu\nEscape");

        var menus = Regex.Matches(output, "Log: Switching to (.*)").Select(m => m.Groups[1].Value);
        // An Escape from the Orientation Menu switches to the Configuration Menu, and one switch
        // logs an empty name.
        Assert.Equal(new[] { "Start Menu", "Configuration Menu", "", "Orientation Menu", "Configuration Menu" }, menus);
    }
}
