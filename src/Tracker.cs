/// <summary>
/// Keeps a value that its subclass updates.
/// </summary>
public class Tracker<T>
{
    public T Value { get; protected set; }
}
