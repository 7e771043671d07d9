/*
 * Drives one run of the example and prints what each step produced. The database has to be built
 * before UManager.Load, because Load reads whichever database was made last, and every later step
 * looks units up by name in UManager.dico. Each spawn, shot, hit and summon goes through Battle,
 * which hands fresh copies to the mod's hooks. The Witch section plays frames until her shot has
 * left new Zombie Slaves; those come out bare and are dressed here by hand.
 */
using Landfall.TABS;
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the game around the mod: builds the database, loads the mod, then spawns, fires,
/// hits and summons, printing what each hook changed.
/// </summary>
public static class Program
{
	public static void Main()
	{
		LandfallUnitDatabase database = Battle.BuildDatabase();
		UManager.Load();

		Faction nightmares = database.Factions[7];
		Console.WriteLine($"faction 7 '{nightmares.Entity.Name}': {string.Join(", ", nightmares.Units.Select(unit => unit.Entity.Name))}");
		// The dictionary indexer throws KeyNotFoundException when no unit of that name was loaded.
		UnitBlueprint clown = UManager.dico["Scary Clown"];
		Console.WriteLine($"Scary Clown: cost {clown.forceCost}, health {clown.health}, voice '{clown.vocalRef}', death '{clown.deathRef}', {clown.m_props.Length} clothes");
		UnitBlueprint stake = UManager.dico["Stake Wielder"];
		Console.WriteLine($"Stake Wielder: voice '{stake.vocalRef}', death '{stake.deathRef}'");
		Console.WriteLine($"Circus Wheelbarrow riders: {string.Join(", ", UManager.dico["Circus Wheelbarrow"].riders.Select(unit => unit.Entity.Name))}");

		foreach (string name in new[] { "Rock Thrower", "Fencer", "Duelist" })
		{
			GameObject unitObject = Battle.SpawnUnit(UManager.dico[name], Team.Red);
			foreach (Weapon weapon in unitObject.GetComponentsInChildren<Weapon>())
			{
				Console.WriteLine($"{name} weapon: scale {weapon.transform.localScale}, cooldown {weapon.internalCooldown}, range {weapon.maxRange}, damage {weapon.GetComponent<CollisionWeapon>().damage}");
			}
			// A unit with no Parry or DodgeMove among its parts gives null through ?., which
			// prints as an empty string.
			Console.WriteLine($"{name}: canFall {unitObject.GetComponent<Unit>().data.canFall}, parry force {unitObject.GetComponentInChildren<Parry>()?.force}, dodge force {unitObject.GetComponentInChildren<DodgeMove>()?.forceMultiplier}");
		}

		UnitBlueprint witch = UManager.dico["Witch"];
		GameObject witchObject = Battle.SpawnUnit(witch, Team.Blue);
		Console.WriteLine($"Witch: {witchObject.GetComponentsInChildren<RainbowColor>().Length} rainbow parts, skin {witch.skinColor}");
		GameObject shot = Battle.Fire(witchObject.GetComponentInChildren<Weapon>().gameObject, witch, Team.Blue);
		Console.WriteLine($"Witch shot: {shot.name}, hidden {shot.GetComponentsInChildren<MeshRenderer>().All(renderer => !renderer.enabled)}");
		// The scene never loses objects, so this count can only grow; it is the baseline that
		// shows when the shot has spawned something.
		int zombies = Zombies().Length;
		int frames = 0;
		// The loop stops at the first frame whose count differs from the baseline, so it does not
		// end if the shot never spawns a Zombie Slave. The shot moves to x = 0, 1, 2, 3, 4, 5 over
		// frames 0 to 5. The spawner counts time only on frames where the position matches the
		// last one, so it first sees the shot still on frame 6.
		for (; Zombies().Length == zombies; frames++)
		{
			// Five frames in flight, then it lies still.
			shot.transform.position = new Vector3(Math.Min(frames, 5), 0f, 0f);
			Battle.Frame(shot, 0.02f);
		}
		// FindObjectsOfType lists the scene in creation order, so skipping the baseline count
		// leaves just the new units.
		Unit[] spawned = Zombies().Skip(zombies).ToArray();
		Console.WriteLine($"Witch shot, {frames} frames of 0.02 s: {spawned.Length} Zombie Slaves on team {string.Join(", ", spawned.Select(unit => unit.Team))}, {UnityEngine.Object.FindObjectsOfType<Explosion>().Count(explosion => explosion.transform.position.x == 5f)} hit effect");
		foreach (Unit zombie in spawned)
		{
			// The spawner makes bare units through UnitBlueprint.Spawn, so the after-spawn steps
			// have to run here.
			Battle.Dress(zombie.gameObject, UManager.dico["Zombie Slave"]);
		}
		// spawned[0] exists because the loop only ends once the count has grown.
		Console.WriteLine($"Zombie Slave: dies after {spawned[0].GetComponent<KillAfterSeconds>().seconds} s, skin {UManager.dico["Zombie Slave"].skinColor} after {spawned.Length} spawns");

		UnitBlueprint axe = UManager.dico["Axe Thrower"];
		GameObject axeShot = Battle.Fire(Battle.SpawnUnit(axe, Team.Red).GetComponentInChildren<Weapon>().gameObject, axe, Team.Red);
		Console.WriteLine($"Axe Thrower shot: damage {axeShot.GetComponent<ProjectileHit>().damage}, force {axeShot.GetComponent<ProjectileHit>().force}");
		Explosion explosion = Battle.Hit(axeShot, axe)[0].GetComponent<Explosion>();
		Console.WriteLine($"Axe Thrower hit: {explosion.gameObject.name}, radius {explosion.radius}, damage {explosion.damage}, scale {explosion.transform.localScale}");

		GameObject summoned = Battle.Summon(UManager.dico["Zombie Slave"], witch, Team.Blue);
		Console.WriteLine($"Witch summons: {summoned.GetComponent<Unit>().Entity.Name} on team {summoned.GetComponent<Unit>().Team}");

		UnitBlueprint peasant = UManager.dico["Peasant"];
		Console.WriteLine($"Peasant (no edit): cost {peasant.forceCost}, health {peasant.health}, voice '{peasant.vocalRef}', {peasant.m_props.Length} clothes, in a faction {database.Factions.Any(faction => faction.Units.Contains(peasant))}");
	}

	private static Unit[] Zombies()
	{
		return UnityEngine.Object.FindObjectsOfType<Unit>().Where(unit => unit.Entity.Name == "Zombie Slave").ToArray();
	}
}
