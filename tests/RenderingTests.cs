/*
 * Runs the rendering scripts frame by frame with Host.Play in an empty scene, then checks what
 * they leave in RenderSettings, Settings, shader globals and material texture offsets. Objects
 * that need fields set before their components wake are built inactive and switched on after
 * setup.
 */
using UnityEngine;
using Xunit;

public class RenderingTests : SceneTest
{
    [Fact]
    public void QualityPicksHighOnAwakeAndSegmentsAndFogFollowIt()
    {
        // Density starts at 1, so the 0.025 check below can only pass if FogSettings writes the
        // High preset's value.
        RenderSettings.fogDensity = 1;
        GameObject go = Inactive("quality");
        go.AddComponent<Quality>();
        go.AddComponent<FogSettings>();
        go.SetActive(true);
        Assert.Equal(Quality.Preset.High, Quality.setting);
        Assert.Equal(4, Settings.segmentCount);
        Host.Play(1);
        Assert.Equal(0.025f, RenderSettings.fogDensity);
    }

    [Fact]
    public void FogReachesTheShaderEachFrameAndTheCameraShiftsItWhileRendering()
    {
        RenderSettings.fogColor = new Color(0.1f, 0.2f, 0.3f, 1);
        RenderSettings.fogStartDistance = 10;
        RenderSettings.fogEndDistance = 50;
        GameObject go = new GameObject("camera");
        // The near plane of 0.5 is the shift expected while rendering: start 10 and end 50 become
        // 10 − 0.5 = 9.5 and 50 − 0.5 = 49.5.
        go.AddComponent<Camera>().nearClipPlane = 0.5f;
        go.AddComponent<PerCameraFogSettings>();
        go.AddComponent<PassRenderSettingsToShader>();
        Host.Play(1);
        Assert.Equal(0.2f, Shader.GetGlobalColor("_FogCol").g);
        Assert.Equal(10, Shader.GetGlobalFloat("_FogNear"));
        Assert.Equal(50, Shader.GetGlobalFloat("_FogFar"));

        // The render callbacks are sent by hand. The shifted values must hold until OnPostRender,
        // so the frame in between passes 9.5 to the shader.
        go.SendMessage("OnPreRender");
        Assert.Equal(9.5f, RenderSettings.fogStartDistance);
        Assert.Equal(49.5f, RenderSettings.fogEndDistance);
        Host.Play(1);
        Assert.Equal(9.5f, Shader.GetGlobalFloat("_FogNear"));
        go.SendMessage("OnPostRender");
        Assert.Equal(10, RenderSettings.fogStartDistance);
        Assert.Equal(50, RenderSettings.fogEndDistance);
    }

    [Fact]
    public void ScrollTextureMovesTheOffsetBySpeedTimesFrameTime()
    {
        GameObject go = Inactive("water");
        Renderer renderer = go.AddComponent<Renderer>();
        ScrollTexture scroll = go.AddComponent<ScrollTexture>();
        scroll.scrollSpeedX = 2;
        scroll.scrollSpeedY = -1;
        go.SetActive(true);
        // Three frames of 0.1 give 0.3 of scroll time: x = 2 × 0.3 = 0.6 and y = −1 × 0.3 = −0.3.
        // Five decimals absorb float summing error.
        Host.Play(3, 0.1f);
        Assert.Equal(0.6f, renderer.material.GetTextureOffset("_MainTex").x, 5);
        Assert.Equal(-0.3f, renderer.material.GetTextureOffset("_MainTex").y, 5);
    }

    [Fact]
    public void GLMatBuildsAMaterialOnceAndAgainAfterItIsDestroyed()
    {
        // whiteMat is built on first read and reused while alive. After the destroy takes effect
        // at the frame end, the next read must build a new material.
        Material white = GLMat.whiteMat;
        Assert.Same(white, GLMat.whiteMat);
        Object.Destroy(white);
        Host.Play(1);
        Assert.NotSame(white, GLMat.whiteMat);
    }

    [Fact]
    public void DrawQuadPutsTheCornersAroundPosAlongTheFrameOfDirection()
    {
        // Facing +X, the quad's right is -Z: size.x runs along Z and size.y along X.
        GLUtils.DrawQuad(new Vector3(1, 2, 3), new Vector3(1, 0, 0), new Vector2(4, 2));
        // Half of each size lies either side of pos: Z spans 3 ± 2 and X spans 1 ± 1. That gives
        // corners (2,2,5), (2,2,1), (0,2,1) and (0,2,5), in this order.
        Assert.Equal(4, GL.vertices.Count);
        AssertNear(new Vector3(2, 2, 5), GL.vertices[0]);
        AssertNear(new Vector3(2, 2, 1), GL.vertices[1]);
        AssertNear(new Vector3(0, 2, 1), GL.vertices[2]);
        AssertNear(new Vector3(0, 2, 5), GL.vertices[3]);
    }

    internal static void AssertNear(Vector3 expected, Vector3 actual)
    {
        // A squared distance under 1e-8 allows about 1e-4 of round-off from rotations, and the
        // message shows both vectors on failure.
        Assert.True(Vector3.SqrMagnitude(expected - actual) < 1e-8f, "expected " + expected + ", got " + actual);
    }
}
