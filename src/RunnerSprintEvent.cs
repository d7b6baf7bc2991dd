/// <summary>
/// Has no members, so instances carry no data beyond their type.
/// </summary>
public class RunnerSprintEvent
{
}
