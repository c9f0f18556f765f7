/*
 * One-argument form of the string-keyed messenger. Handlers for a name are combined into a single
 * delegate in the table shared through MessengerInternal. Broadcast invokes it with the argument.
 */
using System;
using System.Collections.Generic;

public static class Messenger<T> {

	static Dictionary<string, Delegate> eventTable = MessengerInternal.eventTable;

	public static void AddListener(string eventType, Callback<T> handler) 
	{
		MessengerInternal.OnListenerAdding(eventType, handler);

        // Delegate addition keeps every registration, so adding the same handler twice makes it
        // run twice per broadcast.
        eventTable[eventType] = (Callback<T>)eventTable[eventType] + handler;
	}

	public static void RemoveListener(string eventType, Callback<T> handler) 
	{
		MessengerInternal.OnListenerRemoving(eventType, handler);

        eventTable[eventType] = (Callback<T>)eventTable[eventType] - handler;

		MessengerInternal.OnListenerRemoved(eventType);
	}

	public static void Broadcast(string eventType, T arg1)
	{
		Broadcast(eventType, arg1, MessengerInternal.DEFAULT_MODE);
	}

	public static void Broadcast(string eventType, T arg1, MessengerMode mode)
	{
		MessengerInternal.OnBroadcasting(eventType, mode);

		Delegate d;
		// Only an existing entry is invoked; one that is null or of another delegate type throws.
		if (eventTable.TryGetValue(eventType, out d))
		{
			Callback<T> callback = d as Callback<T>;

			if (callback != null)
			{
				callback(arg1);
			} 
			else 
			{
				throw MessengerInternal.CreateBroadcastSignatureException(eventType);
			}
		}
	}
}
