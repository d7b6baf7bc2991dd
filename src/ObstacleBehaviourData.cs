/// <summary>
/// What the level knows of one obstacle and the player: it hands this in through
/// ObstacleBehaviour.SetData and updates the time distances each frame.
/// </summary>
public class ObstacleBehaviourData : ITutorialMessageData, ITimedCameraShakeData, ITimedBehaviourData, ITimedAnimationData, INoSprintTimeData
{
    public string tutorialMessage { get; set; }
    public int tutorialArrow { get; set; }
    public float cameraShakeStartTime { get; set; }
    public bool timeDistanceAvailable { get; set; }
    public float playerTimeDistance { get; set; }
    public float playerTimeDistanceWithoutSprint { get; set; }
    public float animationStartTime { get; set; }
    public bool useNoSprintTiming { get; set; }
}
