using System.Collections;

/// <summary>
/// Hands each event to its registered listeners. A listener is held once however often it
/// registers.
/// </summary>
public class EventNotifier
{
	private ArrayList listeners = new ArrayList();

	public void RegisterListener(EventListener listener)
	{
		if(!listeners.Contains(listener)) {
			listeners.Add(listener);
		}
	}

	public void UnRegisterListener(EventListener listener)
	{
		listeners.Remove(listener);
	}

	/// <summary>
	/// Walks a copy of the listeners, so one that registers or unregisters while it is told does
	/// not disturb this round.
	/// </summary>
	public void notify(Event eventOccurred)
	{
		foreach(EventListener listener in new ArrayList(listeners)) {
			listener.EventOccurred(eventOccurred);
		}
	}
}
