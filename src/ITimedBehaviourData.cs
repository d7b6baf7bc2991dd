public interface ITimedBehaviourData
{
    bool timeDistanceAvailable { get; }
    float playerTimeDistance { get; }
    float playerTimeDistanceWithoutSprint { get; }
}
