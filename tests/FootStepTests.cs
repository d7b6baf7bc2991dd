/*
 * Links a FootStepSoundManager, which sits under a runner with a CharacterStateProvider, to a
 * FootStepRayCastSystem. It then logs whether the system is enabled as the runner's state changes
 * and as the test holds its own disable request. The expected log has steps off while sliding or
 * tube sliding and on while running. A deactivated sound manager stops muting them, and it mutes
 * them again once reactivated.
 */
using MazeMovement;
using UnityEngine;
using Xunit;

public class FootStepTests : SceneTest
{
    [Fact]
    public void SlidingMutesFootsteps()
    {
        FootStepRayCastSystem steps = new GameObject("steps").AddComponent<FootStepRayCastSystem>();
        GameObject runner = Inactive("runner");
        CharacterStateProvider provider = runner.AddComponent<CharacterStateProvider>();
        GameObject sound = new GameObject("sound");
        sound.transform.parent = runner.transform;
        Host.SetField(sound.AddComponent<FootStepSoundManager>(), "footStepSystem", steps);
        runner.SetActive(true);
        // One frame is played before any state change.
        Host.Play(1);
        string log = "";
        foreach (CharacterState state in new[] { CharacterState.sliding, CharacterState.tubeSliding, CharacterState.running, CharacterState.sliding })
        {
            provider.state = state;
            log += steps.enabled ? "on " : "off ";
        }
        steps.RequestDisable(this);
        // The test's own request is held and the manager is deactivated, so the next reading is
        // off.
        sound.SetActive(false);
        log += steps.enabled ? "on " : "off ";
        steps.ReleaseDisable(this);
        // This reads on although the last state was sliding, so the deactivated manager no longer
        // keeps the system off once the test releases.
        log += steps.enabled ? "on " : "off ";
        sound.SetActive(true);
        provider.state = CharacterState.running;
        // Once active again, the manager reacts to a new sliding state and mutes the steps, giving
        // the final off.
        provider.state = CharacterState.sliding;
        Assert.Equal("off off on off off on off", log + (steps.enabled ? "on" : "off"));
    }
}
