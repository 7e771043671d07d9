using Landfall.TABS;
using UnityEngine;

namespace Landfall.TABS
{
	/// <summary>
	/// Sits on a projectile and, once it comes to rest, spawns its objects at its place and its
	/// units on its team: after the start delay, the given number of each, cd seconds apart.
	/// </summary>
	public class FernSpawner : MonoBehaviour
	{
		/// <summary>
		/// Still, the one trigger: the time counts from when the projectile stops moving.
		/// </summary>
		public enum TriggerType
		{
			Still
		}

		public GameObject[] objectsToSpawn = new GameObject[0];
		public int o_numOfObjects;
		public float o_startDelay;
		public float o_cd;
		public TriggerType o_triggerType;
		public UnitBlueprint[] unitsToSpawn = new UnitBlueprint[0];
		public int u_numOfObjects;
		public float u_startDelay;
		public float u_cd;
		public TriggerType u_triggerType;

		private Vector3? lastPosition;
		private float stillTime;
		private int o_spawned;
		private int u_spawned;

		/// <summary>
		/// Called by the engine once a frame.
		/// </summary>
		public void Update()
		{
			Vector3 position = transform.position;
			bool still = lastPosition.HasValue && lastPosition.Value.x == position.x && lastPosition.Value.y == position.y && lastPosition.Value.z == position.z;
			lastPosition = position;
			if (!still)
			{
				return;
			}
			stillTime += Time.deltaTime;
			for (; o_spawned < o_numOfObjects && stillTime >= o_startDelay + o_spawned * o_cd; o_spawned++)
			{
				foreach (GameObject obj in objectsToSpawn)
				{
					Instantiate(obj).transform.position = position;
				}
			}
			for (; u_spawned < u_numOfObjects && stillTime >= u_startDelay + u_spawned * u_cd; u_spawned++)
			{
				foreach (UnitBlueprint unit in unitsToSpawn)
				{
					unit.Spawn(position, GetComponent<TeamHolder>().team);
				}
			}
		}
	}
}
