/*
 * On activation, runs base activation, then repositions the child draggable panel.
 */
using UnityEngine;

public class IS_SettingsLanguage : SettingsScreen {

	public override void Activate() {
		base.Activate();

		UIDraggablePanel panel = GetComponentInChildren<UIDraggablePanel>();
		panel.HopefullyForceReposition();
	}
}
