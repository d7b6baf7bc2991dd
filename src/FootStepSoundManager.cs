/*
 * Asks footStepSystem to disable itself while the character is in one of disableStates, and
 * releases that request otherwise. It subscribes to the parent CharacterStateProvider's state
 * changes only while enabled, and it passes itself to each call.
 */
using MazeMovement;
using System.Collections.Generic;
using UnityEngine;

public class FootStepSoundManager : MonoBehaviour
{
    private CharacterStateProvider _characterStateProvider;
    CharacterStateProvider characterStateProvider
    {
        get
        {
            // The provider is found once and cached, but a null result is searched for again on
            // the next access.
            return _characterStateProvider ?? (_characterStateProvider = Hierarchy.GetComponentInParents<CharacterStateProvider>(transform));
        }
    }
    CharacterState lastState;

    [SerializeField] FootStepRayCastSystem footStepSystem;
    [SerializeField] List<CharacterState> disableStates = new List<CharacterState>(new CharacterState[] { CharacterState.sliding, CharacterState.tubeSliding });
    void OnEnable()
    {
        if (characterStateProvider != null)
        {
            characterStateProvider.onStateChanged += OnCharacterStateChanged;
        }
    }

    void OnDisable()
    {
        if (characterStateProvider != null)
        {
            characterStateProvider.onStateChanged -= OnCharacterStateChanged;
        }
        // This call runs even when no provider was found, so this component's disable request does
        // not stay after it is disabled.
        footStepSystem.ReleaseDisable(this);
    }

    void OnCharacterStateChanged(CharacterState newState)
    {
        // lastState starts as the enum's default value, so a first change to that value is
        // skipped.
        if (newState == lastState) { return; }
        if (disableStates.Contains(newState))
        {
            footStepSystem.RequestDisable(this);
        }
        else
        {
            footStepSystem.ReleaseDisable(this);
        }
        lastState = newState;
    }
}
