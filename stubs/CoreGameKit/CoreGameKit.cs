// Stand-in for the CoreGameKit library: the scripts only name its namespace (a using), no type of it.
namespace CoreGameKit
{
	internal static class CoreGameKitNamespace { }
}
