/*
 * Three-argument form of the string-keyed messenger. Handlers for a name are combined into one
 * delegate in the MessengerInternal table. Broadcast passes all three arguments to every handler
 * in registration order.
 */
using System;
using System.Collections.Generic;

// Three parameters
public static class Messenger<T, U, V> {

	/// <summary>
	/// Each closed generic type has its own static field, but every one starts from the same
	/// MessengerInternal table reference.
	/// </summary>
	static Dictionary<string, Delegate> eventTable = MessengerInternal.eventTable;

	public static void AddListener(string eventType, Callback<T, U, V> handler) 
	{
		MessengerInternal.OnListenerAdding(eventType, handler);

        eventTable[eventType] = (Callback<T, U, V>)eventTable[eventType] + handler;
	}

	public static void RemoveListener(string eventType, Callback<T, U, V> handler) 
	{
		MessengerInternal.OnListenerRemoving(eventType, handler);

        // Subtraction removes the last matching registration, so removing the only handler stores
        // null before OnListenerRemoved runs.
        eventTable[eventType] = (Callback<T, U, V>)eventTable[eventType] - handler;

		MessengerInternal.OnListenerRemoved(eventType);
	}

	public static void Broadcast(string eventType, T arg1, U arg2, V arg3)
	{
		Broadcast(eventType, arg1, arg2, arg3, MessengerInternal.DEFAULT_MODE);
	}

	public static void Broadcast(string eventType, T arg1, U arg2, V arg3, MessengerMode mode)
	{
		MessengerInternal.OnBroadcasting(eventType, mode);

		Delegate d;
		// A name with no entry is ignored; an entry that is null or not Callback<T, U, V> throws.
		if (eventTable.TryGetValue(eventType, out d))
		{
			Callback<T, U, V> callback = d as Callback<T, U, V>;

			if (callback != null)
			{
				callback(arg1, arg2, arg3);
			} 
			else 
			{
				throw MessengerInternal.CreateBroadcastSignatureException(eventType);
			}
		}
	}
}
