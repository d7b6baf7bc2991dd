using UnityEngine;
using Xunit;

public class EngineTests : SceneTest
{
    [Fact]
    public void DestroyOnWakesObjectIsGoneAfterItsFirstFrame()
    {
        GameObject go = Inactive("wake");
        go.AddComponent<DestroyOnWake>();
        go.SetActive(true);
        Assert.False(go == null);
        Host.Play(1);
        Assert.True(go == null);
    }
}
