/*
 * Checks scripts that read a runner's MazeView: the height pushed to the _FloorHeight shader
 * global, the debug label of the current segment, and the frame that maps points between the
 * runner's local space and the world.
 */
using MazeMovement;
using UnityEngine;
using Xunit;

public class RunnerViewTests : SceneTest
{
    [Fact]
    public void FloorHeightFollowsTheRunnerEachFrameAndResetWritesZero()
    {
        GameObject runner = Inactive("runner");
        runner.transform.localPosition = new Vector3(0, 2.5f, 7);
        // The view sits on the runner itself, so the setter is expected to copy the runner's y
        // (2.5, later 4) every frame.
        runner.AddComponent<FloorHeightSetter>().mazieview = runner.AddComponent<MazeView>();
        runner.SetActive(true);
        Host.Play(1);
        Assert.Equal(2.5f, Shader.GetGlobalFloat("_FloorHeight"));
        runner.transform.localPosition = new Vector3(0, 4, 9);
        Host.Play(1);
        Assert.Equal(4, Shader.GetGlobalFloat("_FloorHeight"));

        Object.Destroy(runner);
        // FloorHeightReset on a separate object must bring the global back to 0 within a frame.
        new GameObject("menu").AddComponent<FloorHeightReset>();
        Host.Play(1);
        Assert.Equal(0, Shader.GetGlobalFloat("_FloorHeight"));
    }

    [Fact]
    public void DebugGuiLabelsTheCurrentSegmentAndNothingWithoutOne()
    {
        GameObject runner = new GameObject("runner");
        MazeView view = runner.AddComponent<MazeView>();
        runner.AddComponent<RunnerDebugGUI>();
        Host.Play(1);
        // With no current segment nothing is labelled; once one is set, its object name is shown.
        runner.SendMessage("OnGUI");
        Assert.Null(GUILayout.lastLabel);
        view.currentSegment = new GameObject("segment 3");
        runner.SendMessage("OnGUI");
        Assert.Equal("segment 3", GUILayout.lastLabel);
    }

    [Fact]
    public void PositionOfTheRunnersFrameMapsPointsThereAndBack()
    {
        // Turned 90 degrees about Y: forward is +X, right is -Z, up stays +Y.
        GameObject runner = new GameObject("runner");
        runner.transform.localPosition = new Vector3(3, 1, -2);
        runner.transform.localEulerAngles = new Vector3(0, 90, 0);
        PositionProvider.Position frame = runner.AddComponent<MazeView>().data;
        // Local (1,2,3) is 1 right along −Z, 2 up and 3 forward along +X, an offset of (3,2,−1).
        // Added to (3,1,−2) this gives (6,3,−3), and the inverse must return the start point.
        Vector3 world = frame.TransformPoint(new Vector3(1, 2, 3));
        RenderingTests.AssertNear(new Vector3(6, 3, -3), world);
        RenderingTests.AssertNear(new Vector3(1, 2, 3), frame.InverseTransformPoint(world));
    }
}
