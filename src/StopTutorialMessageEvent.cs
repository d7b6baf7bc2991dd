/// <summary>
/// Takes down the tutorial message that it carries.
/// </summary>
public class StopTutorialMessageEvent
{
    public readonly TutorialMessageEvent message;

    public StopTutorialMessageEvent(TutorialMessageEvent message)
    {
        this.message = message;
    }
}
