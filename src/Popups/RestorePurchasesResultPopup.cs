/*
 * Info popup that shows one set of objects on success and another on failure.
 */
using UnityEngine;

namespace Popups {
	public class RestorePurchasesResultPopup : InfoPopup {

		[SerializeField] private GameObject[] showOnSuccess = new GameObject[0];
		[SerializeField] private GameObject[] showOnError = new GameObject[0];


		public void Initialize(bool success) {
			SetState(success);
		}

		/// <summary>
		/// Each set is switched explicitly, so calling it again with the opposite result hides the
		/// earlier state.
		/// </summary>
		private void SetState(bool success) {
			foreach(GameObject go in this.showOnSuccess) {
				go.SetActive(success);
			}

			foreach(GameObject go in this.showOnError) {
				go.SetActive(!success);
			}
		}
	}
}
