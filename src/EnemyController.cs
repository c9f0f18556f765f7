/*
 * Deals 3 damage to its enemy one second after start and then every half second. It relays each
 * health change the enemy reports as an UpdateHealthBar message.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour
{
	Enemy spoiledMonsterEnemy = new SpoiledMonsterEnemy("Spoiled Monster Enemy", 100);
	// Use this for initialization
	void Start ()
	{
		spoiledMonsterEnemy.onHealthChange += OnHealthChange;
		InvokeRepeating ("TestHealth", 1f, 0.5f);
	}
	
	void TestHealth ()
	{
		spoiledMonsterEnemy.InflictDamage (3);
	}
	
	void OnHealthChange (int health)
	{
		Messenger<int>.Broadcast ("UpdateHealthBar", health);
	}
}
