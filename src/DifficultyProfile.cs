/*
 * Gives a weight to each difficulty by looking up its offset from a target difficulty in a
 * serialized table of offset and weight pairs; offsets not in the table get weight 0.
 */
using System;
using UnityEngine;

[Serializable]
public class DifficultyProfile
{
    /// <summary>
    /// Default table, editable in the Inspector, covering offsets -3 to +1 with the heaviest weight
    /// on the target itself.
    /// </summary>
    [SerializeField]
    private DifficultyProfileEntry[] entries = new DifficultyProfileEntry[5]
    {
        new DifficultyProfileEntry(-3, 1), 
        new DifficultyProfileEntry(-2, 2), 
        new DifficultyProfileEntry(-1, 3), 
        new DifficultyProfileEntry(0, 5), 
        new DifficultyProfileEntry(1, 1)
    };

    public int GetWeight(int difficulty, int targetDifficulty)
    {
        // Example: difficulty 4 with target 5 gives offset -1, which matches weight 3; difficulty
        // 7 with target 5 gives offset 2, which matches nothing.
        var offset = difficulty - targetDifficulty;

        // A linear scan returns the first match, so if an offset appears twice only its earlier
        // entry counts.
        for (var i = 0; i < this.entries.Length; i++)
        {
            if (this.entries[i].DifficultyOffset == offset)
            {
                return this.entries[i].Weight;
            }
        }

        // Offsets missing from the table, and any lookup on an empty table, weigh 0.
        return 0;
    }

    [Serializable]
    public class DifficultyProfileEntry
    {
        [SerializeField]
        private int difficultyOffset;

        [SerializeField]
        private int weight;

        public DifficultyProfileEntry(int difficultyOffset, int weight)
        {
            this.difficultyOffset = difficultyOffset;
            this.weight = weight;
        }

        public int DifficultyOffset
        {
            get { return this.difficultyOffset; }
        }

        public int Weight
        {
            get { return this.weight; }
        }
    }
}
