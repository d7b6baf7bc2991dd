namespace MazeRunner
{
    public class Level
    {
        /// <summary>
        /// Names the level in save keys.
        /// </summary>
        public string identifier;
    }
}
