/*
 * Declares a request type in Popups that has no members.
 */
using UnityEngine;

namespace Popups
{
	public class ObjectivePopupRequest
	{
	}
}
