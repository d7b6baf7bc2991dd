using UnityEngine;

namespace Popups {
	/// <summary>
	/// A popup that only tells the player something.
	/// </summary>
	public class InfoPopup : MonoBehaviour {
	}
}
