/*
 * Checks the mod's hooks through the example's Battle. Loaded builds the database and loads the
 * mod once. Each test then spawns, fires, hits or plays frames, and compares the copies it gets
 * with the values that Battle.BuildDatabase gave. All tests share one scene and one dictionary, so
 * the spawner tests put their projectiles at their own x and count only what stands there. The
 * database's templates stay at x 0, outside those counts.
 */
using Landfall.TABS;
using System.Linq;
using UnityEngine;
using Xunit;

// The database and the mod's dictionary are static: one load for all tests, run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The static constructor runs once, on the first use of Loaded, so every test class sees the same
/// loaded database.
/// </summary>
public static class Loaded
{
	public static readonly LandfallUnitDatabase Database;

	static Loaded()
	{
		Database = Battle.BuildDatabase();
		UManager.Load();
	}

	public static UnitBlueprint Unit(string name)
	{
		return UManager.dico[name];
	}

	public static UnitBlueprint Donor(string guid)
	{
		return Database.GetUnitByGUID(new System.Guid(guid));
	}

	/// <summary>The Zombie Slaves and explosions standing at x, where a test put its projectile.</summary>
	public static (int zombies, int explosions) SpawnedAt(float x)
	{
		// The exact float comparison works because spawned objects take the projectile's position
		// unchanged.
		return (Object.FindObjectsOfType<Unit>().Count(unit => unit.Entity.Name == "Zombie Slave" && unit.transform.position.x == x),
			Object.FindObjectsOfType<Explosion>().Count(explosion => explosion.transform.position.x == x));
	}
}

public class LoadTests
{
	[Fact]
	public void CustomUnitsJoinTheRenamedFaction()
	{
		Faction nightmares = Loaded.Database.Factions[7];
		UnitBlueprint clown = Loaded.Unit("Scary Clown");
		UnitBlueprint stake = Loaded.Unit("Stake Wielder");
		Assert.Equal("my nightmares", nightmares.Entity.Name);
		Assert.Contains(clown, nightmares.Units);
		Assert.Contains(stake, nightmares.Units);
		Assert.Equal(500, clown.forceCost);
		Assert.Equal(200f, clown.health);
		Assert.Equal(new[] { 165, 166, 167, 146, 147 }.Select(i => Loaded.Database.Props[i]), clown.m_props);
		Assert.Same(Loaded.Database.IconsFerned[43], clown.Entity.Icon);
		Assert.Same(Loaded.Database.Weapons[47], stake.RightWeapon);
		Assert.Same(Loaded.Database.Weapons[47], stake.LeftWeapon);
		Assert.Equal(Loaded.Donor("ca80b521-6621-49c8-bbf9-c4fb9e1e881f").vocalRef, stake.vocalRef);
		Assert.Equal(Loaded.Donor("d3687fe4-7593-478d-9921-fe455b708459").deathRef, stake.deathRef);
		// Riders are expected in this order: the Acrobat, the clown, then the donor unit found by
		// GUID.
		Assert.Equal(new[] { Loaded.Unit("Acrobat"), clown, Loaded.Donor("ca80b521-6621-49c8-bbf9-c4fb9e1e881f") }, Loaded.Unit("Circus Wheelbarrow").riders);
	}

	[Fact]
	public void CopiesLeaveTheirBaseAndUnmatchedUnitsAsTheyWere()
	{
		// The base of the custom units keeps the force cost of 100 that Battle built it with. The
		// clown gets a GUID of its own, and the database finds it by that GUID.
		UnitBlueprint baseUnit = Loaded.Donor("e255e083-7421-4353-9fbd-48435bf6e396");
		UnitBlueprint clown = Loaded.Unit("Scary Clown");
		Assert.Equal("unit e255e083", baseUnit.Entity.Name);
		Assert.Equal(100, baseUnit.forceCost);
		Assert.NotEqual(baseUnit.Entity.GUID, clown.Entity.GUID);
		Assert.Same(clown, Loaded.Database.GetUnitByGUID(clown.Entity.GUID));
		UnitBlueprint peasant = Loaded.Unit("Peasant");
		Assert.Equal(100, peasant.forceCost);
		Assert.Equal("Peasant attack", peasant.vocalRef);
		Assert.Equal(new[] { Loaded.Database.Props[0] }, peasant.m_props);
		Assert.DoesNotContain(Loaded.Database.Factions, faction => faction.Units.Contains(peasant));
	}
}

public class HookTests
{
	[Fact]
	public void EditUnitWeaponShrinksRockThrowersCopiesNotTheDatabase()
	{
		Weapon[] weapons = Battle.SpawnUnit(Loaded.Unit("Rock Thrower"), Team.Red).GetComponentsInChildren<Weapon>();
		Assert.Equal(2, weapons.Length);
		foreach (Weapon weapon in weapons)
		{
			Assert.Equal(1f / 3f, weapon.transform.localScale.x, 4);
			Assert.Equal(0.5f, weapon.internalCooldown, 4);
			Assert.Equal(13.5f, weapon.maxRange, 4);
			Assert.Equal(10f, weapon.GetComponent<WeaponForceAnimation>().animations[0].rigAnimationForce, 4);
		}
		// Weapon 3, a ranged one, keeps the cooldown of 3 and the force of 30 that Battle gave it.
		// The copy made for the unit got its own animations array and its own SpellAnimation
		// objects, so the edits stay on the copy.
		Weapon original = Loaded.Database.Weapons[3].GetComponent<Weapon>();
		Assert.Equal(3f, original.internalCooldown);
		Assert.Equal(30f, original.GetComponent<WeaponForceAnimation>().animations[0].rigAnimationForce);
	}

	[Fact]
	public void EditProjectileStatsReachesTheProjectilesChildren()
	{
		UnitBlueprint thrower = Loaded.Unit("Rock Thrower");
		GameObject projectile = Battle.Fire(Battle.SpawnUnit(thrower, Team.Red).GetComponentInChildren<Weapon>().gameObject, thrower, Team.Red);
		CollisionWeapon body = projectile.GetComponentInChildren<CollisionWeapon>();
		Assert.Equal(1f / 3f, projectile.transform.localScale.x, 4);
		// The body was built with damage 90; the expected 30 is a third of that, in step with the
		// third of scale.
		Assert.Equal(30f, body.damage, 4);
		Assert.True(body.ignoreTeamMates);
	}

	[Fact]
	public void ProjectileTypeComesFromTheUnitOrTheWeapon()
	{
		UnitBlueprint witch = Loaded.Unit("Witch");
		UnitBlueprint thrower = Loaded.Unit("Rock Thrower");
		// Weapon 9 is ranged. For the Witch the shot is expected to be projectile 14, the kind her
		// own weapon fires. For the Rock Thrower it stays the weapon's own projectile 9, which
		// Fire keeps when the hook returns -1.
		Assert.Equal("projectile 14", Battle.Fire(Loaded.Database.Weapons[9], witch, Team.Blue).name);
		Assert.Equal("projectile 9", Battle.Fire(Loaded.Database.Weapons[9], thrower, Team.Blue).name);
	}

	[Fact]
	public void EventsAfterSpawnMarkZombiesAndSteadyFencers()
	{
		UnitBlueprint zombie = Loaded.Unit("Zombie Slave");
		UnitBlueprint witch = Loaded.Unit("Witch");
		GameObject zombieObject = Battle.SpawnUnit(zombie, Team.Red);
		Assert.Equal(25f, zombieObject.GetComponent<KillAfterSeconds>().seconds);
		Assert.NotNull(zombieObject.GetComponent<SinkOnDeath>());
		// Each unit of the example's database starts with the Peasant's skin, tinted once however
		// often it spawns.
		Battle.SpawnUnit(zombie, Team.Red);
		Battle.SpawnUnit(witch, Team.Red);
		Battle.SpawnUnit(witch, Team.Red);
		Color skin = Loaded.Unit("Peasant").skinColor;
		// Every blueprint starts at red 0.9. The Zombie Slave therefore expects 0.9 × 0.7 = 0.63,
		// and the Witch expects the mean with 0.5: (0.9 + 0.5) / 2 = 0.7.
		Assert.Equal(skin.r * 0.7f, zombie.skinColor.r, 4);
		Assert.Equal((skin.r + 0.5f) / 2f, witch.skinColor.r, 4);
		Assert.True(zombieObject.GetComponent<Unit>().data.canFall);
		// The Zombie Slave keeps the default canFall of true, while the Fencer is expected to lose
		// it.
		Assert.False(Battle.SpawnUnit(Loaded.Unit("Fencer"), Team.Red).GetComponent<Unit>().data.canFall);
	}

	[Fact]
	public void EditObjectToSpawnStatsShrinksAxeThrowersExplosion()
	{
		UnitBlueprint axe = Loaded.Unit("Axe Thrower");
		GameObject projectile = Battle.Fire(Battle.SpawnUnit(axe, Team.Red).GetComponentInChildren<Weapon>().gameObject, axe, Team.Red);
		Assert.Equal(600f, projectile.GetComponent<ProjectileHit>().damage);
		Assert.Equal(7f, projectile.GetComponent<ProjectileHit>().force);
		GameObject[] spawned = Battle.Hit(projectile, axe);
		// Battle gives each projectile's ProjectileHit one explosion, built with radius 4 and
		// damage 60, and Single also checks that only one comes out. The test expects radius 2 and
		// damage 90.
		Assert.Equal("projectile 9 explosion", spawned.Single().name);
		Assert.Equal(2f, spawned[0].GetComponent<Explosion>().radius);
		Assert.Equal(90f, spawned[0].GetComponent<Explosion>().damage);
		Assert.Equal(0.4f, spawned[0].transform.localScale.x, 4);
	}

	[Fact]
	public void EditUnitClothesColoursOnlyTheWitch()
	{
		GameObject witch = Battle.SpawnUnit(Loaded.Unit("Witch"), Team.Blue);
		GameObject duelist = Battle.SpawnUnit(Loaded.Unit("Duelist"), Team.Blue);
		// Three clothes and the weapon that EditUnitWeapon colours.
		Assert.Equal(4, witch.GetComponentsInChildren<RainbowColor>().Count(rainbow => rainbow.checkForMeshRenderers));
		Assert.Empty(duelist.GetComponentsInChildren<RainbowColor>());
	}

	[Fact]
	public void EditUnitCombatMoveWeakensOnlyTheDuelistsParryAndDodge()
	{
		GameObject duelist = Battle.SpawnUnit(Loaded.Unit("Duelist"), Team.Red);
		// Combat moves with i % 3 == 1 dodge and those with i % 3 == 2 parry, both built at 10.
		// The Duelist's copies are expected at 5 and 3, while the Fencer's parry stays at 10.
		Assert.Equal(5f, duelist.GetComponentInChildren<Parry>().force);
		Assert.Equal(3f, duelist.GetComponentInChildren<DodgeMove>().forceMultiplier);
		Assert.Equal(10f, Battle.SpawnUnit(Loaded.Unit("Fencer"), Team.Red).GetComponentInChildren<Parry>().force);
		// Move 0 has neither part (0 % 3 == 0), so this checks that the hook adds neither to a
		// move that lacks them.
		GameObject plain = Object.Instantiate(Loaded.Database.CombatMoves[0]);
		UMH.EditUnitCombatMove("", plain, Loaded.Unit("Duelist"), duelist, Loaded.Database);
		Assert.Null(plain.GetComponent<Parry>());
		Assert.Null(plain.GetComponent<DodgeMove>());
	}

	[Fact]
	public void EditCrowUnitHandsBackTheSummonedUnit()
	{
		GameObject summoned = Battle.Summon(Loaded.Unit("Zombie Slave"), Loaded.Unit("Witch"), Team.Blue);
		Assert.Equal("Zombie Slave", summoned.GetComponent<Unit>().Entity.Name);
		Assert.Equal(Team.Blue, summoned.GetComponent<Unit>().Team);
	}
}

public class FernSpawnerTests
{
	[Fact]
	public void WitchsShotSpawnsThreeZombieSlavesOnceAtRest()
	{
		UnitBlueprint witch = Loaded.Unit("Witch");
		GameObject shot = Battle.Fire(Battle.SpawnUnit(witch, Team.Blue).GetComponentInChildren<Weapon>().gameObject, witch, Team.Blue);
		// Each of these 11 frames moves the shot, so the spawner never counts still time during
		// them.
		for (int x = 10; x <= 20; x++)
		{
			shot.transform.position = new Vector3(x, 0f, 0f);
			Battle.Frame(shot, 0.05f);
		}
		Assert.Equal((0, 0), Loaded.SpawnedAt(20f));
		// This is the first still frame, with still time 0.05. One explosion and no units means
		// the object delay is at most 0.05 and the unit delay is above it. The next frame, at 0.1,
		// brings the three Zombie Slaves.
		Battle.Frame(shot, 0.05f);
		Assert.Equal((0, 1), Loaded.SpawnedAt(20f));
		Battle.Frame(shot, 0.05f);
		Assert.Equal((3, 1), Loaded.SpawnedAt(20f));
		Assert.All(Object.FindObjectsOfType<Unit>().Where(unit => unit.transform.position.x == 20f), unit => Assert.Equal(Team.Blue, unit.Team));
		// Further still frames spawn nothing more, because each count has been reached.
		Battle.Frame(shot, 0.05f);
		Battle.Frame(shot, 0.05f);
		Assert.Equal((3, 1), Loaded.SpawnedAt(20f));
	}

	[Fact]
	public void CooldownSpacesTheSpawns()
	{
		// The spawner has no TeamHolder and no units to spawn, so only objects come out.
		GameObject projectile = new GameObject("projectile");
		projectile.transform.position = new Vector3(30f, 0f, 0f);
		FernSpawner spawner = projectile.AddComponent<FernSpawner>();
		spawner.objectsToSpawn = new[] { Loaded.Database.Weapons[0].GetComponent<MeleeWeaponSpawn>().objectToSpawn };
		spawner.o_numOfObjects = 3;
		spawner.o_cd = 0.125f;
		// The first frame only records the position, since there is no earlier one to compare
		// with. With no start delay, explosion k (counting from 0) comes once still time reaches k
		// × 0.125. At 0.0625, 0.125, 0.1875 and 0.25 the counts are 1, 2, 2 and 3, and 3 is the
		// cap. Steps that are powers of two add up exactly in float, so the ties at 0.125 and 0.25
		// still pass the >= check.
		Battle.Frame(projectile, 0.0625f);
		Assert.Equal((0, 0), Loaded.SpawnedAt(30f));
		int[] counts = Enumerable.Range(0, 6).Select(frame =>
		{
			Battle.Frame(projectile, 0.0625f);
			return Loaded.SpawnedAt(30f).explosions;
		}).ToArray();
		Assert.Equal(new[] { 1, 2, 2, 3, 3, 3 }, counts);
	}
}
