/*
 * Registers and invokes parameterless callbacks by string event name. The combined delegate for
 * each name lives in the table taken from MessengerInternal, which is consulted before every add,
 * removal and broadcast.
 */
using System;
using System.Collections.Generic;

public static class Messenger {

	static Dictionary<string, Delegate> eventTable = MessengerInternal.eventTable;

	public static void AddListener(string eventType, Callback handler) 
	{
		MessengerInternal.OnListenerAdding(eventType, handler);

        // The indexer read throws if the name has no entry, and the cast throws if the stored
        // delegate has another signature.
        eventTable[eventType] = (Callback)eventTable[eventType] + handler;
	}

	public static void RemoveListener(string eventType, Callback handler) 
	{
		MessengerInternal.OnListenerRemoving(eventType, handler);

        eventTable[eventType] = (Callback)eventTable[eventType] - handler;

		MessengerInternal.OnListenerRemoved(eventType);
	}

	public static void Broadcast(string eventType)
	{
		Broadcast(eventType, MessengerInternal.DEFAULT_MODE);
	}

	public static void Broadcast(string eventType, MessengerMode mode)
	{
		MessengerInternal.OnBroadcasting(eventType, mode);

		Delegate d;
		// An unknown name does nothing, while a stored null or a delegate of another signature
		// reaches the throw.
		if (eventTable.TryGetValue(eventType, out d))
		{
			Callback callback = d as Callback;

			if (callback != null)
			{
				callback();
			} 
			else 
			{
				throw MessengerInternal.CreateBroadcastSignatureException(eventType);
			}
		}
	}
}
