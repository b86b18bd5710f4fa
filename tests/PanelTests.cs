/*
 * Opens each panel through its Show method, makes a choice and presses OK, then checks that the
 * change is applied and is still there in a second run with the same preferences file; with
 * nothing saved, the defaults hold.
 */
using Xunit;

public class PanelTests {
    [Theory]
    [InlineData("AccessoryToggler", "click Iron Crown", "Iron Crown at (0.00, 0.00, 0.00)")]
    [InlineData("CameraController", "slide 1 1", "Panel Camera at (0.00, 0.00, 300.00)")]
    [InlineData("FloatingToggler", "click Enable floating effect", "Floating at (0.00, 0.00, 0.00) turned (0.00, 0.00, 0.00)")]
    public void APanelOpensAndItsChoiceIsAppliedSavedAndLoaded(string panel, string choose, string applied) {
        string prefs = Puppet.NewPrefs();
        string output = Puppet.Gordo("wait 1\ncall " + panel + ".Show\n" + choose + "\nclick OK\nwait 1\nshow", prefs);

        Assert.Contains("button: - OK -", output);
        // Only the last screen dump is searched, so OK missing there means the panel has closed.
        Assert.DoesNotContain("button: - OK -", output.Substring(output.LastIndexOf("screen:")));
        Assert.Contains(applied, output);
        Assert.Contains(applied, Puppet.Gordo("wait 1\nshow", prefs));
    }

    [Fact]
    public void WithNothingSavedThePanelsKeepTheirDefaults() {
        string output = Puppet.Gordo("wait 1\nshow");

        Assert.Contains("Panel Camera at (0.00, 0.00, 190.00) turned (0.00, 180.00, 0.00)", output);
        Assert.DoesNotContain("Floating at (0.00, 0.00, 0.00) turned (0.00, 0.00, 0.00)", output);
    }
}
