namespace MazeMovement
{
    public enum CharacterState
    {
        running,
        sliding,
        tubeSliding
    }
}
