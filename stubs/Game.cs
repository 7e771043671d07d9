// Stand-in for the game's own types (its unit database, blueprints, weapons and effects), which
// these machines lack. Plain values and components: the database finds units by GUID and a
// blueprint spawns a bare unit on a team; no physics, no battle, nothing that knows of the mod.
using System.Collections.Generic;
using UnityEngine;

namespace Landfall.TABS
{
	public class LandfallUnitDatabase
	{
		private static LandfallUnitDatabase database;
		public List<UnitBlueprint> Units = new List<UnitBlueprint>();
		public List<Faction> Factions = new List<Faction>();
		public List<GameObject> Weapons = new List<GameObject>();
		public List<GameObject> CombatMoves = new List<GameObject>();
		public List<GameObject> UnitBases = new List<GameObject>();
		public List<GameObject> Props = new List<GameObject>();
		public List<Sprite> IconsFerned = new List<Sprite>();

		/// <summary>The database in play: the one made last.</summary>
		public LandfallUnitDatabase()
		{
			database = this;
		}

		public static LandfallUnitDatabase GetDatabase()
		{
			return database;
		}

		public UnitBlueprint GetUnitByGUID(System.Guid guid)
		{
			return Units.Find(unit => unit.Entity.GUID == guid);
		}
	}

	public class DatabaseEntity
	{
		public string Name;
		public System.Guid GUID;
		public Sprite Icon;
	}

	public class Faction
	{
		public DatabaseEntity Entity = new DatabaseEntity();
		public List<UnitBlueprint> Units = new List<UnitBlueprint>();
	}

	public class UnitBlueprint : Object
	{
		public DatabaseEntity Entity = new DatabaseEntity();
		public int forceCost;
		public float health;
		public float balanceMultiplier;
		public float balanceForceMultiplier;
		public float maxSizeRandom;
		public float minSizeRandom;
		public float movementSpeedMuiltiplier;
		public float targetingPriorityMultiplier;
		public float animationMultiplier;
		public float stepMultiplier;
		public float massMultiplier;
		public GameObject RightWeapon;
		public GameObject LeftWeapon;
		public GameObject[] m_props;
		public PropItemData[] m_propData;
		public GameObject[] objectsToSpawnAsChildren;
		public UnitBlueprint[] riders;
		public bool holdinigWithTwoHands;
		public bool screamWhenAttack;
		public bool walkBackwardsWhenInRange;
		public string vocalRef;
		public string deathRef;
		public string footRef;
		public Color skinColor;

		/// <summary>A bare unit of this blueprint on the team; the caller dresses and arms it.</summary>
		public GameObject Spawn(Vector3 position, Team team)
		{
			GameObject unitObject = new GameObject(Entity.Name);
			unitObject.transform.position = position;
			Unit unit = unitObject.AddComponent<Unit>();
			unit.Entity = Entity;
			unit.Team = team;
			return unitObject;
		}
	}

	public class Unit : MonoBehaviour
	{
		public DatabaseEntity Entity;
		public Team Team;
		public UnitData data = new UnitData();
	}

	public class UnitData
	{
		public bool canFall = true;
	}

	public enum Team
	{
		Red,
		Blue
	}

	public class HoldingHandler
	{
		public enum HandType
		{
			Right,
			Left
		}
	}

	public class PropItemData
	{
	}

	/// <summary>The team of a projectile in flight, set by whoever fires it.</summary>
	public class TeamHolder : MonoBehaviour
	{
		public Team team;
	}

	public class Weapon : MonoBehaviour
	{
		public float internalCooldown;
		public float maxRange;
		public AttackEffect[] attackEffects = new AttackEffect[0];
	}

	public class MeleeWeapon : Weapon
	{
		public float curveForce;
		public AnimationCurve forceCurve;
	}

	public class RangeWeapon : Weapon
	{
		public int numberOfObjects;
		public GameObject objectToSpawn;
	}

	public class CollisionWeapon : MonoBehaviour
	{
		public float damage;
		public bool ignoreTeamMates;
	}

	public class MeleeWeaponSpawn : MonoBehaviour
	{
		public GameObject objectToSpawn;
	}

	public class MeleeWeaponStick : MonoBehaviour
	{
		public float time;
	}

	public class MeleeWeaponDissarm : MonoBehaviour
	{
	}

	public class WeaponForceAnimation : MonoBehaviour
	{
		public SpellAnimation[] animations = new SpellAnimation[0];
	}

	public class SpellAnimation
	{
		public float rigAnimationForce;
	}

	public class AttackEffect : MonoBehaviour
	{
	}

	public class RainbowColor : MonoBehaviour
	{
		public bool checkForMeshRenderers;
		public List<int> whitelist = new List<int>();
		public float glowAmount;
	}

	public class ProjectileHit : MonoBehaviour
	{
		public float force;
		public float damage;
		public ObjectToSpawn[] objectsToSpawn = new ObjectToSpawn[0];
	}

	public class ObjectToSpawn
	{
		public GameObject objectToSpawn;
	}

	public class Explosion : MonoBehaviour
	{
		public float radius;
		public float damage;
	}

	public class KillAfterSeconds : MonoBehaviour
	{
		public float seconds;
	}

	public class SinkOnDeath : MonoBehaviour
	{
	}

	public class Parry : MonoBehaviour
	{
		public float force;
	}

	public class DodgeMove : MonoBehaviour
	{
		public float forceMultiplier;
	}
}
