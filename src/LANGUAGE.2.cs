/*
 * Lists six languages; Chinese is value zero, the default.
 */
using UnityEngine;

public enum Language
{
	Chinese,
	English,
	French,
	Italian,
	Russian,
	Spanish
}
