/*
 * Static entry points for loading Track Runner deaths by hazard and app version and for saving an
 * attempt; each callback is optional and defaults to null.
 */
using Data;
using JSON;
using ModestTree;

namespace WebService
{
		public static class WebServiceClient
		{

				public static void LoadRunnerDeath (string hazardId, string appVersion,
						       System.Action<TrackRunnerDeathResult[]> callback = null)
				{
				}

				public static void SaveAttempt(TrackingAttempt attempt, System.Action<Web.ResponseCode> callback = null)
				{
				}
		}
}
