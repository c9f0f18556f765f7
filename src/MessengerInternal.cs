using System;
using System.Collections.Generic;

/// <summary>
/// The listener table shared by Messenger, Messenger&lt;T&gt;, Messenger&lt;T, U&gt; and
/// Messenger&lt;T, U, V&gt;, and the checks they run around it: a message keeps the delegate type
/// of its first listener, and only REQUIRE_LISTENER makes a message without listeners an error.
/// </summary>
static internal class MessengerInternal {

	static public readonly Dictionary<string, Delegate> eventTable = new Dictionary<string, Delegate>();

	// No caller passes a mode, and several messages are sent while nothing listens to them.
	static public readonly MessengerMode DEFAULT_MODE = MessengerMode.DONT_REQUIRE_LISTENER;

	static public void OnListenerAdding(string eventType, Delegate listenerBeingAdded)
	{
		Delegate current;
		if (!eventTable.TryGetValue(eventType, out current))
		{
			eventTable.Add(eventType, null);
		}
		else if (current != null && current.GetType() != listenerBeingAdded.GetType())
		{
			throw new ListenerException("Listener for \"" + eventType + "\" is a " + listenerBeingAdded.GetType().Name + ", the message carries " + current.GetType().Name);
		}
	}

	static public void OnListenerRemoving(string eventType, Delegate listenerBeingRemoved)
	{
		Delegate current;
		if (!eventTable.TryGetValue(eventType, out current) || current == null)
		{
			throw new ListenerException("No listener for \"" + eventType + "\" to remove");
		}
		if (current.GetType() != listenerBeingRemoved.GetType())
		{
			throw new ListenerException("Listener for \"" + eventType + "\" is a " + listenerBeingRemoved.GetType().Name + ", the message carries " + current.GetType().Name);
		}
	}

	static public void OnListenerRemoved(string eventType)
	{
		if (eventTable[eventType] == null)
		{
			eventTable.Remove(eventType);
		}
	}

	static public void OnBroadcasting(string eventType, MessengerMode mode)
	{
		if (mode == MessengerMode.REQUIRE_LISTENER && !eventTable.ContainsKey(eventType))
		{
			throw new BroadcastException("Nobody listens to \"" + eventType + "\"");
		}
	}

	static public BroadcastException CreateBroadcastSignatureException(string eventType)
	{
		return new BroadcastException("\"" + eventType + "\" is sent with other arguments than its listeners take");
	}

	public class BroadcastException : Exception {
		public BroadcastException(string msg) : base(msg) {}
	}

	public class ListenerException : Exception {
		public ListenerException(string msg) : base(msg) {}
	}
}
