using Landfall.TABS;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The game's part, played for the example and the tests: a small database of placeholders, and
/// what the game does when a unit spawns, a weapon fires, a projectile hits, a unit summons and
/// a frame passes, each calling the mod's hook where the game would.
/// </summary>
public static class Battle
{
	/// <summary>The units the mod reads by GUID; e255e083 is the base of its custom units.</summary>
	private static readonly string[] Donors = { "d3b99ef3-7a37-41f2-b67e-a4900e1bb5a4", "eb2ab05a-aad8-49bd-85a5-bb7662eb5618", "c0c16c86-6f99-440e-9279-7a4aa6c3cbd4", "acf22d38-c3c6-4461-8cd4-92f80aec8bf1", "ca80b521-6621-49c8-bbf9-c4fb9e1e881f", "6d89b150-3bd8-40b0-98eb-02ff66ee29a5", "d3687fe4-7593-478d-9921-fe455b708459", "7e72dc06-d29b-4420-82b1-9e022eab45aa", "f27c9404-4d2e-4c30-94c9-c0c8fcd0f92e", "611c3096-69e7-47f0-92af-6c0c08e64cb2", "ac0741db-5734-4f60-aa61-59b4fbcca547", "e255e083-7421-4353-9fbd-48435bf6e396" };
	/// <summary>Units by the names the mod edits, and one that no edit names.</summary>
	private static readonly string[] Named = { "Rock Thrower", "Fencer", "Duelist", "Witch", "Zombie Slave", "Axe Thrower", "Peasant" };
	private static readonly int[] Ranged = { 3, 9, 14, 18, 35, 48 };

	public static LandfallUnitDatabase BuildDatabase()
	{
		LandfallUnitDatabase database = new LandfallUnitDatabase();
		for (int i = 0; i < 8; i++)
		{
			database.Factions.Add(new Faction { Entity = new DatabaseEntity { Name = "faction " + i } });
		}
		for (int i = 0; i < 61; i++)
		{
			database.Weapons.Add(Weapon(i));
		}
		for (int i = 0; i < 36; i++)
		{
			GameObject move = new GameObject("move " + i);
			// A third of the moves parry, a third dodge and a third do neither.
			if (i % 3 == 1)
			{
				move.AddComponent<DodgeMove>().forceMultiplier = 10f;
			}
			if (i % 3 == 2)
			{
				move.AddComponent<Parry>().force = 10f;
			}
			database.CombatMoves.Add(move);
		}
		for (int i = 0; i < 238; i++)
		{
			database.Props.Add(new GameObject("cloth " + i));
		}
		for (int i = 0; i < 51; i++)
		{
			database.IconsFerned.Add(new Sprite { name = "icon " + i });
		}
		database.UnitBases.Add(new GameObject("unit base"));
		foreach (string guid in Donors)
		{
			database.Units.Add(Blueprint("unit " + guid.Substring(0, 8), new System.Guid(guid), database));
		}
		foreach (string name in Named)
		{
			database.Units.Add(Blueprint(name, System.Guid.NewGuid(), database));
		}
		return database;
	}

	private static UnitBlueprint Blueprint(string name, System.Guid guid, LandfallUnitDatabase database)
	{
		return new UnitBlueprint { name = name, Entity = new DatabaseEntity { Name = name, GUID = guid }, forceCost = 100, health = 100f, RightWeapon = database.Weapons[name == "Witch" ? 14 : 1], m_props = new[] { database.Props[0] }, vocalRef = name + " attack", deathRef = name + " death", footRef = name + " steps", skinColor = new Color(0.9f, 0.7f, 0.6f) };
	}

	private static GameObject Weapon(int i)
	{
		GameObject weapon = new GameObject("weapon " + i);
		Weapon part = Ranged.Contains(i) ? weapon.AddComponent<RangeWeapon>() : weapon.AddComponent<MeleeWeapon>();
		part.internalCooldown = 3f;
		part.maxRange = 10f;
		weapon.AddComponent<CollisionWeapon>().damage = 100f;
		weapon.AddComponent<WeaponForceAnimation>().animations = new[] { new SpellAnimation { rigAnimationForce = 30f } };
		weapon.AddComponent<MeleeWeaponStick>();
		weapon.AddComponent<MeleeWeaponSpawn>().objectToSpawn = Explosion(weapon.name);
		weapon.AddComponent<AttackEffect>();
		Child(weapon, "mesh").AddComponent<MeshRenderer>().materials = new[] { new Material(), new Material() };
		if (part is MeleeWeapon melee)
		{
			melee.curveForce = 20f;
			melee.forceCurve = new AnimationCurve();
		}
		if (part is RangeWeapon range)
		{
			range.numberOfObjects = 3;
			range.objectToSpawn = new GameObject("projectile " + i);
			ProjectileHit hit = range.objectToSpawn.AddComponent<ProjectileHit>();
			hit.force = 50f;
			hit.damage = 100f;
			hit.objectsToSpawn = new[] { new ObjectToSpawn { objectToSpawn = Explosion(range.objectToSpawn.name) } };
			GameObject body = Child(range.objectToSpawn, "body");
			body.AddComponent<CollisionWeapon>().damage = 90f;
			body.AddComponent<MeshRenderer>();
		}
		return weapon;
	}

	private static GameObject Explosion(string owner)
	{
		GameObject obj = new GameObject(owner + " explosion");
		Explosion explosion = obj.AddComponent<Explosion>();
		explosion.radius = 4f;
		explosion.damage = 60f;
		return obj;
	}

	private static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.SetParent(parent.transform);
		return child;
	}

	/// <summary>A unit spawns: its weapons, clothes and combat moves, then the after-spawn events.</summary>
	public static GameObject SpawnUnit(UnitBlueprint blueprint, Team team)
	{
		return Dress(blueprint.Spawn(new Vector3(0f, 0f, 0f), team), blueprint);
	}

	/// <summary>What follows a unit's spawn, also for units that the mod's spawners make.</summary>
	public static GameObject Dress(GameObject unitObject, UnitBlueprint blueprint)
	{
		LandfallUnitDatabase database = LandfallUnitDatabase.GetDatabase();
		string id = blueprint.Entity.GUID.ToString();
		Team team = unitObject.GetComponent<Unit>().Team;
		foreach (var (weapon, hand) in new[] { (blueprint.RightWeapon, HoldingHandler.HandType.Right), (blueprint.LeftWeapon, HoldingHandler.HandType.Left) })
		{
			if (weapon)
			{
				UMH.EditUnitWeapon(id, Attach(weapon, unitObject), blueprint, hand, database);
			}
		}
		GameObject[] clothes = blueprint.m_props ?? new GameObject[0];
		for (int i = 0; i < clothes.Length; i++)
		{
			UMH.EditUnitClothes(Attach(clothes[i], unitObject), blueprint.m_propData?[i], unitObject.GetComponent<Unit>(), i);
		}
		foreach (GameObject move in blueprint.objectsToSpawnAsChildren ?? new GameObject[0])
		{
			UMH.EditUnitCombatMove(id, Attach(move, unitObject), blueprint, unitObject, database);
		}
		UMH.EventsAfterSpawn(unitObject, blueprint, id, team);
		return unitObject;
	}

	private static GameObject Attach(GameObject original, GameObject unitObject)
	{
		GameObject copy = Object.Instantiate(original);
		copy.transform.SetParent(unitObject.transform);
		return copy;
	}

	/// <summary>A weapon fires: the projectile type the unit asks for, or the weapon's own, or a unit in its place.</summary>
	public static GameObject Fire(GameObject weapon, UnitBlueprint shooter, Team team)
	{
		LandfallUnitDatabase database = LandfallUnitDatabase.GetDatabase();
		string id = shooter.Entity.GUID.ToString();
		GameObject own = weapon.GetComponent<RangeWeapon>().objectToSpawn;
		int type = UMH.EditProjectileObjectTypeToObject(own, id, shooter, database);
		GameObject chosen = type == -1 ? own : database.Weapons[type].GetComponent<RangeWeapon>().objectToSpawn;
		UnitBlueprint instead = UMH.EditProjectileObjectType(chosen, id, shooter, database);
		if (instead != null)
		{
			return SpawnUnit(instead, team);
		}
		GameObject projectile = Object.Instantiate(chosen);
		projectile.AddComponent<TeamHolder>().team = team;
		UMH.EditProjectileStats(projectile, shooter, database);
		return projectile;
	}

	/// <summary>A projectile hits: each object it spawns there, edited for the unit that fired it.</summary>
	public static GameObject[] Hit(GameObject projectile, UnitBlueprint shooter)
	{
		List<GameObject> spawned = new List<GameObject>();
		foreach (ObjectToSpawn spawn in projectile.GetComponentInChildren<ProjectileHit>().objectsToSpawn)
		{
			GameObject obj = Object.Instantiate(spawn.objectToSpawn);
			obj.transform.position = projectile.transform.position;
			UMH.EditObjectToSpawnStats(obj, shooter, LandfallUnitDatabase.GetDatabase());
			spawned.Add(obj);
		}
		return spawned.ToArray();
	}

	/// <summary>A unit summons another: the unit the mod hands back spawns on the summoner's team.</summary>
	public static GameObject Summon(UnitBlueprint summoned, UnitBlueprint parent, Team team)
	{
		UnitBlueprint unit = UMH.EditCrowUnit(summoned, summoned.Entity.GUID.ToString(), parent.Entity.GUID.ToString(), parent, LandfallUnitDatabase.GetDatabase());
		return SpawnUnit(unit, team);
	}

	/// <summary>One frame of the engine, deltaTime seconds long, for the object's spawners.</summary>
	public static void Frame(GameObject obj, float deltaTime)
	{
		Time.deltaTime = deltaTime;
		foreach (FernSpawner spawner in obj.GetComponents<FernSpawner>())
		{
			spawner.Update();
		}
	}
}
