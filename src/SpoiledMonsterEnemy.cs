/*
 * Enemy kind that only passes its name and starting health to the base.
 */
using UnityEngine;

public class SpoiledMonsterEnemy : Enemy {

	public SpoiledMonsterEnemy (string name, int health) : base(name, health) {}
	

}
