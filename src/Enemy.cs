using UnityEngine;

/// <summary>
/// A named enemy with health. Each hit lowers the health, never below zero, and reports the new
/// value through onHealthChange.
/// </summary>
public class Enemy {

	public event Callback<int> onHealthChange;

	string name;
	int health;

	public Enemy (string name, int health)
	{
		this.name = name;
		this.health = health;
	}

	public void InflictDamage (int damage)
	{
		health = Mathf.Max (0, health - damage);

		if (onHealthChange != null)
		{
			onHealthChange (health);
		}
	}
}
