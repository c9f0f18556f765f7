using UnityEngine;

namespace LANRELIX
{
/// <summary>
/// One instance of T for the whole game. Instance returns the T already in the scene, or makes a
/// GameObject named "(singleton) T" that carries it and survives scene loads. Subclasses declare a
/// protected constructor so nobody news them up.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T _instance;

	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = (T)FindObjectOfType(typeof(T));

				if (_instance == null)
				{
					GameObject singleton = new GameObject();
					_instance = singleton.AddComponent<T>();
					singleton.name = "(singleton) " + typeof(T).ToString();

					DontDestroyOnLoad(singleton);
				}
			}

			return _instance;
		}
	}
}
}
