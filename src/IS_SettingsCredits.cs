using UnityEngine;
using System.Collections.Generic;

using System.Text;

public class IS_SettingsCredits : SettingsScreen {

	[SerializeField] private UILabel creditsLabel;
	[SerializeField] private List<SerializedString> copyrightNotices = new List<SerializedString>();


	public override void Activate() {
		base.Activate();

		StringBuilder builder = new StringBuilder();

		// Each notice gets two trailing newlines, so notices A and B become "A\n\nB\n\n".
		foreach(SerializedString s in copyrightNotices) {
			builder.Append(s.value.Value);
			builder.Append("\n\n");
		}

		this.creditsLabel.text = new UnlocalizedStringItem(builder.ToString(), StringItem.Effect.NoEffect);

		UIDraggablePanel panel = GetComponentInChildren<UIDraggablePanel>();
		panel.HopefullyForceReposition();
	}
}
