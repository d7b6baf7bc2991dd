/*
 * Holds one record of Track Runner death data read from a web service reply. JsonName attributes
 * map each reply key onto a field.
 */
using JSON;
using System;
using UnityEngine;

namespace WebService
{
		/// <summary>
		/// Result of query of Track Runner deaths
		/// </summary>
		public class TrackRunnerDeathResult
		{
				[JsonName("id")] public Int32 Id;
				[JsonName("area_id")] public String AreaId;
				[JsonName("hazard_id")] public String HazardId;
				[JsonName("segment_id")] public Int32 SegmentId;
				[JsonName("pos_x")] public Single PosX;
				[JsonName("pos_z")] public Single PosZ;
				[JsonName("total_deaths")] public Int32 TotalDeath;
				[JsonName("app_version")] public string AppVersion;
				[JsonName("platform")] public RuntimePlatform Platform;

				public TrackRunnerDeathResult ()
				{}

				/// <summary>
				/// Writes every field in declaration order as labelled pairs, so a whole record
				/// reads as one line of text.
				/// </summary>
				public override string ToString()
				{
						return string.Format("Id: {0}, AreaId: {1}, HazardId: {2}, SegId: {3}, PosX: {4}, PosZ:{5}, TotalDeath: {6}, AppVersion: {7}, Platform: {8}",
								Id, AreaId, HazardId, SegmentId, PosX, PosZ, TotalDeath, AppVersion, Platform);
				}
		}
}
