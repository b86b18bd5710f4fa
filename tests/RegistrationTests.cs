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
    public void CheckRegistrationKeyRefusesMalformedKeys(string key) {
        var agent = new GameObject("Agent").AddComponent<GordoRegistrationAgent>();
        Assert.False(agent.CheckRegistrationKey(key));
    }
}
