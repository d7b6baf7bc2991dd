/*
 * Persists per-user level data, player data and a daily progress record through
 * SaveImplementation, under keys of the form sv_<user>_<id>. Level and player data are cached in
 * static fields after the first load, so later loads return the same objects and saves write their
 * current state. ResetAllData clears both caches, so the next load reads storage again. The daily
 * record is stored as a three-element list and is never cached.
 */
using MazeRunner;
using System.Collections;
using System.Collections.Generic;

public static class SaveState {
	public struct DailyProgress {
		public readonly int time;
		public readonly int progress;
		public readonly int claimTime;

		public DailyProgress(int t, int p, int c){
			time = t;
			progress = p;
			claimTime = c;
		}

		/// <summary>
		/// A zero time marks a record that was never saved, which is what LoadPlayerTime returns
		/// when the stored list is missing or doesn't have three entries.
		/// </summary>
		public bool valid{ get{ return time != 0; } }
	}

	private const string DEFAULT_USER_ID = "usrid";
	private static PlayerData playerData = null;
	private static Dictionary<Level,LevelData> levelDataMap = new Dictionary<Level, LevelData>();

	private static string GetUserKey(string userID, string keyID) {
		return "sv_" + userID + "_" + keyID;
	}

	/// <summary>
	/// Always returns the one fixed ID, so every save shares one key prefix.
	/// </summary>
	public static string GetCurrentUserID() {
		return DEFAULT_USER_ID;
	}

	public static void ResetAllData()
	{
		playerData = null;
		levelDataMap = new Dictionary<Level, LevelData>();
	}
	
	public static void SaveLevelData(string userID, Level level) {
		if (levelDataMap.ContainsKey(level)) {
			SaveLevelData (userID, levelDataMap [level]);
		} else {
			// Loading an uncached level creates and writes default data if none is stored, and
			// this call then saves it again.
			SaveLevelData(userID, LoadLevelData(userID, level));
		}
	}

	public static void SaveLevelData(string userID, LevelData levelData) {
		string key = GetUserKey(userID, levelData.level.identifier);
		Hashtable data = levelData.ToHashtable();
		SaveImplementation.Set(key, data);
	}

	public static LevelData LoadLevelData(string userID,Level level) {
		if (levelDataMap.ContainsKey (level)) {
			return levelDataMap [level];
		}

		LevelData levelData = null;
		string key = GetUserKey(userID, level.identifier);
		object savedData = SaveImplementation.Get(key, null);
		
		if (savedData != null) {
			//Restore data
			levelData = LevelData.FromHashtable((Hashtable) savedData, level);
		} else {
			//Create new data block
			levelData = LevelData.Create(level);
			// New data is written straight away, so the key exists in storage before the entry is
			// cached.
			SaveLevelData(userID, levelData);
		}

		levelDataMap.Add (level, levelData);

		return levelData;
	}

	public static PlayerData LoadPlayerData(string userID) {
		if (playerData != null) {
			return playerData;
		}

		string key = GetUserKey(userID, "pd");
		var savedData = (Hashtable) SaveImplementation.Get(key, new Hashtable());
		playerData = PlayerData.Create(savedData);

		return playerData;
	}
	
	public static void SavePlayerData(string userID) {
		SavePlayerData (userID, playerData);
	}
	
	private static void SavePlayerData(string userID, PlayerData playerData) {
		string key = GetUserKey(userID, "pd");
		Hashtable data = playerData.ToHashtable();
		SaveImplementation.Set(key, data);
	}

	public static DailyProgress LoadPlayerTime(string userID) {
		string key = GetUserKey(userID, "pt");
		var rawData = (ArrayList) SaveImplementation.Get(key, new ArrayList());
		
		if (rawData.Count != 3) {
			return new DailyProgress (0,0,-10000);
		}
		else {
			int time = int.Parse((string) rawData[0]);
			// Progress is saved as a float, so it is unboxed as float and then cast to int.
			int progress = (int)(float) rawData[1];
			int claimTime = int.Parse((string) rawData[2]);

			return new DailyProgress(time,progress,claimTime);
		}
	}
	
	public static void SavePlayerTime(string userID, DailyProgress time) {
		string key = GetUserKey(userID, "pt");
		SaveImplementation.Set (key, new ArrayList(){ time.time.ToString(), (float)time.progress, time.claimTime.ToString() });
	}
}
