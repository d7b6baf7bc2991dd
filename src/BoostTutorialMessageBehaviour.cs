/*
 * Shows a tutorial message when the runner sprints while inside this box trigger. Entering and
 * leaving the trigger on the Player layer sets and clears a flag, and each RunnerSprintEvent
 * received while the flag is set builds and broadcasts a TutorialMessageEvent. Leaving after a
 * message was shown broadcasts a stop event for it. Message text and arrow are read from the
 * tutorial data in Start, so the data must be set before Start runs or the read throws.
 */
using UnityEngine;

public class BoostTutorialMessageBehaviour : ObstacleBehaviour
{
    BoxCollider _collider = null;
    /// <summary>
    /// Looked up on first use and cached, so gizmo drawing does not search the components every
    /// frame.
    /// </summary>
    BoxCollider collider
    {
        get
        {
            if (_collider == null)
            {
                _collider = GetComponent<BoxCollider>();
            }

            return _collider;
        }
    }

    string message;
    int direction;

    bool playerInside;
    TutorialMessageEvent msg;

    protected override void RegisterDataDependencies()
    {
        // A null default leaves this dependency with hasValue false.
        RegisterDependency<ITutorialMessageData>(null);
    }

    void Start()
    {
        Begin();
    }

    protected virtual void Begin()
    {
        message = GetDependencyData<ITutorialMessageData>().tutorialMessage;
        direction = GetDependencyData<ITutorialMessageData>().tutorialArrow;
    }

    void OnEnable()
    {
        // Sprint events are only handled while the component is enabled, because the handler is
        // removed again in OnDisable.
        GlobalEvents.Subscribe<RunnerSprintEvent>(OnSprint);
    }

    void OnDisable()
    {
        GlobalEvents.Unsubscribe<RunnerSprintEvent>(OnSprint);
    }

    void OnTriggerEnter(Collider c)
    {
        if (c.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            playerInside = true;
        }
    }

    void OnTriggerExit(Collider c)
    {
        // Leaving always ends the player's stay; a stop event follows only once a message was shown.
        if (c.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            playerInside = false;

            // The stop event carries the message being stopped, so msg is cleared only after it is
            // built.
            if (msg != null)
            {
                GlobalEvents.Invoke(new StopTutorialMessageEvent(msg));
                msg = null;
            }
        }
    }

    void OnSprint(RunnerSprintEvent evt)
    {
        if (playerInside)
        {
            // Each sprint inside the trigger replaces msg, so on exit only the most recent message
            // is stopped.
            msg = new TutorialMessageEvent(message, direction);
            GlobalEvents.Invoke(msg);
        }
    }

    protected override void OnReset()
    {
    }

    void OnDrawGizmos()
    {
        // Drawing in local space makes the cube follow the object's position, rotation and scale;
        // resetting the matrix afterwards keeps later gizmos unaffected.
        Gizmos.matrix = transform.localToWorldMatrix;
        Gizmos.color = new Color(0.0f, 1.0f, 0.0f, 0.5f);
        Gizmos.DrawCube(collider.center, collider.size);
        Gizmos.matrix = Matrix4x4.identity;
    }
}
