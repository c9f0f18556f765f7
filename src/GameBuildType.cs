/// <summary>
/// Enumerates build target platforms, including a Facebook web variant.
/// </summary>
public enum GameBuildType 
{
	ANDROID,
	IOS,
	WINDOWS,
	MAC,
	WEB,
	WEB_FACEBOOK,
	CHROME
}
