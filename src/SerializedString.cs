using System;

/// <summary>
/// A text that a scene sets on a component, ready to be put into a label.
/// </summary>
[Serializable]
public class SerializedString {

	public StringItem value;

	public static implicit operator string(SerializedString s) {
		return s.value.Value;
	}
}
