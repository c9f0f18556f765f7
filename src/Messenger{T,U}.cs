/*
 * Two-argument form of the string-keyed messenger. AddListener combines each handler into one
 * delegate per name. RemoveListener subtracts it. Broadcast invokes that delegate with both
 * arguments. MessengerInternal is called before each change or broadcast.
 */
using System.Collections.Generic;
using System;

// Two parameters
public static class Messenger<T, U> 
{

    /// <summary>
    /// Every closed Messenger&lt;T, U&gt; copies the same table reference, so one name registered
    /// here and in another arity ends in a cast failure.
    /// </summary>
    static Dictionary<string, Delegate> eventTable = MessengerInternal.eventTable;
 
    public static void AddListener(string eventType, Callback<T, U> handler) 
    {
        MessengerInternal.OnListenerAdding(eventType, handler);

        // The cast throws if the name already holds a delegate of another signature; a null entry
        // casts cleanly.
        eventTable[eventType] = (Callback<T, U>)eventTable[eventType] + handler;
    }
 
    public static void RemoveListener(string eventType, Callback<T, U> handler) 
    {
        MessengerInternal.OnListenerRemoving(eventType, handler);

        eventTable[eventType] = (Callback<T, U>)eventTable[eventType] - handler;

        MessengerInternal.OnListenerRemoved(eventType);
    }
 
    public static void Broadcast(string eventType, T arg1, U arg2)
    {
        Broadcast(eventType, arg1, arg2, MessengerInternal.DEFAULT_MODE);
    }
     
    public static void Broadcast(string eventType, T arg1, U arg2, MessengerMode mode)
    {
        MessengerInternal.OnBroadcasting(eventType, mode);

        Delegate d;
        // A missing name is silently skipped, unlike a mismatched or null entry, which throws.
        if (eventTable.TryGetValue(eventType, out d))
        {
            Callback<T, U> callback = d as Callback<T, U>;
         
            if (callback != null)
            {
                callback(arg1, arg2);
            } 
            else 
            {
                throw MessengerInternal.CreateBroadcastSignatureException(eventType);
            }
        }
    }
}
