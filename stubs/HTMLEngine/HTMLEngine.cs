// Stand-in for the HTMLEngine library's Reader and PoolableObject, which the project's own HTMLEngine
// delegates (ObjectPoolHandler, ReaderDelegate) name; the scripts use no member of either.
namespace HTMLEngine
{
	/// <summary>An object that an HTMLEngine pool hands out and takes back.</summary>
	public abstract class PoolableObject { }
}

namespace HTMLEngine.Core
{
	/// <summary>The HTML text reader that HTMLEngine's parser passes to its callbacks.</summary>
	public class Reader { }
}
