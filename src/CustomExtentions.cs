/*
 * Small helpers: an in-place array shuffle, an MD5 hex digest of a UTF-8 string, string slicing,
 * splitting a string into one-character strings, and Transform setters that replace some
 * components of position, local position or scale and keep the rest.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;              // for List<>
using System.Linq;
using UnityEngine;

public static class RandomExtensions
{
	/// <summary>
	/// This is a Fisher-Yates shuffle: n walks down from the array length, and each pass swaps the
	/// last unshuffled slot with a random index at or below it.
	/// </summary>
	public static  void Shuffle <T>(this System.Random rng, T[] array)
	{
		int n = array.Length;
		while (n > 1)
		{
			// Next(n--) picks k in 0..n-1 using the old n, and then n drops so that array[n] is
			// the last open slot. For a length of 3, the first pass picks k from 0 to 2 and swaps
			// it with index 2.
			int k = rng.Next(n--);
			T temp = array[n];
			array[n] = array[k];
			array[k] = temp;
		}
	}
}

public class Security
{
	public Security ()
	{
	}
	
	public static string Md5Sum (string strToEncrypt)
	{
		System.Text.UTF8Encoding ue = new System.Text.UTF8Encoding ();
		byte[] bytes = ue.GetBytes (strToEncrypt);
		
		// encrypt bytes
		System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider ();
		byte[] hashBytes = md5.ComputeHash (bytes);
		
		// Convert the encrypted bytes back to a string (base 16)
		string hashString = string.Empty;
		
		for (int i = 0; i < hashBytes.Length; i++) {
			// Each byte becomes lowercase hex: 0x0A converts to "a" and is padded to "0a". The 16
			// digest bytes give 32 characters.
			hashString += Convert.ToString (hashBytes [i], 16).PadLeft (2, '0');
		}
		
		return hashString.PadLeft (32, '0');
	}
}

public static class StringExtensions
{
	/// <summary>
	/// Returns string slice from start and end points
	/// </summary>
	/// <param name='source'>
	/// Source.
	/// </param>
	/// <param name='start'>
	/// Start.
	/// </param>
	/// <param name='end'>
	/// End.
	/// </param>
	public static string Slice(this string source, int start, int end) {
		
		// A negative end counts back from the end of the string. For example, "abcdef".Slice(1,
		// -1) sets end to 5 and length to 4, giving "bcde". Substring throws if start is past end
		// or the range leaves the string.
		if (end < 0) {
			end = source.Length + end;
		}
		
		int length = end - start;
		return source.Substring(start, length);
	}

	public static string[] ToStringArray (this string s)
	{
		// Null or empty input returns null, not an empty array.
		if (String.IsNullOrEmpty (s))
			return null;
		// Each char becomes its own string, so a surrogate pair becomes two entries.
		return s.Select (x => x.ToString ()).ToArray ();
	}
}

public static class VectorExtensions
{
	
	/// <summary>
	/// position is a struct property, so a whole new vector is built and assigned. SetX, SetY and
	/// SetZ work in world space, and the SetLocal variants work in parent space.
	/// </summary>
	public static void SetX(this Transform transform, float x)
	{
		Vector3 v3 = new Vector3(x, transform.position.y, transform.position.z);
		transform.position = v3;
	}
	
	public static void SetY(this Transform transform, float y)
	{
		Vector3 v3 = new Vector3(transform.position.x, y, transform.position.z);
		transform.position = v3;
	}
	
	public static void SetZ(this Transform transform, float z)
	{
		Vector3 v3 = new Vector3(transform.position.x, transform.position.y, z);
		transform.position = v3;
	}
	
	public static void SetLocalX(this Transform transform, float x)
	{
		Vector3 v3 = new Vector3(x, transform.localPosition.y, transform.localPosition.z);
		transform.localPosition = v3;
	}
	
	public static void SetLocalY(this Transform transform, float y)
	{
		Vector3 v3 = new Vector3(transform.localPosition.x, y, transform.localPosition.z);
		transform.localPosition = v3;
	}
	
	public static void SetLocalZ(this Transform transform, float z)
	{
		Vector3 v3 = new Vector3(transform.localPosition.x, transform.localPosition.y, z);
		transform.localPosition = v3;
	}
	
	/// <summary>
	/// Sets all three axes to r for a uniform scale.
	/// </summary>
	public static void SetLocalScale(this Transform transform, float r)
	{
		Vector3 v3 = new Vector3(r, r, r);
		transform.localScale = v3;
	}
	
	public static void SetScaleX(this Transform transform, float x)
	{
		Vector3 v3 = new Vector3(x, transform.localScale.y, transform.localScale.z);
		transform.localScale = v3;
	}
	
	public static void SetScaleXY(this Transform transform, float x, float y)
	{
		Vector3 v3 = new Vector3(x, y, transform.localScale.z);
		transform.localScale = v3;
	}
	
	public static void SetScaleY(this Transform transform, float y)
	{
		Vector3 v3 = new Vector3(transform.localScale.x, y, transform.localScale.z);
		transform.localScale = v3;
	}
	
	public static void SetScaleZ(this Transform transform, float z)
	{
		Vector3 v3 = new Vector3(transform.localScale.x, transform.localScale.y, z);
		transform.localScale = v3;
	}
}
