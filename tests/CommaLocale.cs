using System;
using System.Globalization;

/// <summary>Runs a test step on a device whose culture writes decimals with a comma (de-DE), then
/// puts back the invariant culture that the player sets on load.</summary>
static class CommaLocale
{
	public static void Run (Action step)
	{
		CultureInfo.CurrentCulture = new CultureInfo ("de-DE");
		try {
			step ();
		} finally {
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		}
	}
}
