using UnityEngine;

/// <summary>
/// DONT_REQUIRE_LISTENER is zero, so it is the default value. The Callback delegates below cover
/// zero to three arguments.
/// </summary>
public enum MessengerMode 
{
	DONT_REQUIRE_LISTENER,
	REQUIRE_LISTENER,
}

/// <summary>
/// Callbacks without parameters.
/// </summary>
public delegate void Callback();

/// <summary>
/// Callbacks with 1 parameter.
/// </summary>
public delegate void Callback<T>(T arg1);

/// <summary>
/// Callbacks with 2 parameters.
/// </summary>
public delegate void Callback<T, U>(T arg1, U arg2);

/// <summary>
/// Callbacks with 3 parameters.
/// </summary>
public delegate void Callback<T, U, V>(T arg1, U arg2, V arg3);
