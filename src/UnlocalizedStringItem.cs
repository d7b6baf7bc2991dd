/// <summary>
/// A plain text, shown as it is in every language.
/// </summary>
public class UnlocalizedStringItem : StringItem {

	private readonly string text;

	public UnlocalizedStringItem(string text, Effect effect) {
		this.text = text;
	}

	public override string Value {
		get { return text; }
	}
}
