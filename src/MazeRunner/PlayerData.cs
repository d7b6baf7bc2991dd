using System.Collections;

namespace MazeRunner
{
    /// <summary>
    /// The saved state of the player, kept in the table that it was created from.
    /// </summary>
    public class PlayerData
    {
        private readonly Hashtable table;

        private PlayerData(Hashtable table)
        {
            this.table = table;
        }

        public static PlayerData Create(Hashtable table)
        {
            return new PlayerData(table);
        }

        public Hashtable ToHashtable()
        {
            return table;
        }
    }
}
