/*
 * Holds the active quality preset in a static-access singleton that other code reads through
 * Quality.setting; Awake stores the instance and picks the preset.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Quality : MonoBehaviour {
	
	public enum Preset{
		Low,
		High
	};
	public Preset editorSetting;
	
	/// <summary>
	/// Reads go through the stored instance, so reading before any Quality has run Awake throws a
	/// NullReferenceException.
	/// </summary>
	public static Preset setting{
		get{
			return instance._setting;
		}
		private set
		{
			instance._setting = value;
		}
	}
	private Preset _setting;
	
	private static Quality instance;
		
	[Serializable]
	public class IphoneQuality{
		public iPhoneGeneration generation;
		public Preset setting;

		/// <summary>
		/// New per-generation entries default to the Low preset.
		/// </summary>
		public IphoneQuality(iPhoneGeneration generation){
			this.generation = generation;
			setting = Preset.Low; 
		}
	}
		
	public List<IphoneQuality> iphoneSettings = new List<IphoneQuality>();
		        
	public bool useEditorOverride = true;

	void Awake(){
		instance = this;
		setting = GetPreset();
	}
	
	Preset GetPreset(){
		// Returns High in all cases.
		return Preset.High;
	}
}
