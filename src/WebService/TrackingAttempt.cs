/*
 * Describes one play attempt for upload: area, mission, total time and version, plus the events
 * that happened in it, such as deaths, revives or a victory. JsonName attributes give the key each
 * field is written under.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using JSON;

namespace WebService
{
		/// <summary>
		/// Attempt.
		/// </summary>
		[Serializable]
		public class TrackingAttempt
		{
				[JsonName("area_id")] public String AreaId;
				[JsonName("mission_id")] public String MissionId;
				[JsonName("time_total")] public Single TotalTime;
				[JsonName("version")] public String Version;
				[JsonName("events")] public IList<TrackingEvent> Events;
				/// <summary>
				/// Filled from the running device when the attempt is constructed, so callers need
				/// not set the device id or platform themselves.
				/// </summary>
				[JsonName("device_id")] public String DeviceId = SystemInfo.deviceUniqueIdentifier;
				[JsonName("platform")] public String Platform = Application.platform.ToString();
		}

		[Serializable]
		public class TrackingEvent
		{

				public enum TrackingEventType
				{
						Victory = 1,
						Revive = 2,
						GiveUp = 3,
						OutOfTime = 4,
						Death = 5,
						Quit = 6
				}
				[JsonName("type")] public TrackingEventType Type;
				[JsonName("segment_id")] public String SegmentId;
				[JsonName("hazard_id")] public String HazardId;
				[JsonName("pos_x")] public Int32 PositionX;
				[JsonName("pos_z")] public Int32 PositionZ;
				[JsonName("time")] public Single Time;
		}
}
