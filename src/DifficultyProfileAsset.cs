/*
 * Wraps a DifficultyProfile in a ScriptableObject so the table can be saved and shared as an
 * asset.
 */
using UnityEngine;

public class DifficultyProfileAsset : ScriptableObject
{
    [SerializeField]
    private DifficultyProfile difficultyProfile = new DifficultyProfile();

    public DifficultyProfile DifficultyProfile
    {
        get { return this.difficultyProfile; }
    }
}
