/*
 * Abstract base that keeps an integer ID and a position, both set by the constructor and writable
 * afterwards.
 */
using UnityEngine;

public abstract class Structure
{
	public Structure (int id, Vector3 pos)
	{
		ID = id;
		Position = pos;
	}

	public int ID { get; set;}
	private int _id;

	private Vector3 _position;
	public Vector3 Position { get { return _position; } set { _position = value; } }
}
