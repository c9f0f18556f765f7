/*
 * Declares a callback that takes a Reader and returns a bool.
 */
namespace HTMLEngine.Core
{
	internal delegate bool ReaderDelegate(Reader reader);
}
