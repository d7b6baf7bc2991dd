/*
 * Acts as an initializer whose sync coroutine waits one frame and then reports Finished.
 * Initialize and Sync both start that same coroutine by name. When the application quits, it saves
 * and flushes data to the server through SaveImplementation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MazeRunner;

public class SyncSaveGame : Initializer {
	
	private enum Result { NONE, SERVER, LOCAL }
	
	bool done = false;
	[SerializeField] private GameObject popupPanel = null;
	[SerializeField] private UIButton serverButton = null;
	[SerializeField] private UIButton localButton = null;
	
	public override bool Finished {
		get { return done; }
	}

	public override Coroutine Initialize() {
		return StartCoroutine("SyncImpl");
	}

	public Coroutine Sync() {
		return StartCoroutine("SyncImpl");
	}

	void OnApplicationQuit() {
		SaveImplementation.Save();
		SaveImplementation.FlushToServer();
	}
	
	IEnumerator SyncImpl() {
		// Yielding null delays completion by one frame.
		yield return null;
		done = true;
	}
}
