/*
 * Defines request objects for popups, each carrying a callback plus any data the popup needs.
 * Confirm/cancel requests share a base that stores a callback taking a result, and most subclasses
 * add nothing except a distinct type. Info requests store a parameterless callback, and shopping
 * requests pass back the ShoppingPopup itself.
 */
using UnityEngine;

namespace Popups {
	public class SettingsMenuRequest {

	}


	/// <summary>
	/// The callback takes no arguments and may be null, since RestorePurchasesResultPopupRequest
	/// defaults it to null.
	/// </summary>
	public class InfoPopupRequest {

		public System.Action callback;

		public InfoPopupRequest(System.Action callback) {
			this.callback = callback;
		}
	}


	/// <summary>
	/// The callback receives a ConfirmCancelPopup.Result value.
	/// </summary>
	public class ConfirmCancelPopupRequest {

		public System.Action<ConfirmCancelPopup.Result> callback;

		public ConfirmCancelPopupRequest(System.Action<ConfirmCancelPopup.Result> callback) {
			this.callback = callback;
		}
	}


	public class ResetProgressPopupRequest : ConfirmCancelPopupRequest {

		public ResetProgressPopupRequest(System.Action<ConfirmCancelPopup.Result> callback) : base(callback) {

		}
	}

	public class QuitRunningPopupRequest : ConfirmCancelPopupRequest {


		public QuitRunningPopupRequest(System.Action<ConfirmCancelPopup.Result> callback) : base(callback) {

		}
	}


	public class ClaimDailyRewardPopupRequest : ConfirmCancelPopupRequest {

		public ClaimDailyRewardPopupRequest(System.Action<ConfirmCancelPopup.Result> callback) : base(callback) {

		}
	}


	public class WatchAdsRewardPopupRequest : ConfirmCancelPopupRequest {

		private Goods.Product product;

		/// <summary>
		/// The reward can be read through Reward but cannot be set from outside the class.
		/// </summary>
		public WatchAdsRewardPopupRequest(Goods.Product reward, System.Action<ConfirmCancelPopup.Result> callback) : base(callback) {
			this.callback = callback;
			this.Reward = reward;
		}


		public Goods.Product Reward {
			get;
			private set;
		}
	}


	public class DailyGiftMissedPopupRequest : ConfirmCancelPopupRequest {

		public DailyGiftMissedPopupRequest(System.Action<ConfirmCancelPopup.Result> callback) : base(callback) {
		}
	}


	public class NoV4VCAvailablePopupRequest : ConfirmCancelPopupRequest {

		public NoV4VCAvailablePopupRequest(System.Action<ConfirmCancelPopup.Result> callback) : base(callback) {
		}
	}


	public class RestorePurchasesResultPopupRequest : InfoPopupRequest {

		/// <summary>
		/// Success is fixed when the request is constructed, and the callback is optional.
		/// </summary>
		public RestorePurchasesResultPopupRequest(bool success, System.Action callback = null) : base(callback) {
			this.Success = success;
		}


		public bool Success {
			get;
			private set;
		}
	}


	public class ShoppingPopupRequest {

		public System.Action<ShoppingPopup> callback;

		/// <summary>
		/// productType can be set only here, so the requested product type cannot change afterward.
		/// </summary>
		public ShoppingPopupRequest(ShoppingPopup.ProductType productType, System.Action<ShoppingPopup> callback) {
			this.productType = productType;
			this.callback = callback;
		}


		public ShoppingPopup.ProductType productType {
			get;
			private set;
		}
	}
}
