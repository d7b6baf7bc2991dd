/*
 * Drives obstacle behaviours through shared ObstacleBehaviourData and played frames, and gathers
 * the GlobalEvents they raise into events through Record. It checks when behaviours act as the
 * player's time distance falls, and the defaults listed as dependencies. It also checks that
 * missing data throws, and that a Runner trigger plays its parent's animation. The last three
 * tests cover the sprint tutorial message inside a trigger, shakes that happen once, and the
 * covered fraction without sprint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ObstacleTests : SceneTest
{
    /// <summary>
    /// xUnit makes a new instance for each test, so the list starts empty every time.
    /// </summary>
    private readonly List<object> events = new List<object>();

    /// <summary>
    /// Keeps the last fraction passed to OnPlayerInRange; null means it was never called.
    /// </summary>
    private class Timed : PlayerTimedBehaviour
    {
        public float? covered;

        protected override void OnPlayerInRange(float percentageOfDistanceCovered)
        {
            covered = percentageOfDistanceCovered;
        }
    }

    private void Record(object evt)
    {
        events.Add(evt);
    }

    /// <summary>
    /// Builds a collider to pass as a trigger argument, on a GameObject whose name and tag are both
    /// the given tag.
    /// </summary>
    private static Collider Body(string tag, int layer)
    {
        GameObject go = new GameObject(tag);
        go.tag = tag;
        go.layer = layer;
        return go.AddComponent<BoxCollider>();
    }

    [Fact]
    public void LevelDataDrivesBehavioursEachFrame()
    {
        GameObject obstacle = Inactive("obstacle");
        Timed timed = obstacle.AddComponent<Timed>();
        CameraShakeBehaviour shake = obstacle.AddComponent<CameraShakeBehaviour>();
        // Timing data shared by both behaviours, with the animation starting at 2 and the shake at
        // 1.
        ObstacleBehaviourData data = new ObstacleBehaviourData { animationStartTime = 2, cameraShakeStartTime = 1, timeDistanceAvailable = true };
        timed.SetData(data);
        shake.SetData(data);
        obstacle.SetActive(true);
        string log = "";
        for (int frame = 0; frame < 4; frame++)
        {
            // Distances run 3, 2, 1, 0 over the four frames.
            data.playerTimeDistance = 3 - frame;
            Host.Play(1);
            // T marks that OnPlayerInRange has been called, and S that shake is disabled; a dash
            // marks neither. The expected log has T from distance 2 on and S only at distance 0.
            log += (timed.covered.HasValue ? "T" : "-") + (shake.enabled ? "- " : "S ");
        }
        Assert.Equal("-- T- T- TS ", log);
    }

    [Fact]
    public void DependenciesListDefaultsAndDataIsRequired()
    {
        CameraShakeBehaviour shake = Inactive("shake").AddComponent<CameraShakeBehaviour>();
        // The private startTime is set, so the first dependency's default shows that value.
        Host.SetField(shake, "startTime", 2.5f);
        // The checked list comes from a second call, so repeated calls must give the same entries.
        shake.GetDependencies();
        // Two entries in order: the camera-shake data with 2.5 as its default, then the
        // timed-behaviour data with no default.
        Assert.Equal(new (Type, object)[] { (typeof(ITimedCameraShakeData), 2.5f), (typeof(ITimedBehaviourData), null) },
            shake.GetDependencies().Select(d => (d.type, d.defaultValue)));
        // This behaviour is given no data, so the next played frame must throw.
        new GameObject("boost").AddComponent<BoostTutorialMessageBehaviour>();
        Assert.Throws<InvalidOperationException>(() => Host.Play(1));
    }

    [Fact]
    public void RunnerTriggerPlaysParentAnimation()
    {
        GameObject obstacle = new GameObject("obstacle");
        Animation animation = obstacle.AddComponent<Animation>();
        GameObject trigger = new GameObject("trigger");
        trigger.transform.parent = obstacle.transform;
        AnimationOnTriggerBehaviour behaviour = trigger.AddComponent<AnimationOnTriggerBehaviour>();
        // A Coin body leaves the animation still; a Runner body starts the Animation on the
        // trigger's parent.
        trigger.SendMessage("OnTriggerEnter", Body("Coin", 0));
        Assert.False(animation.isPlaying);
        trigger.SendMessage("OnTriggerEnter", Body("Runner", 0));
        Assert.True(animation.isPlaying);
        // Reset stops that animation again.
        behaviour.Reset();
        Assert.False(animation.isPlaying);
    }

    [Fact]
    public void SprintInsideTriggerShowsTutorialMessage()
    {
        GameObject go = Inactive("boost");
        go.AddComponent<BoostTutorialMessageBehaviour>().SetData(new ObstacleBehaviourData { tutorialMessage = "Sprint!", tutorialArrow = 2 });
        go.SetActive(true);
        // The frame is played before subscribing, so nothing raised while it starts is recorded.
        Host.Play(1);
        GlobalEvents.Subscribe<TutorialMessageEvent>(Record);
        GlobalEvents.Subscribe<StopTutorialMessageEvent>(Record);
        // The Runner tag on the Player layer, found by name.
        Collider player = Body("Runner", LayerMask.NameToLayer("Player"));
        go.SendMessage("OnTriggerEnter", player);
        go.SendMessage("OnTriggerExit", player);
        // This sprint comes with the runner outside, and the next with only a Coin inside, before
        // the sprints with the runner inside.
        GlobalEvents.Invoke(new RunnerSprintEvent());
        go.SendMessage("OnTriggerEnter", Body("Coin", 0));
        GlobalEvents.Invoke(new RunnerSprintEvent());
        go.SendMessage("OnTriggerEnter", player);
        GlobalEvents.Invoke(new RunnerSprintEvent());
        GlobalEvents.Invoke(new RunnerSprintEvent());
        go.SendMessage("OnTriggerExit", player);
        GlobalEvents.Invoke(new RunnerSprintEvent());
        GlobalEvents.Unsubscribe<TutorialMessageEvent>(Record);
        GlobalEvents.Unsubscribe<StopTutorialMessageEvent>(Record);
        // Three events in all: the second is the message built from the data's text and arrow, and
        // the third is a stop event holding that same object, not an equal copy.
        Assert.Equal(3, events.Count);
        TutorialMessageEvent shown = (TutorialMessageEvent)events[1];
        Assert.Equal(("Sprint!", 2), (shown.message, shown.direction));
        Assert.Same(shown, ((StopTutorialMessageEvent)events[2]).message);
    }

    [Fact]
    public void CameraShakesOnceInRange()
    {
        GameObject go = Inactive("shake");
        CameraShakeBehaviour shake = go.AddComponent<CameraShakeBehaviour>();
        CameraShakeLongBehaviour shakeLong = go.AddComponent<CameraShakeLongBehaviour>();
        go.SetActive(true);
        GlobalEvents.Subscribe<CameraShakeEvent>(Record);
        // Two frames with no data, then two with data but timeDistanceAvailable left false, must
        // raise no shake.
        Host.Play(2);
        ObstacleBehaviourData data = new ObstacleBehaviourData { cameraShakeStartTime = 1 };
        shake.SetData(data);
        shakeLong.SetData(data);
        Host.Play(2);
        Assert.Empty(events);
        data.timeDistanceAvailable = true;
        Host.Play(3);
        GlobalEvents.Unsubscribe<CameraShakeEvent>(Record);
        // With distance available and playerTimeDistance at its default, each behaviour shakes
        // once: the plain one for 0.5 at 0.2, then the long one for 2.0 at 0.03. Both are disabled
        // afterwards.
        Assert.Equal(new[] { (0.5f, 0.2f), (2.0f, 0.03f) }, events.Cast<CameraShakeEvent>().Select(e => (e.duration, e.magnitude)));
        Assert.False(shake.enabled || shakeLong.enabled);
    }

    [Fact]
    public void PlayerTimedReportsCoveredFraction()
    {
        GameObject go = Inactive("timed");
        Timed timed = go.AddComponent<Timed>();
        ObstacleBehaviourData data = new ObstacleBehaviourData { animationStartTime = 3, useNoSprintTiming = true, playerTimeDistanceWithoutSprint = 0.6f };
        timed.SetData(data);
        go.SetActive(true);
        // Two frames pass with no report while timeDistanceAvailable is false.
        Host.Play(2);
        Assert.Null(timed.covered);
        data.timeDistanceAvailable = true;
        Host.Play(1);
        // With useNoSprintTiming, the 0.6 no-sprint distance against a start time of 3 must give
        // 0.8, which matches 1 - 0.6 / 3.
        Assert.Equal(0.8, timed.covered.Value, 4);
    }
}
