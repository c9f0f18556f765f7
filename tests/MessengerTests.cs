/*
 * These tests check Messenger's named broadcasts: a broadcast reaches only the listeners
 * registered at that moment, and a name is tied to one callback signature.
 */
using System;
using Xunit;

public class MessengerTests
{
	[Fact]
	public void BroadcastReachesListenersAndNeedsNone ()
	{
		int got = 0;
		Callback<int> listener = h => got = h;
		// A broadcast with no listener must not throw; 5 is never seen, and 1 comes after the
		// listener is removed, so only 97 arrives.
		Messenger<int>.Broadcast ("UpdateHealthBar", 5);
		Messenger<int>.AddListener ("UpdateHealthBar", listener);
		Messenger<int>.Broadcast ("UpdateHealthBar", 97);
		Messenger<int>.RemoveListener ("UpdateHealthBar", listener);
		Messenger<int>.Broadcast ("UpdateHealthBar", 1);
		Assert.Equal (97, got);
	}

	[Fact]
	public void ListenersOfAnotherSignatureAreRefused ()
	{
		Callback<int> listener = h => { };
		Messenger<int>.AddListener ("TestSignature", listener);
		try {
			// Once "TestSignature" has an int listener, registering or broadcasting with a string
			// signature throws.
			Assert.ThrowsAny<Exception> (() => Messenger<string>.AddListener ("TestSignature", s => { }));
			Assert.ThrowsAny<Exception> (() => Messenger<string>.Broadcast ("TestSignature", "x"));
			Assert.ThrowsAny<Exception> (() => Messenger.RemoveListener ("NeverAdded", () => { }));
		} finally {
			// Removing the listener in finally keeps the static registry clean for other tests
			// even if an assertion fails.
			Messenger<int>.RemoveListener ("TestSignature", listener);
		}
	}
}
