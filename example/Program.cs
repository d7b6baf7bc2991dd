using System;
using MazeMovement;
using UnityEngine;

/// <summary>
/// Does the engine's part for a small scene of the game's own scripts: lays it out, sets fields as
/// the scene file would, plays a few frames and prints what they did.
/// </summary>
public static class Program
{
    public static void Main()
    {
        GameObject world = new GameObject("world");
        world.SetActive(false);
        world.AddComponent<Quality>();
        world.AddComponent<FogSettings>();
        world.AddComponent<SetResolution>();

        GameObject runner = new GameObject("runner");
        runner.transform.parent = world.transform;
        MazeView view = runner.AddComponent<MazeView>();
        runner.AddComponent<FloorHeightSetter>().mazieview = view;
        runner.AddComponent<RunnerDebugGUI>();

        GameObject obstacle = new GameObject("rockfall");
        obstacle.transform.parent = world.transform;
        ObstacleBehaviourData data = new ObstacleBehaviourData { cameraShakeStartTime = 1.5f };
        obstacle.AddComponent<CameraShakeBehaviour>().SetData(data);
        GlobalEvents.Subscribe<CameraShakeEvent>(OnShake, false);

        GameObject[] segments = { new GameObject("segment 1"), new GameObject("segment 2"), new GameObject("segment 3") };
        world.SetActive(true);
        Console.WriteLine("quality " + Quality.setting + ", " + Settings.segmentCount + " segments ahead");

        // The runner climbs a ramp toward the obstacle; the level updates the time distance each frame.
        for (int frame = 1; frame <= 5; frame++)
        {
            runner.transform.localPosition = new Vector3(0, 0.5f * frame, 2 * frame);
            view.currentSegment = segments[(frame - 1) / 2];
            data.timeDistanceAvailable = true;
            data.playerTimeDistance = 3 - 0.5f * frame;
            Host.Play(1);
            runner.SendMessage("OnGUI");
            Console.WriteLine("frame " + frame + ": runner at " + runner.transform.position + ", _FloorHeight "
                + Shader.GetGlobalFloat("_FloorHeight") + ", label '" + GUILayout.lastLabel + "'");
        }
        Console.WriteLine("screen " + Screen.width + "x" + Screen.height + ", fog density " + RenderSettings.fogDensity);
    }

    private static void OnShake(CameraShakeEvent evt)
    {
        Console.WriteLine("camera shake: " + evt.duration + " s at " + evt.magnitude);
    }
}
