public interface INoSprintTimeData
{
    bool useNoSprintTiming { get; }
}
