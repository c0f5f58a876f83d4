/*
 * Checks the zombie's chase and hit reactions against a single static tank tagged PlayerTank.
 * Zombies stay at the origin in the stub, so the tank's x is its distance from the zombie. The
 * clip list on the stub Animation is the record being checked.
 */
using System.Threading;
using UnityEngine;
using Xunit;

public class ZombieTests {
	/// <summary>
	/// The tank is static so that it exists before any Scene.zombie call looks it up by tag.
	/// </summary>
	static readonly GameObject tank = new GameObject("Tank") { tag = "PlayerTank" };

	static void moveTankAndUpdate(Zombie zombie, float x, int frames)
	{
		tank.transform.position = new Vector3(x, 0, 0);
		for (int frame = 0; frame < frames; frame++)
			zombie.gameObject.SendMessage("Update");
	}

	[Fact]
	public void ChaseFollowsTheTankAttacksWithinTwoUnitsAndWalksOnPastThem()
	{
		tank.transform.position = new Vector3(10, 0, 0);
		Zombie zombie = Scene.zombie();
		Assert.Equal(new Vector3(10, 0, 0), zombie.navAgent.destination);
		Assert.Equal(new[] { "Walk" }, zombie.animHandler.anim.played);
		moveTankAndUpdate(zombie, 5, 1);
		Assert.Equal(new Vector3(5, 0, 0), zombie.navAgent.destination);
		// At x = 1 the tank is within two units, so the zombie attacks, and three frames still
		// play Attack only once.
		moveTankAndUpdate(zombie, 1, 3);
		Assert.Equal(new[] { "Walk", "Attack" }, zombie.animHandler.anim.played);
		moveTankAndUpdate(zombie, 8, 1);
		Assert.Equal(new[] { "Walk", "Attack", "Walk" }, zombie.animHandler.anim.played);
	}

	[Fact]
	public void HitFlinchesThenResumesTheEarlierAnimation()
	{
		tank.transform.position = new Vector3(1, 0, 0);
		Zombie zombie = Scene.zombie();
		zombie.gameObject.SendMessage("Update");
		zombie.OnHit();
		Assert.Equal("Hit", zombie.animHandler.anim.played[^1]);
		// At 200 ms the flinch is still playing; by 900 ms the earlier Attack clip has resumed.
		Thread.Sleep(200);
		Assert.Equal("Hit", zombie.animHandler.anim.played[^1]);
		Thread.Sleep(700);
		Assert.Equal(new[] { "Walk", "Attack", "Hit", "Attack" }, zombie.animHandler.anim.played);
		zombie.OnHit();
		Thread.Sleep(200);
		// A second hit during a flinch must still end on Attack, not on Hit.
		zombie.OnHit();
		Thread.Sleep(700);
		Assert.Equal("Attack", zombie.animHandler.anim.played[^1]);
	}
}
