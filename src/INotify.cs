/// <summary>
/// Exposes a parameterless Notify event for subscribers.
/// </summary>
public interface INotify 
{
	event System.Action Notify;
}
