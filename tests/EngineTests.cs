/*
 * Plays single frames on the host to check three small scripts. A DestroyOnWake object must
 * survive activation and be gone after one frame. RandomRotation must change only the Z euler
 * angle. SetResolution must halve a 1080x1920 screen only the first time in the process.
 */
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
        // Destroy only queues the object, and the queue is applied at the end of a played frame,
        // so go equals null only after this.
        Host.Play(1);
        Assert.True(go == null);
    }

    [Fact]
    public void RandomRotationSetsZAndKeepsXAndY()
    {
        GameObject go = Inactive("rock");
        go.transform.localEulerAngles = new Vector3(10, 20, 0);
        go.AddComponent<RandomRotation>();
        go.SetActive(true);
        Host.Play(1);
        Assert.Equal(10, go.transform.localEulerAngles.x);
        Assert.Equal(20, go.transform.localEulerAngles.y);
        Assert.InRange(go.transform.localEulerAngles.z, 0, 360);
        Assert.NotEqual(0, go.transform.localEulerAngles.z);
    }

    [Fact]
    public void SetResolutionHalvesAFullHdScreenOncePerProcess()
    {
        Screen.SetResolution(1080, 1920, true);
        new GameObject("first").AddComponent<SetResolution>();
        Host.Play(1);
        Assert.Equal(540, Screen.width);
        Assert.Equal(960, Screen.height);

        // The screen is full size again, yet the second instance leaves it alone, so the halving
        // is remembered for the process rather than for each object.
        Screen.SetResolution(1080, 1920, true);
        new GameObject("second").AddComponent<SetResolution>();
        Host.Play(1);
        Assert.Equal(1080, Screen.width);
    }
}
