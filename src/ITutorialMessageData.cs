public interface ITutorialMessageData
{
    string tutorialMessage { get; }
    int tutorialArrow { get; }
}
