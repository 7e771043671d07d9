using Landfall.TABS;
using System.Collections.Generic;
using UnityEngine;

namespace Landfall.TABS
{
	/// <summary>
	/// Joins the mod's units to the game's database, and starts the mod once that database is up.
	/// </summary>
	public class UManager
	{
		/// <summary>
		/// Every unit of the database and every unit made by CreateNewUnit, by Entity.Name.
		/// </summary>
		public static Dictionary<string, UnitBlueprint> dico = new Dictionary<string, UnitBlueprint>();

		/// <summary>
		/// The mod's start, called once the game's database is up: custom units first, then the
		/// edits of every unit, so that the riders NewUnitStats looks up by name already exist.
		/// </summary>
		public static void Load()
		{
			LandfallUnitDatabase database = LandfallUnitDatabase.GetDatabase();
			foreach (UnitBlueprint unit in database.Units)
			{
				dico[unit.Entity.Name] = unit;
			}
			UMH.SetupCustomUnits();
			foreach (UnitBlueprint unit in database.Units)
			{
				UMH.NewUnitStats(unit.Entity.GUID.ToString(), unit, database.Weapons, database.CombatMoves, database.UnitBases, database.Props, database);
			}
		}

		/// <summary>
		/// Copies the unit of baseGuid under a new entity of that name and adds it to the database.
		/// </summary>
		public static void CreateNewUnit(string name, string baseGuid)
		{
			LandfallUnitDatabase database = LandfallUnitDatabase.GetDatabase();
			UnitBlueprint unit = Object.Instantiate(database.GetUnitByGUID(new System.Guid(baseGuid)));
			unit.Entity = new DatabaseEntity { Name = name, GUID = System.Guid.NewGuid() };
			database.Units.Add(unit);
			dico[name] = unit;
		}

		/// <summary>
		/// The unit wears exactly these clothes; data holds each piece's data, where given.
		/// </summary>
		public static void SetClothes(List<GameObject> clothes, List<PropItemData> data, UnitBlueprint unit)
		{
			unit.m_props = clothes.ToArray();
			unit.m_propData = data == null ? null : data.ToArray();
		}

		public static void AddUnitToFaction(UnitBlueprint unit, Sprite icon, string name, int factionIndex)
		{
			unit.Entity.Icon = icon;
			unit.Entity.Name = name;
			LandfallUnitDatabase.GetDatabase().Factions[factionIndex].Units.Add(unit);
		}

		public static void Riders(List<UnitBlueprint> riders, UnitBlueprint unit)
		{
			unit.riders = riders.ToArray();
		}
	}
}
