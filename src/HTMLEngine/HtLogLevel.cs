/*
 * Log severity levels, ordered from Debug at zero up to Error.
 */
namespace HTMLEngine
{
	public enum HtLogLevel
	{
		Debug,
		Info,
		Warning,
		Error,
	}
}
