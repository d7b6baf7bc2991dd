using System.Collections;

namespace MazeRunner
{
    /// <summary>
    /// The saved progress of one level, kept in the table that it was created from.
    /// </summary>
    public class LevelData
    {
        public readonly Level level;
        private readonly Hashtable table;

        private LevelData(Hashtable table, Level level)
        {
            this.table = table;
            this.level = level;
        }

        public static LevelData Create(Level level)
        {
            return new LevelData(new Hashtable(), level);
        }

        public static LevelData FromHashtable(Hashtable table, Level level)
        {
            return new LevelData(table, level);
        }

        public Hashtable ToHashtable()
        {
            return table;
        }
    }
}
