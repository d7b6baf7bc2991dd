/// <summary>
/// Asks for a tutorial message with an arrow in the given direction.
/// </summary>
public class TutorialMessageEvent
{
    public readonly string message;
    public readonly int direction;

    public TutorialMessageEvent(string message, int direction)
    {
        this.message = message;
        this.direction = direction;
    }
}
