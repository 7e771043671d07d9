/*
 * Static per-unit hooks that change units by exact, case-sensitive name. Each method compares a
 * blueprint's Entity.Name, or a parent unit's Entity.Name, with string literals. On a match it
 * overwrites that unit's stats, equipment, clothing, voices and child objects, or edits the
 * weapon, projectile, spawned-object or clothing GameObjects handed to it. SetupCustomUnits
 * renames a faction and creates the new units through UManager, and later hooks look those units
 * up by the same names. The only state the methods share is the static tinted set used by
 * EventsAfterSpawn, plus blueprint fields that one hook writes and later spawns read.
 */
using Landfall.TABS;
using System.Collections.Generic;
using UnityEngine;

namespace Landfall.TABS
{
	/// <summary>
	/// Holds no instance state; every member is static, and the only field is the tinted set.
	/// Renaming a unit means changing every literal that tests for it across these methods, because
	/// each method matches names on its own.
	/// </summary>
	public class UMH
	{
	    /// <summary>
	    /// Creates and Edits units
	    /// </summary>
	    /// <param name="id">The Guid of the unit as a string</param>
	    /// <param name="unit">The UnitBlueprintObject</param>
	    /// <param name="weapons">The Units in the game Weapons in a list</param>
	    /// <param name="combatMoves">The Units in the game combatMoves in a list</param>
	    /// <param name="unitBases">The Units in the game unitBases in a list</param>
	    /// <param name="clothes">The Units in the game clothes in a list</param>
	    /// <param name="database">The Database</param>
		public static void NewUnitStats(string id, UnitBlueprint unit, List<GameObject> weapons, List<GameObject> combatMoves, List<GameObject> unitBases, List<GameObject> clothes, LandfallUnitDatabase database)
		{
			// Each block compares against a different literal, so at most one block runs per call,
			// and an unmatched name leaves the blueprint untouched. The numbers in weapons[],
			// clothes[] and combatMoves[] are positions in the lists the caller passes in.
			// Reordering those lists changes which asset each block gets, and an index past the
			// end throws ArgumentOutOfRangeException.
			if (unit.Entity.Name == "Rock Thrower")
			{
				unit.forceCost = 200; ///Changes how much the unit costs
				unit.balanceMultiplier = 1000f;
				// The same prefab goes into both hands, so the Rock Thrower case of EditUnitWeapon
				// edits each hand's copy.
				unit.RightWeapon = weapons[3];
				unit.LeftWeapon = weapons[3];
				unit.m_props = null; // Removes Props
				unit.holdinigWithTwoHands = false; ///Can give a unit the ability to hold a weapon with only one hand
				// A fresh list is built for each unit, so no two units share the list object
				// handed to UManager.SetClothes.
				List<GameObject> clothesList = new List<GameObject>(); //Adds To List
				clothesList.Add(clothes[13]);
				clothesList.Add(clothes[14]);
				clothesList.Add(clothes[10]);
				clothesList.Add(clothes[9]);
				UManager.SetClothes(clothesList, null, unit); //Sets his clothes
				// The attack and death voices are copied as references from an existing unit found
				// by GUID, so the new unit sounds like that unit. The lookup runs once per field.
				unit.vocalRef = database.GetUnitByGUID(new System.Guid("d3b99ef3-7a37-41f2-b67e-a4900e1bb5a4")).vocalRef; ///Sets the voice
				unit.deathRef = database.GetUnitByGUID(new System.Guid("d3b99ef3-7a37-41f2-b67e-a4900e1bb5a4")).deathRef; ///Sets the Death Voice
				UManager.AddUnitToFaction(unit, database.IconsFerned[3], unit.Entity.Name, 7); //Adds unit to a faction
			}
			if (unit.Entity.Name == "Sticky Balloon Man")
			{
				unit.forceCost = 290;
				// Sticky Balloon Man is one of the names created from the shared base GUID in
				// SetupCustomUnits, so this block only adjusts a copy that has already been made.
				unit.RightWeapon = weapons[6];
				unit.LeftWeapon = weapons[6];
				unit.m_props = null;
				unit.health = 350f;
				unit.holdinigWithTwoHands = false;
				unit.screamWhenAttack = true; 
				List<GameObject> clothesList = new List<GameObject>();
				clothesList.Add(clothes[212]);
				clothesList.Add(clothes[185]);
				clothesList.Add(clothes[187]);
				UManager.SetClothes(clothesList, null, unit);
				// This assignment replaces the whole objectsToSpawnAsChildren array rather than
				// appending, so any children the base blueprint carried are dropped.
				unit.objectsToSpawnAsChildren = new List<GameObject>() { combatMoves[31] }.ToArray(); ///Can give the unit a passive aura effect
				unit.vocalRef = database.GetUnitByGUID(new System.Guid("eb2ab05a-aad8-49bd-85a5-bb7662eb5618")).vocalRef;
				unit.deathRef = database.GetUnitByGUID(new System.Guid("eb2ab05a-aad8-49bd-85a5-bb7662eb5618")).deathRef;
				UManager.AddUnitToFaction(unit, database.IconsFerned[12], unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Axe Thrower")
			{
				unit.forceCost = 530;
				// Axe Thrower's projectile is edited in EditProjectileStats and the object it
				// spawns in EditObjectToSpawnStats, so the weapon chosen here must produce both.
				unit.RightWeapon = weapons[48];
				unit.LeftWeapon = weapons[48];
				unit.walkBackwardsWhenInRange = true;
				unit.health = 300f;
				unit.holdinigWithTwoHands = false;
				List<GameObject> clothesList = new List<GameObject>();
				clothesList.Add(clothes[180]);
				clothesList.Add(clothes[179]);
				clothesList.Add(clothes[120]);
				clothesList.Add(clothes[188]);
				clothesList.Add(clothes[117]);
				clothesList.Add(clothes[118]);
				clothesList.Add(clothes[119]);
				clothesList.Add(clothes[111]);
				clothesList.Add(clothes[112]);
				UManager.SetClothes(clothesList, null, unit);
				unit.vocalRef = database.GetUnitByGUID(new System.Guid("eb2ab05a-aad8-49bd-85a5-bb7662eb5618")).vocalRef;
				unit.deathRef = database.GetUnitByGUID(new System.Guid("eb2ab05a-aad8-49bd-85a5-bb7662eb5618")).deathRef;
				UManager.AddUnitToFaction(unit, database.IconsFerned[50], unit.Entity.Name, 4);
			}
			if (unit.Entity.Name == "Jouster")
			{
				unit.forceCost = 950;
				// Spawned size is drawn between the min and max, so a 1.2 to 1.21 range makes
				// every Jouster about 20 percent larger with almost no variation.
				unit.maxSizeRandom = 1.21f;
				unit.minSizeRandom = 1.2f;
				unit.RightWeapon = weapons[59];
				// Unlike most blocks, each hand gets a different prefab. The Jouster case of
				// EditUnitWeapon then applies the same edits to both hands.
				unit.LeftWeapon = weapons[60];
				unit.holdinigWithTwoHands = false;
				unit.walkBackwardsWhenInRange = true;
				unit.movementSpeedMuiltiplier = 1.2f;
				unit.health = 650f;
				List<GameObject> clothesList = new List<GameObject>();
				clothesList.Add(clothes[230]);
				clothesList.Add(clothes[231]);
				clothesList.Add(clothes[232]);
				clothesList.Add(clothes[233]);
				clothesList.Add(clothes[234]);
				clothesList.Add(clothes[235]);
				clothesList.Add(clothes[236]);
				clothesList.Add(clothes[237]);
				clothesList.Add(clothes[52]);
				UManager.SetClothes(clothesList, null, unit);

				// Five combat moves replace any existing children. Index 14 also appears in the
				// Clown and Jester and Scary Clown blocks, and index 35 in Sword and Shield.
				unit.objectsToSpawnAsChildren = new List<GameObject>() { combatMoves[15], combatMoves[16], combatMoves[14], combatMoves[2], combatMoves[35] }.ToArray();
				unit.vocalRef = database.GetUnitByGUID(new System.Guid("eb2ab05a-aad8-49bd-85a5-bb7662eb5618")).vocalRef;
				unit.deathRef = database.GetUnitByGUID(new System.Guid("eb2ab05a-aad8-49bd-85a5-bb7662eb5618")).deathRef;
				UManager.AddUnitToFaction(unit, database.IconsFerned[49], unit.Entity.Name, 6);
			}
			if (unit.Entity.Name == "Fencer")
			{
				unit.forceCost = 520;
				unit.walkBackwardsWhenInRange = true;
				unit.holdinigWithTwoHands = false;

				// The targeting priority is copied from another existing unit rather than set as a
				// literal, so it follows whatever that unit currently holds.
				unit.targetingPriorityMultiplier = database.GetUnitByGUID(new System.Guid("c0c16c86-6f99-440e-9279-7a4aa6c3cbd4")).targetingPriorityMultiplier;

				unit.animationMultiplier = 2.5f;
				// Only the right hand is assigned here; the left-hand weapon stays as the base
				// blueprint had it.
				unit.RightWeapon = weapons[23];

				unit.health = 350f;
				unit.movementSpeedMuiltiplier = 2.2f;
				// Here the voices are given as path strings instead of being copied from another
				// unit. Musket below uses the same two paths.
				unit.vocalRef = "Viking Attack Vocals/Headbutter";
				unit.deathRef = "Viking Death Vocals/Headbutter";
				unit.objectsToSpawnAsChildren = new List<GameObject>() { combatMoves[6], combatMoves[28], combatMoves[5] }.ToArray();
				List<GameObject> clothesList = new List<GameObject>();
				clothesList.Add(clothes[29]);
				clothesList.Add(clothes[40]);
				clothesList.Add(clothes[226]);
				clothesList.Add(clothes[184]);
				clothesList.Add(clothes[47]);
				clothesList.Add(clothes[212]);
				clothesList.Add(clothes[45]);
				UManager.SetClothes(clothesList, null, unit);

				UManager.AddUnitToFaction(unit, database.IconsFerned[22], unit.Entity.Name, 6);
			}

			if (unit.Entity.Name == "Musket")
			{
				unit.forceCost = 420;
				unit.walkBackwardsWhenInRange = true;
				// Musket is the only block besides Duelist and Witch that sets two-handed holding
				// to true.
				unit.holdinigWithTwoHands = true;
				unit.RightWeapon = weapons[14];

				unit.health = 300f;
				unit.movementSpeedMuiltiplier = 2.2f;
				unit.vocalRef = "Viking Attack Vocals/Headbutter";
				unit.deathRef = "Viking Death Vocals/Headbutter";

				List<GameObject> clothesList = new List<GameObject>();
				clothesList.Add(clothes[210]);
				clothesList.Add(clothes[166]);
				clothesList.Add(clothes[60]);
				clothesList.Add(clothes[57]);
				clothesList.Add(clothes[55]);
				clothesList.Add(clothes[56]);
				clothesList.Add(clothes[45]);
				clothesList.Add(clothes[83]);
				UManager.SetClothes(clothesList, null, unit);

				UManager.AddUnitToFaction(unit, database.IconsFerned[28], unit.Entity.Name, 6);
			}

			if (unit.Entity.Name == "Da Vinchi Tank")
			{
				// Color.black is (0, 0, 0), so the tank's skin is fully dark. EventsAfterSpawn has
				// no tint case for this name, so nothing lightens it later.
				unit.skinColor = Color.black;
				unit.RightWeapon = weapons[3];
				unit.LeftWeapon = weapons[3];
				unit.balanceMultiplier = 999999f;
				unit.balanceMultiplier = 999999f;
				unit.balanceMultiplier = 999999f;
				unit.balanceMultiplier = 999999f;
				unit.balanceMultiplier = 999999f;
				unit.balanceMultiplier = 999999f;
				unit.balanceMultiplier = 999999f;
				unit.balanceMultiplier = 999999f;
				unit.objectsToSpawnAsChildren = new List<GameObject>() { combatMoves[27] }.ToArray();
				unit.holdinigWithTwoHands = false;
				unit.walkBackwardsWhenInRange = false;
				// The cost of 2500 and health of 3500 are the largest values set anywhere in this
				// method.
				unit.forceCost = 2500;
				unit.m_props = null;
				unit.health = 3500f;
				unit.screamWhenAttack = true;
				// The size is drawn between 1.4 and 1.41, so each tank spawns about 40 percent
				// larger.
				unit.maxSizeRandom = 1.41f;
				unit.minSizeRandom = 1.4f;
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				UManager.AddUnitToFaction(unit, database.IconsFerned[3], unit.Entity.Name, 6);
			}

			if (unit.Entity.Name == "Circus Wheelbarrow")
			{
				// The rider list mixes two units fetched from UManager.dico by name with one
				// fetched by GUID. The "Acrobat" and "Scary Clown" entries must be present in dico
				// when this block runs.
				UManager.Riders(new List<UnitBlueprint>() { UManager.dico["Acrobat"], UManager.dico["Scary Clown"], database.GetUnitByGUID(new System.Guid("ca80b521-6621-49c8-bbf9-c4fb9e1e881f")) }, unit);
				unit.walkBackwardsWhenInRange = false;
				unit.forceCost = 1100;
				unit.health = 1000f;
				unit.screamWhenAttack = true;
				// The attack voice, death voice and footstep sounds all come from the unit whose
				// GUID is also this unit's base in SetupCustomUnits.
				unit.vocalRef = unit.vocalRef = database.GetUnitByGUID(new System.Guid("acf22d38-c3c6-4461-8cd4-92f80aec8bf1")).vocalRef;
				unit.deathRef = database.GetUnitByGUID(new System.Guid("acf22d38-c3c6-4461-8cd4-92f80aec8bf1")).deathRef;
				unit.footRef = database.GetUnitByGUID(new System.Guid("acf22d38-c3c6-4461-8cd4-92f80aec8bf1")).footRef;
				UManager.AddUnitToFaction(unit, database.IconsFerned[43], unit.Entity.Name, 7);
			}

			if (unit.Entity.Name == "Clown and Jester")
			{
				unit.RightWeapon = weapons[58];
				unit.LeftWeapon = weapons[58];
				// Only one rider is attached here, the same GUID-fetched unit that Circus
				// Wheelbarrow carries as its third rider.
				UManager.Riders(new List<UnitBlueprint>() { database.GetUnitByGUID(new System.Guid("ca80b521-6621-49c8-bbf9-c4fb9e1e881f")) }, unit);
				unit.objectsToSpawnAsChildren = new List<GameObject>() { combatMoves[13], combatMoves[14], combatMoves[1] }.ToArray();
				List<GameObject> clothesList = new List<GameObject>();
				// The outfit is identical to the Scary Clown block below, using the same five
				// clothes indices in the same order.
				clothesList.Add(clothes[165]);
				clothesList.Add(clothes[166]);
				clothesList.Add(clothes[167]);
				clothesList.Add(clothes[146]);
				clothesList.Add(clothes[147]);
				UManager.SetClothes(clothesList, null, unit);
				unit.holdinigWithTwoHands = false;
				unit.walkBackwardsWhenInRange = false;
				unit.forceCost = 800;
				unit.health = 200f;
				unit.screamWhenAttack = true;
				unit.vocalRef = unit.vocalRef = database.GetUnitByGUID(new System.Guid("6d89b150-3bd8-40b0-98eb-02ff66ee29a5")).vocalRef;
				unit.deathRef = database.GetUnitByGUID(new System.Guid("6d89b150-3bd8-40b0-98eb-02ff66ee29a5")).deathRef;
				UManager.AddUnitToFaction(unit, database.IconsFerned[43], unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Stake Wielder")
			{
				// The Stake Wielder case of EditUnitWeapon shrinks this weapon to 35 percent of
				// its size and reach, and scales its damage by 0.63.
				unit.RightWeapon = weapons[47];
				unit.LeftWeapon = weapons[47];
				unit.balanceMultiplier = 9999f;
				unit.objectsToSpawnAsChildren = new List<GameObject>() { combatMoves[13] }.ToArray();
				List<GameObject> clothesList = new List<GameObject>();
				clothesList.Add(clothes[177]);
				clothesList.Add(clothes[187]);
				clothesList.Add(clothes[194]);
				UManager.SetClothes(clothesList, null, unit);
				unit.holdinigWithTwoHands = false;
				unit.walkBackwardsWhenInRange = false;
				unit.forceCost = 450;
				unit.health = 250f;
				unit.screamWhenAttack = true;
				// Attack and death sounds come from two different units here.
				unit.vocalRef = unit.vocalRef = database.GetUnitByGUID(new System.Guid("ca80b521-6621-49c8-bbf9-c4fb9e1e881f")).vocalRef;
				unit.deathRef = database.GetUnitByGUID(new System.Guid("d3687fe4-7593-478d-9921-fe455b708459")).deathRef;
				UManager.AddUnitToFaction(unit, database.IconsFerned[49], unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Acrobat")
			{
				// Acrobat takes no weapon assignment, so it keeps whatever hands the base
				// blueprint gives it.
				unit.objectsToSpawnAsChildren = new List<GameObject>() { combatMoves[13], combatMoves[15], combatMoves[16] }.ToArray();
				List<GameObject> clothesList = new List<GameObject>();

				clothesList.Add(clothes[166]);
				clothesList.Add(clothes[167]);
				clothesList.Add(clothes[190]);
				UManager.SetClothes(clothesList, null, unit);
				unit.holdinigWithTwoHands = false;
				unit.walkBackwardsWhenInRange = false;
				unit.forceCost = 350;
				// At 80, this is the lowest health set in the method.
				unit.health = 80f;
				unit.screamWhenAttack = true;
				unit.vocalRef = unit.vocalRef = database.GetUnitByGUID(new System.Guid("d3687fe4-7593-478d-9921-fe455b708459")).vocalRef;
				unit.deathRef = database.GetUnitByGUID(new System.Guid("d3687fe4-7593-478d-9921-fe455b708459")).deathRef;
				UManager.AddUnitToFaction(unit, database.IconsFerned[46], unit.Entity.Name, 7);
			}

			if (unit.Entity.Name == "Scary Clown")
			{
				unit.RightWeapon = weapons[58];
				unit.LeftWeapon = weapons[58];
				unit.objectsToSpawnAsChildren = new List<GameObject>() { combatMoves[13], combatMoves[14], combatMoves[1] }.ToArray();
				List<GameObject> clothesList = new List<GameObject>();
				clothesList.Add(clothes[165]);
				clothesList.Add(clothes[166]);
				clothesList.Add(clothes[167]);
				clothesList.Add(clothes[146]);
				clothesList.Add(clothes[147]);
				UManager.SetClothes(clothesList, null, unit);
				unit.holdinigWithTwoHands = false;
				unit.walkBackwardsWhenInRange = false;
				unit.forceCost = 500;
				unit.health = 200f;
				unit.screamWhenAttack = true;
				unit.vocalRef = unit.vocalRef = database.GetUnitByGUID(new System.Guid("6d89b150-3bd8-40b0-98eb-02ff66ee29a5")).vocalRef;
				unit.deathRef = database.GetUnitByGUID(new System.Guid("6d89b150-3bd8-40b0-98eb-02ff66ee29a5")).deathRef;
				UManager.AddUnitToFaction(unit, database.IconsFerned[43], unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "test subject number 5")
			{
				// The Stick Fighter block below repeats these clothes, cost, health and balance
				// values. Only the weapon index and the child combat move differ.
				unit.RightWeapon = weapons[6];
				unit.objectsToSpawnAsChildren = new List<GameObject>() { combatMoves[8] }.ToArray();
				List<GameObject> clothesList = new List<GameObject>();
				clothesList.Add(clothes[212]);
				clothesList.Add(clothes[166]);
				clothesList.Add(clothes[216]);
				clothesList.Add(clothes[217]);
				UManager.SetClothes(clothesList, null, unit);
				unit.holdinigWithTwoHands = false;
				unit.walkBackwardsWhenInRange = false;
				unit.forceCost = 250;
				unit.health = 150f;
				unit.balanceMultiplier = 9999f;
				unit.screamWhenAttack = true;
				unit.vocalRef = unit.vocalRef = database.GetUnitByGUID(new System.Guid("7e72dc06-d29b-4420-82b1-9e022eab45aa")).vocalRef;
				unit.deathRef = database.GetUnitByGUID(new System.Guid("7e72dc06-d29b-4420-82b1-9e022eab45aa")).deathRef;
				UManager.AddUnitToFaction(unit, database.IconsFerned[13], unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Stick Fighter")
			{
				unit.RightWeapon = weapons[8];
				unit.objectsToSpawnAsChildren = new List<GameObject>() { combatMoves[13] }.ToArray();
				List<GameObject> clothesList = new List<GameObject>();
				clothesList.Add(clothes[212]);
				clothesList.Add(clothes[166]);
				clothesList.Add(clothes[216]);
				clothesList.Add(clothes[217]);
				UManager.SetClothes(clothesList, null, unit);
				unit.holdinigWithTwoHands = false;
				unit.walkBackwardsWhenInRange = false;
				unit.forceCost = 250;
				unit.health = 150f;
				unit.balanceMultiplier = 9999f;
				unit.screamWhenAttack = true;
				unit.vocalRef = unit.vocalRef = database.GetUnitByGUID(new System.Guid("7e72dc06-d29b-4420-82b1-9e022eab45aa")).vocalRef;
				unit.deathRef = database.GetUnitByGUID(new System.Guid("7e72dc06-d29b-4420-82b1-9e022eab45aa")).deathRef;
				UManager.AddUnitToFaction(unit, database.IconsFerned[13], unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Sword and Shield")
			{
				// Different prefabs go into the right and left hands, and index 58 is the same
				// prefab the clown blocks hold in both hands.
				unit.RightWeapon = weapons[58];
				unit.LeftWeapon = weapons[57];
				unit.objectsToSpawnAsChildren = new List<GameObject>() { combatMoves[35] }.ToArray();
				List<GameObject> clothesList = new List<GameObject>();
				clothesList.Add(clothes[214]);
				clothesList.Add(clothes[215]);
				clothesList.Add(clothes[216]);
				clothesList.Add(clothes[217]);
				UManager.SetClothes(clothesList, null, unit);
				unit.holdinigWithTwoHands = false;
				unit.walkBackwardsWhenInRange = false;
				unit.forceCost = 250;
				unit.health = 150f;
				unit.screamWhenAttack = true;
				unit.vocalRef = unit.vocalRef = database.GetUnitByGUID(new System.Guid("7e72dc06-d29b-4420-82b1-9e022eab45aa")).vocalRef;
				unit.deathRef = database.GetUnitByGUID(new System.Guid("7e72dc06-d29b-4420-82b1-9e022eab45aa")).deathRef;
				UManager.AddUnitToFaction(unit, database.IconsFerned[49], unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Duelist")
			{
				unit.forceCost = 500;
				// The Duelist's weapon is reworked in EditUnitWeapon, and its parry and dodge
				// forces are reduced in EditUnitCombatMove.
				unit.RightWeapon = weapons[0];
				unit.m_props = null;
				unit.health = 400f;
				unit.balanceMultiplier = 1000f;
				unit.holdinigWithTwoHands = true;
				unit.vocalRef = database.GetUnitByGUID(new System.Guid("f27c9404-4d2e-4c30-94c9-c0c8fcd0f92e")).vocalRef;
				unit.deathRef = database.GetUnitByGUID(new System.Guid("f27c9404-4d2e-4c30-94c9-c0c8fcd0f92e")).deathRef;
				List<GameObject> clothesList = new List<GameObject>();
				clothesList.Add(clothes[95]);
				clothesList.Add(clothes[59]);
				clothesList.Add(clothes[62]);
				clothesList.Add(clothes[81]);
				UManager.SetClothes(clothesList, null, unit);
				unit.objectsToSpawnAsChildren = new List<GameObject>() { combatMoves[5], combatMoves[28] }.ToArray();
				UManager.AddUnitToFaction(unit, database.IconsFerned[0], unit.Entity.Name, 7);
			}
			// No weapon is set for the Witch. EditProjectileObjectTypeToObject returns 14 for this
			// name, and EditProjectileStats turns the Witch's projectile into a spawner of Zombie
			// Slave units.
			if (unit.Entity.Name == "Witch")
			{
				unit.screamWhenAttack = true;
				unit.forceCost = 1200;
				unit.holdinigWithTwoHands = true;
				List<GameObject> clothesList = new List<GameObject>();
				clothesList.Add(clothes[13]);
				clothesList.Add(clothes[12]);
				clothesList.Add(clothes[18]);
				UManager.SetClothes(clothesList, null, unit);
				unit.vocalRef = database.GetUnitByGUID(new System.Guid("611c3096-69e7-47f0-92af-6c0c08e64cb2")).vocalRef;
				unit.deathRef = database.GetUnitByGUID(new System.Guid("611c3096-69e7-47f0-92af-6c0c08e64cb2")).deathRef;
				UManager.AddUnitToFaction(unit, database.IconsFerned[4], unit.Entity.Name, 7);
			}
			// No cost or faction is set for the Zombie Slave, so this block adds it to no faction.
			// It is reached as a unit spawned by Witch projectiles through UManager.dico["Zombie
			// Slave"].
			if (unit.Entity.Name == "Zombie Slave")
			{
				// A step multiplier of 0.3 shortens the Zombie Slave's stride compared with the
				// default of 1.
				unit.stepMultiplier = 0.3f;
				unit.m_props = null;
				unit.objectsToSpawnAsChildren = new List<GameObject>() { combatMoves[10] }.
				ToArray();
				unit.vocalRef = database.GetUnitByGUID(new System.Guid("6d89b150-3bd8-40b0-98eb-02ff66ee29a5")).vocalRef;
				unit.deathRef = database.GetUnitByGUID(new System.Guid("6d89b150-3bd8-40b0-98eb-02ff66ee29a5")).deathRef;
				unit.footRef = database.GetUnitByGUID(new System.Guid("6d89b150-3bd8-40b0-98eb-02ff66ee29a5")).footRef;
			}
			if (unit.Entity.Name == "Possessed Body")
			{
				// The Possessed Body gets no weapon here. EventsAfterSpawn writes a random weapon
				// onto this blueprint each time one spawns.
				unit.forceCost = 70;
				unit.movementSpeedMuiltiplier = 3f;
				unit.m_props = null;
				unit.objectsToSpawnAsChildren = new List<GameObject>() { combatMoves[10] }.
				ToArray();
				unit.footRef = database.GetUnitByGUID(new System.Guid("6d89b150-3bd8-40b0-98eb-02ff66ee29a5")).footRef;
				UManager.AddUnitToFaction(unit, database.IconsFerned[28], unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Slapper")
			{
				unit.forceCost = 1000;
				unit.health = 1000f;
				// The Slapper is heavier (massMultiplier 2), pushes harder for balance
				// (balanceForceMultiplier 2) and is about 30 percent larger, drawn between 1.3 and
				// 1.31.
				unit.balanceForceMultiplier = 2f;
				unit.balanceMultiplier = 1000f;
				unit.movementSpeedMuiltiplier = 1.5f;
				unit.massMultiplier = 2f;
				unit.maxSizeRandom = 1.31f;
				unit.minSizeRandom = 1.3f;
				unit.RightWeapon = weapons[26];
				unit.LeftWeapon = weapons[26];
				List<GameObject> clothesList = new List<GameObject>();
				clothesList.Add(clothes[91]);
				clothesList.Add(clothes[6]);
				clothesList.Add(clothes[129]);
				clothesList.Add(clothes[130]);
				UManager.SetClothes(clothesList, null, unit);
				unit.vocalRef = database.GetUnitByGUID(new System.Guid("ac0741db-5734-4f60-aa61-59b4fbcca547")).vocalRef;
				unit.deathRef = database.GetUnitByGUID(new System.Guid("ac0741db-5734-4f60-aa61-59b4fbcca547")).deathRef;
				// The footsteps come from a different unit than the voices set just above.
				unit.footRef = database.GetUnitByGUID(new System.Guid("6d89b150-3bd8-40b0-98eb-02ff66ee29a5")).footRef;
				UManager.AddUnitToFaction(unit, database.IconsFerned[46], unit.Entity.Name, 7);
			}
		}

	    /// <summary>
	    /// Adds @New Unit base to Database
	    /// </summary>
		public static void SetupCustomUnits()
		{
            // Factions[7] is the eighth entry of the database's faction list, and only its entity
            // name is changed here.
            LandfallUnitDatabase.GetDatabase().Factions[7].Entity.Name = "my nightmares";
            // Seven of the eight units are created from the same base GUID. Each name must match a
            // literal in NewUnitStats exactly, or the copy keeps the base unit's stats.
            UManager.CreateNewUnit("Scary Clown", "e255e083-7421-4353-9fbd-48435bf6e396");
            UManager.CreateNewUnit("Clown and Jester", "e255e083-7421-4353-9fbd-48435bf6e396");
            UManager.CreateNewUnit("Acrobat", "e255e083-7421-4353-9fbd-48435bf6e396");
            UManager.CreateNewUnit("Sticky Balloon Man", "e255e083-7421-4353-9fbd-48435bf6e396");
            UManager.CreateNewUnit("Stick Fighter", "e255e083-7421-4353-9fbd-48435bf6e396");
            UManager.CreateNewUnit("Stake Wielder", "e255e083-7421-4353-9fbd-48435bf6e396");
            UManager.CreateNewUnit("test subject number 5", "e255e083-7421-4353-9fbd-48435bf6e396");
            // The Circus Wheelbarrow uses a different base, and that GUID is the same one its
            // NewUnitStats block copies voices and footsteps from.
            UManager.CreateNewUnit("Circus Wheelbarrow", "acf22d38-c3c6-4461-8cd4-92f80aec8bf1");

		}

	    /// <summary>
	    /// Edits CombatMoves/Passives
	    /// </summary>
	    /// <param name="id">The Guid of the unit as a string</param>
	    /// <param name="move">The GameObject the Component is on</param>
	    /// <param name="unit">The UnitBlueprint</param>
	    /// <param name="unitObject">The Unit Gameobject</param>
	    /// <param name="database">The Database</param>
		public static void EditUnitCombatMove(string id, GameObject move, UnitBlueprint unit, GameObject unitObject, LandfallUnitDatabase database)
		{
			// Only the Duelist is handled here, and any other unit's moves pass through unchanged.
			if (unit.Entity.Name == "Duelist")
			{
				// Unity objects convert to false when null, so a move without a Parry in itself or
				// its children is skipped instead of throwing.
				if (move.GetComponentInChildren<Parry>())
				{
					// The multiply works on the current value, so each call on the same object
					// halves it again: a force of 100 becomes 50 on the first call and 25 on the
					// second.
					move.GetComponentInChildren<Parry>().force *= 0.5f;
				}
				if (move.GetComponentInChildren<DodgeMove>())
				{
					// A forceMultiplier of 1 becomes 0.3, and like the parry force it compounds if
					// the same move is edited again.
					move.GetComponentInChildren<DodgeMove>().forceMultiplier *= 0.3f;
				}
			}
		}

	    /// <summary>
	    /// Edits crow units
	    /// </summary>
	    /// <param name="unit">The UnitBlueprint like the one in @NewUnitStats</param>
	    /// <param name="id">The Guid of the unit as a string</param>
	    /// <param name="parentId">The Guid of the unit if there is one as a string</param>
	    /// <param name="parentUnit">The UnitBlueprint of @parentId If there is one</param>
	    /// <param name="database">The Database</param>
	    /// <returns> a Unit</returns>
		public static UnitBlueprint EditCrowUnit(UnitBlueprint unit, string id, string parentId, UnitBlueprint parentUnit, LandfallUnitDatabase database)
		{
			// The blueprint comes back unchanged for every input, so crow units keep their stats.
			return unit;
		}

	    /// <summary>
	    /// Gives the unit a projectile spawns
	    /// </summary>
	    /// <param name="obj">The projectile object</param>
	    /// <param name="parentId">The Guid of the unit if there is one as a string</param>
	    /// <param name="parentUnit">The UnitBlueprint of @parentId If there is one</param>
	    /// <param name="database">The Database</param>
	    /// <returns> a Unit, or null for none</returns>
		public static UnitBlueprint EditProjectileObjectType(GameObject obj, string parentId, UnitBlueprint parentUnit, LandfallUnitDatabase database)
		{
            // The method returns null for every input, which the summary defines as no unit.
            return null;
        }

	    /// <summary>
	    /// Makes projectiles under the weapon use the type set on the unit
	    /// </summary>
	    /// <param name="obj">The projectile object</param>
	    /// <param name="parentId">The Guid of the unit if there is one as a string</param>
	    /// <param name="parentUnit">The UnitBlueprint of @parentId If there is one</param>
	    /// <param name="database">The Database</param>
	    /// <returns> the type index, or -1 for none</returns>
		public static int EditProjectileObjectTypeToObject(GameObject obj, string parentId, UnitBlueprint parentUnit, LandfallUnitDatabase database)
		{
			// parentUnit is dereferenced directly, so callers must pass a non-null blueprint. The
			// Witch gets 14, the Da Vinchi Tank 18, and every other name gets -1, which the
			// summary defines as none.
			if (parentUnit.Entity.Name == "Witch")
			{
				return 14;
			}
			if (parentUnit.Entity.Name == "Da Vinchi Tank")
			{
				return 18;
			}
			return -1;
		}

	    /// <summary>
	    /// Edits Weapons
	    /// </summary>
	    /// <param name="id">The Guid of the unit as a string</param>
	    /// <param name="weapon">The Units weapon</param>
	    /// <param name="unit">The UnitBlueprint</param>
	    /// <param name="handType">Which hand the weapon is on</param>
	    /// <param name="database">The Database</param>
		public static void EditUnitWeapon(string id, GameObject weapon, UnitBlueprint unit, HoldingHandler.HandType handType, LandfallUnitDatabase database)
		{
			// These edits act on the instantiated weapon the caller passes in; the prefab lists
			// used in NewUnitStats are not touched.
			if (unit.Entity.Name == "Slapper")
			{
				// A MeleeWeaponSpawn is added to the object holding the CollisionWeapon, and it
				// takes its objectToSpawn from database.Weapons[53]. EditObjectToSpawnStats has a
				// Slapper case that expects an Explosion on spawned objects.
				weapon.transform.GetComponentInChildren<CollisionWeapon>().gameObject.AddComponent<MeleeWeaponSpawn>().objectToSpawn =
					database.Weapons[53].GetComponentInChildren<MeleeWeaponSpawn>().objectToSpawn;
				weapon.GetComponentInChildren<MeleeWeaponStick>().time = 0.5f;
				// curveForce grows by 30 percent, so a value of 10 becomes 13.
				weapon.GetComponentInChildren<MeleeWeapon>().curveForce *= 1.3f;
			}
			if (unit.Entity.Name == "Rock Thrower")
			{
				// The weapon is shrunk to one third and its cooldown is divided by six, so a 3 s
				// cooldown becomes 0.5 s. The range of a 10-unit throw becomes 13.5.
				// EditProjectileStats shrinks the projectile by the same third.
				weapon.transform.localScale /= 3f;
				weapon.GetComponent<Weapon>().internalCooldown /= 6f;
				weapon.GetComponent<Weapon>().maxRange *= 1.35f;
				// Every animation in the WeaponForceAnimation has its rig force cut to one third,
				// to match the smaller weapon.
				foreach (SpellAnimation animation in weapon.GetComponentInChildren<WeaponForceAnimation>().animations)
				{
					animation.rigAnimationForce /= 3f;
				}
			}
			if (unit.Entity.Name == "Stake Wielder")
			{
				// Size and reach both drop to 35 percent, and damage is multiplied by 0.63, so 100
				// damage becomes 63.
				weapon.transform.localScale *= 0.35f;
				weapon.GetComponent<Weapon>().maxRange *= 0.35f;
				weapon.GetComponentInChildren<CollisionWeapon>().damage *= 0.63f;
			}
			// The name "Harming Potionthrower" is not among the names NewUnitStats configures.
			// This block and its projectile case in EditProjectileStats only act if a unit with
			// that exact name reaches them.
			if (unit.Entity.Name == "Harming Potionthrower")
			{
				weapon.transform.localScale *= 0.6f;
				// Dividing the cooldown by seven turns a 3.5 s cooldown into 0.5 s.
				weapon.GetComponent<Weapon>().internalCooldown /= 7f;
				weapon.GetComponent<Weapon>().maxRange *= 1.5f;
			}
			if (unit.Entity.Name == "Fencer")
			{
				// The scale is set to absolute values rather than multiplied, so the result does
				// not depend on the prefab's own scale.
				weapon.transform.localScale = new Vector3(0.9f, 1f, 0.7f);
				weapon.GetComponent<Weapon>().maxRange *= 1f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.6f;
				MeshRenderer[] meshRenderers = weapon.GetComponentsInChildren<MeshRenderer>();
				foreach (MeshRenderer meshRenderer in meshRenderers)
				{
					// In Unity, reading materials gives this renderer its own material instances,
					// so the colour changes below affect only this weapon and not the shared
					// assets.
					var mats = meshRenderer.materials;
					Color[] colors = new Color[] { new Color(0.337f, 0.427f, 0.439f), new Color(0.337f, 0.427f, 0.439f), new Color(0.337f, 0.427f, 0.439f) };
					for (int i = 0; i < mats.Length; i++)
					{
						// Every material is given the same slate colour, (0.337, 0.427, 0.439) in
						// 0 to 1 RGB.
						mats[i].color = colors[i];
					}
				}
				// The disarm component goes on the object that holds the CollisionWeapon.
				weapon.GetComponentInChildren<CollisionWeapon>().gameObject.AddComponent<MeleeWeaponDissarm>();
				weapon.GetComponent<MeleeWeaponDissarm>().enabled = true;
				// The chained GetComponent calls all look on the weapon's root object, and its
				// CollisionWeapon damage is multiplied by 3.6, so 50 becomes 180.
				weapon.GetComponent<Weapon>().GetComponent<MeleeWeapon>().GetComponent<CollisionWeapon>().damage *= 3.6f;
			}
			if (unit.Entity.Name == "Jouster")
			{
				weapon.GetComponent<Weapon>().internalCooldown = 0.4f;
				// The force curve is taken from database.Weapons[23], then curveForce is divided
				// by 1.5, so 30 becomes 20. Reach grows by 55 percent.
				weapon.GetComponent<MeleeWeapon>().forceCurve = database.Weapons[23].GetComponent<Weapon>().GetComponent<MeleeWeapon>().forceCurve;
				weapon.GetComponent<MeleeWeapon>().curveForce /= 1.5f;
				weapon.GetComponent<Weapon>().maxRange *= 1.55f;
			}
			if (unit.Entity.Name == "Musket")
			{
				weapon.transform.localScale *= 0.7f;
				weapon.GetComponent<Weapon>().maxRange *= 3f;
				// The 5 s cooldown is written through the RangeWeapon component on the weapon
				// root.
				weapon.GetComponent<Weapon>().GetComponent<RangeWeapon>().internalCooldown = 5f;
			}
			if (unit.Entity.Name == "Da Vinchi Tank")
			{
				weapon.transform.localScale *= 1.2f;
				weapon.transform.localScale = new Vector3(0.4f, 0.43f, 0.34f);
				// attackEffects is filled with every AttackEffect on the weapon root, and the
				// array is empty if there are none.
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
				weapon.GetComponent<Weapon>().maxRange *= 4f;
				// numberOfObjects is set to 1, so each shot fires a single object.
				weapon.GetComponent<Weapon>().GetComponent<RangeWeapon>().numberOfObjects = 1;
				// As in the Rock Thrower case, every animation's rig force is divided by three.
				foreach (SpellAnimation animation in weapon.GetComponentInChildren<WeaponForceAnimation>().animations)
				{
					animation.rigAnimationForce /= 3f;
				}
				weapon.GetComponent<Weapon>().internalCooldown = 0.4f;
			}
			if (unit.Entity.Name == "Duelist")
			{
				// The Duelist's weapon gets the same disarm component as the Fencer's, placed on
				// the object that holds the CollisionWeapon.
				weapon.GetComponentInChildren<CollisionWeapon>().gameObject.AddComponent<MeleeWeaponDissarm>();
				// Damage is set to an absolute 50 whatever the prefab's value, and range is cut to
				// 70 percent.
				weapon.GetComponentInChildren<CollisionWeapon>().damage = 50f;
				// The force curve is borrowed from database.Weapons[6], then curveForce is divided
				// by 1.5.
				weapon.GetComponent<MeleeWeapon>().forceCurve = database.Weapons[6].GetComponent<Weapon>().GetComponent<MeleeWeapon>().forceCurve;
				weapon.GetComponent<MeleeWeapon>().curveForce /= 1.5f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.5f;
				weapon.GetComponent<Weapon>().maxRange *= 0.7f;
			}
			// The name comparison is exact, so this block and the "Da Vinchi Tank" block never run
			// for the same unit.
			if (unit.Entity.Name == "Da Vinci")
			{
				weapon.GetComponent<MeleeWeapon>().curveForce /= 1.5f;
				weapon.GetComponentInChildren<CollisionWeapon>().damage = 650f;
				weapon.GetComponent<Weapon>().maxRange *= 1f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.7f;
			}
			if(unit.Entity.Name == "Witch")
			{
				// The range grows fivefold, so 10 becomes 50, while the model is halved in size.
				weapon.GetComponent<Weapon>().maxRange *= 5f;
				weapon.transform.localScale /= 2f;
				// A RainbowColor is added to the weapon root with mesh-renderer checking on. Entry
				// 0 is added to its whitelist and its glow is set to 1.5.
				weapon.AddComponent<RainbowColor>().checkForMeshRenderers = true;
				weapon.GetComponent<RainbowColor>().whitelist.Add(0);
				weapon.GetComponent<RainbowColor>().glowAmount = 1.5f;
			}
		}

	    /// <summary>
	    /// edits projectiles and spell Effects by adding other spells to them
	    /// </summary>
	    /// <param name="projectile">The projectile</param>
	    /// <param name="parentUnit">The UnitBlueprint</param>
	    /// <param name="database">The Database</param>
		public static void EditProjectileStats(GameObject projectile, UnitBlueprint parentUnit, LandfallUnitDatabase database)
		{
			// As with the other name checks, parentUnit must not be null. At most one block runs,
			// because each compares against a different literal.
			if (parentUnit.Entity.Name == "Rock Thrower")
			{
				projectile.transform.localScale /= 3f;
				// Damage is divided by three to match the scale, so 90 becomes 30. The
				// ignoreTeamMates flag on the same CollisionWeapon lets the unit hit enemies only.
				projectile.GetComponentInChildren<CollisionWeapon>().damage /= 3f;
				projectile.GetComponentInChildren<CollisionWeapon>().ignoreTeamMates = true;
			}
			if (parentUnit.Entity.Name == "Harming Potionthrower")
			{
				projectile.transform.localScale *= 0.6f;
				projectile.GetComponentInChildren<ProjectileHit>().force = 0f;
				projectile.GetComponentInChildren<ProjectileHit>().damage = 70f;
				// GetComponent returns the FernSpawner already on the projectile root. Unlike the
				// Witch case, which adds one, this line needs the prefab to carry a FernSpawner,
				// or the writes below throw NullReferenceException.
				FernSpawner fernSpawner = projectile.GetComponent<FernSpawner> ();
				// The spawned object is the first spawn entry of the ProjectileHit on
				// database.Weapons[35]'s projectile. The Witch case below uses the same one.
				fernSpawner.objectsToSpawn = new List<GameObject>() { database.Weapons[35].GetComponent<RangeWeapon>().objectToSpawn.GetComponentInChildren<ProjectileHit>().objectsToSpawn[0].objectToSpawn }.ToArray();
				projectile.GetComponent<FernSpawner>().o_numOfObjects = 1;
				projectile.GetComponent<FernSpawner>().o_startDelay = 0f;
				projectile.GetComponent<FernSpawner>().o_cd = 0f;
				// One object is spawned with no start delay and no cooldown, using trigger type
				// Still.
				projectile.GetComponent<FernSpawner>().o_triggerType = FernSpawner.TriggerType.Still;
			}
			if (parentUnit.Entity.Name == "Musket")
			{
				projectile.transform.localScale *= 0.5f;
				projectile.GetComponentInChildren<ProjectileHit>().force = 10f;
				// Damage and force are set to absolute values of 1000 and 10, and the projectile
				// is halved in size.
				projectile.GetComponentInChildren<ProjectileHit>().damage = 1000f;
			}
			if (parentUnit.Entity.Name == "Axe Thrower")
			{
				projectile.GetComponentInChildren<ProjectileHit>().force = 7f;
				projectile.GetComponentInChildren<ProjectileHit>().damage = 600f;
				// This copies the array reference, not its elements, so the Axe Thrower's
				// projectile and database.Weapons[9]'s projectile share one objectsToSpawn array.
				// Changing an element through either one changes both.
				projectile.GetComponentInChildren<ProjectileHit>().objectsToSpawn = database.Weapons[9].GetComponent<RangeWeapon>().objectToSpawn.GetComponentInChildren<ProjectileHit>().objectsToSpawn;
			}
			if (parentUnit.Entity.Name == "Da Vinchi Tank")
			{
				projectile.transform.localScale *= 0.6f;
				// Damage is tripled, so 40 becomes 120, while the projectile shrinks to 60
				// percent. Teammates are ignored as in the Rock Thrower case.
				projectile.GetComponentInChildren<CollisionWeapon>().damage *= 3f;
				projectile.GetComponentInChildren<CollisionWeapon>().ignoreTeamMates = true;
			}

			if(parentUnit.Entity.Name == "Witch")
            {
				// Only the renderers are disabled, so the projectile still exists and its
				// components keep working while it is invisible.
				foreach (MeshRenderer meshRenderer in projectile.GetComponentsInChildren<MeshRenderer>())
				{
					meshRenderer.enabled = false;
				}
				FernSpawner fernSpawner = projectile.AddComponent<FernSpawner>();
				// The unit to spawn is read from UManager.dico, which needs a "Zombie Slave" entry
				// by the time a Witch projectile is edited. NewUnitStats and EventsAfterSpawn set
				// up that unit's look and lifetime.
				fernSpawner.unitsToSpawn = new List<UnitBlueprint>() { UManager.dico["Zombie Slave"] }.ToArray();
				// Three units are spawned after a 0.1 s start delay with no cooldown, using
				// trigger type Still. The o_ settings below separately spawn one object.
				projectile.GetComponent<FernSpawner>().u_numOfObjects = 3;
				projectile.GetComponent<FernSpawner>().u_startDelay = 0.1f;
				projectile.GetComponent<FernSpawner>().u_cd = 0f;
				projectile.GetComponent<FernSpawner>().u_triggerType = FernSpawner.TriggerType.Still;
				fernSpawner.objectsToSpawn = new List<GameObject>() { database.Weapons[35].GetComponent<RangeWeapon>().objectToSpawn.GetComponentInChildren<ProjectileHit>().objectsToSpawn[0].objectToSpawn }.ToArray();
				projectile.GetComponent<FernSpawner>().o_numOfObjects = 1;
				projectile.GetComponent<FernSpawner>().o_startDelay = 0f;
				projectile.GetComponent<FernSpawner>().o_cd = 0f;
				projectile.GetComponent<FernSpawner>().o_triggerType = FernSpawner.TriggerType.Still;
			}

		}

		/// <summary>
		/// The blueprints whose skin EventsAfterSpawn has tinted, so that each is tinted once.
		/// </summary>
		private static HashSet<UnitBlueprint> tinted = new HashSet<UnitBlueprint>();

	    /// <summary>
	    /// Called After unit is spawned into game
	    /// </summary>
	    /// <param name="unitObject">The Spawned unit object</param>
	    /// <param name="unit">The UnitBlueprint</param>
	    /// <param name="id">The Guid of the unit</param>
	    /// <param name="team">The Units Team</param>
		public static void EventsAfterSpawn(GameObject unitObject, UnitBlueprint unit, string id, Team team)
		{
			// These edits run for each spawned instance. Only the tint, guarded by the tinted set,
			// is limited to the first spawn of each blueprint.
			if (unit.Entity.Name == "Zombie Slave")
			{
				// This changes the skin colour on the shared blueprint, not the spawned unit, so it
				// is darkened 30% towards black once, by the first spawn.
				if (tinted.Add(unit))
				{
					// Lerping 30 percent toward black turns a white skin (1, 1, 1) into (0.7, 0.7,
					// 0.7).
					unit.skinColor = Color.Lerp(unit.skinColor, Color.black, 0.3f);
				}
				// The lifetime and sinking components go on this spawned object only, so each
				// Zombie Slave gets its own 25-second timer.
				unitObject.AddComponent<KillAfterSeconds>().seconds = 25f;
				unitObject.AddComponent<SinkOnDeath>();
			}
			if (unit.Entity.Name == "Witch")
			{
				// This also changes the shared blueprint, moving the colour halfway to grey once.
				if (tinted.Add(unit))
				{
					// Color.gray is (0.5, 0.5, 0.5), so going halfway from white (1, 1, 1) gives
					// (0.75, 0.75, 0.75).
					unit.skinColor = Color.Lerp(unit.skinColor, Color.gray, 0.5f);
				}
			}
			if (unit.Entity.Name == "Da Vinchi Tank")
			{
				// The spawned object must carry a Unit component, or GetComponent returns null and
				// reading data throws. The same applies to the three cases below.
				unitObject.GetComponent<Unit>().data.canFall = false;
			}
			if (unit.Entity.Name == "Da Vinci")
			{
				unitObject.GetComponent<Unit>().data.canFall = false;
			}
			if (unit.Entity.Name == "Jouster")
			{
				unitObject.GetComponent<Unit>().data.canFall = false;
			}
			if (unit.Entity.Name == "Fencer")
			{
				unitObject.GetComponent<Unit>().data.canFall = false;
			}
			if (unit.Entity.Name == "Possessed Body")
			{
				// The Possessed Body shares the tinted set with the Witch and Zombie Slave.
				// Because the set is keyed by blueprint, each of the three is still tinted once.
				if (tinted.Add(unit))
				{
					unit.skinColor = Color.Lerp(unit.skinColor, Color.gray, 0.5f);
				}
				unitObject.GetComponent<Unit>().data.canFall = false;
				// These are indices into database.Weapons, not into the weapons list NewUnitStats
				// receives.
				List<int> spawnables = new List<int> { 17, 23, 0, 29, 31, 6 };
				// Random.Range with int bounds excludes the maximum, so it picks 0 to 5 and every
				// entry can be chosen. The weapon is written onto the shared blueprint, not onto
				// unitObject.
				unit.RightWeapon = LandfallUnitDatabase.GetDatabase().Weapons[spawnables[Random.Range(0, spawnables.Count)]];
				unit.holdinigWithTwoHands = false;
			}
		}

	    /// <summary>
	    /// Edits a spells Stats spawned by animation (works for Spawn Walls as well)
	    /// </summary>
	    /// <param name="obj">The Object that is to be edited</param>
	    /// <param name="parentUnit">The UnitBlueprint</param>
	    /// <param name="database">The Database</param>
		public static void EditObjectToSpawnStats(GameObject obj, UnitBlueprint parentUnit, LandfallUnitDatabase database)
		{
			// Each case reads an Explosion from the object's root, so a spawned object without one
			// throws NullReferenceException.
			if (parentUnit.Entity.Name == "Slapper")
			{
				obj.GetComponent<Explosion>().radius *= 2f;
				// The radius doubles and damage drops to one sixth, so 60 damage becomes 10.
				// Multiplying the scale by 0 collapses the transform to zero size, while the
				// radius and damage stay on the component.
				obj.GetComponent<Explosion>().damage /= 6f;
				obj.transform.localScale *= 0f;
			}
			if (parentUnit.Entity.Name == "Axe Thrower")
			{
				// The radius is halved and damage set to an absolute 90, while the object is
				// scaled to 40 percent.
				obj.GetComponent<Explosion>().radius *= 0.5f;
				obj.GetComponent<Explosion>().damage = 90f;
				obj.transform.localScale *= 0.4f;
			}
		}

		/// <summary>
		/// Unlike the other hooks, the name is read from the spawned Unit, not from a blueprint.
		/// </summary>
		public static void EditUnitClothes(GameObject cloth, PropItemData data, Unit unitObject, int index)
		{
			if (unitObject.Entity.Name == "Witch")
			{
				// Each clothing piece on a Witch gets its own RainbowColor with mesh-renderer
				// checking on, matching the one EditUnitWeapon adds to her weapon.
				cloth.AddComponent<RainbowColor>().checkForMeshRenderers = true;
			}
		}
	}
}
