/// <summary>
/// A text to show; Value gives it as it stands now.
/// </summary>
public abstract class StringItem {

	public enum Effect {
		NoEffect
	}

	public abstract string Value { get; }

	public static implicit operator string(StringItem item) {
		return item.Value;
	}
}
