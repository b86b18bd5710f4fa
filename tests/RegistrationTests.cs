/*
 * Checks the key format test and the registration screens: malformed keys, including the sample
 * key, are refused; both screens go on as the demo without saving a key; and a saved key that is
 * refused leaves the scene unchanged.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RegistrationTests {
    [Theory]
    [InlineData("")]
    [InlineData("GOX-abcdefg-1234")]
    [InlineData("GOR-abcdefg+1234")]
    [InlineData("GOR-abcdefg-12a4")]
    [InlineData("GOR-abcdefg-1234")]
    public void MalformedKeysAreRefused(string key) {
        var agent = new GameObject("Agent").AddComponent<GordoRegistrationAgent>();
        // Even the sample key shown on screen is refused by CheckRegistrationKey.
        Assert.False(agent.CheckRegistrationKey(key));

        string output = Puppet.Run("type " + key + "\nwait 1", scene: "GordoRegister");
        Assert.Contains("label: Sample key: GOR-abcdefg-1234", output);
        Assert.DoesNotContain("Register     -", output);
    }

    [Theory]
    [InlineData("GOR-abcdefg-1234")]
    [InlineData("")]
    public void RegisterScreenGoesOnAsTheDemo(string key) {
        string prefs = Puppet.NewPrefs();
        string output = Puppet.Run("type " + key + "\nshow\ncall Register.DidClickButton", prefs);

        Assert.Contains("text \"Welcome to Gordo.\"", output);
        Assert.Contains("text \"This is the demo version of this digital puppet.", output);
        Assert.Contains("text \"DEMO\"", output);
        Assert.Contains("Loaded scene Gordo", output);
        // Going on as the demo writes no registrationKey entry.
        Assert.DoesNotContain("registrationKey", File.ReadAllText(prefs));
    }

    [Fact]
    public void RegistrationWindowOpensTheShopAndGoesOnAsTheDemo() {
        string prefs = Puppet.NewPrefs();
        string output = Puppet.Run("type GOR-abcdefg-1234\nclick Buy\nclick Demo", prefs, "GordoRegister");

        Assert.Contains("text field: [GOR-abcdefg-1234]", output);
        // Buy opens the shop page, and Demo loads the Gordo scene.
        Assert.Contains("Opened http://www.puppet-shop.example", output);
        Assert.Contains("Loaded scene Gordo", output);
        Assert.DoesNotContain("registrationKey", File.ReadAllText(prefs));
    }

    [Fact]
    public void ASavedKeyThatIsRefusedLeavesBothScreensUp() {
        string prefs = Puppet.NewPrefs();
        // The key is stored before the run starts; with it the screens load no scene, and the
        // registration screen prints window: 99.
        File.WriteAllText(prefs, "registrationKey=GOR-abcdefg-1234\n");

        Assert.DoesNotContain("Loaded scene", Puppet.Run("show\nwait 1", prefs));
        Assert.Contains("window: 99", Puppet.Run("wait 1", prefs, "GordoRegister"));
    }
}
