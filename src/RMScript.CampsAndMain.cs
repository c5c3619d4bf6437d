/*
 * Builds a map from a scenario file and sets up enemy camps that deploy units through chained
 * triggers. Both camp builders place a factory object (optional only for the location camp), get
 * or create a deploy army and, when a target is given, add a move trigger and, for forced armies,
 * a loop trigger. They then add a spawn trigger whose effects deploy a unit and fire the move.
 * Conditions and effects are issued right after the CreateTrigger call they are meant for, so call
 * order decides the wiring. The shared m_CurrentCampIndex keeps each camp's object, army and
 * trigger names distinct and advances once per built camp.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap {
	/// <summary>
	/// Places one factory inside spawnArea and builds the camp's triggers around where it landed.
	/// It returns the spawn trigger's ID, or -1 when spawnArea is null or strFactoryUnit is empty;
	/// in that case nothing is created and the camp index stays unchanged.
	/// </summary>
	int Core_MakeCampInArea(
		int playerID,
		string strFactoryUnit, // never empty
		string strDeployUnit,
		float nStartDelay,
		float nSpawnInterval,
		string strTargetLoc, // may be empty
		bool bForceArmy,
		Class cSpawnerClass,
		Area spawnArea,
		float nEdgeDist,
		float nClassDist, // pre computed distance-to-class constraint
		string strCampGrouping,
		float offsetX,
		float offsetZ,
		bool bRotate,
		string strReqQuestVar,
		int MaintainCount,
		int nPredefinedArmyID
	) {
		if (spawnArea == null || string.IsNullOrEmpty(strFactoryUnit))
			return -1;
		float posX = 0f, posZ = 0f;
		string ArmyNamePrefix = "UtilsCA_CAMPA_";
		string strDeploy = "true";
		string triggerLocString = null;
		int moveTriggerID = -1, spawnTriggerID = -1, loopTriggerID = -1;
		int nCampArmy = nPredefinedArmyID;
		// -1 means no army was supplied, so a deploy army named after the camp index is created;
		// any other value reuses the caller's army, so several camps can feed one army.
		if (nCampArmy == -1) nCampArmy = CreateArmy(playerID, ArmyNamePrefix + m_CurrentCampIndex + "_ARMY_DEPLOY");
		ObjectDef spawner = new ObjectDef (ArmyNamePrefix + m_CurrentCampIndex + "_FACTORY");
		spawner.AddItem(strFactoryUnit, 1, 0f);
		spawner.AddToClass(cSpawnerClass);
		// Edge and class constraints are added only for positive distances; zero or negative skips
		// them.
		if (nEdgeDist > 0f) {
			Constraint edgeConstraint = new EdgeDistanceConstraint (ArmyNamePrefix + m_CurrentCampIndex + "_EDGE", spawnArea, nEdgeDist);
			spawner.AddConstraint(edgeConstraint);
		}
		if (nClassDist > 0f) {
			Constraint classConstraint = new ClassDistanceConstraint (ArmyNamePrefix + m_CurrentCampIndex + "_CLASS", cSpawnerClass, nClassDist);
			spawner.AddConstraint(classConstraint);
		}
		spawner.PlaceInArea(playerID, spawnArea, 1);
		// The factory's placed position, not the area, becomes the deploy point and the reference
		// for the distance condition below.
		GetUnitPosition (spawner.GetUnitPlacedOfPlayer (playerID), out posX, out posZ);
		triggerLocString = GetTriggerLocationString (posX, posZ);
		int nSpawnArmy = CreateArmy(playerID, ArmyNamePrefix + m_CurrentCampIndex + "_ARMY_SPAWN");
		AddUnitsToArmy (playerID, nSpawnArmy, spawner.mID);
		if (!string.IsNullOrEmpty (strCampGrouping))
			UtilsAH_AddGrouping (playerID, strCampGrouping, posX + offsetX, posZ + offsetZ, ArmyNamePrefix, m_CurrentCampIndex, bRotate);
		if (!string.IsNullOrEmpty (strTargetLoc)) {
			if (bForceArmy) {
				loopTriggerID = CreateTrigger (ArmyNamePrefix + m_CurrentCampIndex + "_TRIGGER_LOOP", false, false, true);
				// The loop timer here is a fixed 19 seconds, where the location camp takes
				// nLoopDelay.
				TriggerCondition_Timer (19.0f);
				TriggerEffect_ArmyMove (playerID, nCampArmy, strTargetLoc, "true");
			}
			moveTriggerID = CreateTrigger (ArmyNamePrefix + m_CurrentCampIndex + "_TRIGGER_MOVE", false, false);
			TriggerEffect_ArmyMove (playerID, nCampArmy, strTargetLoc, "true");
			// A forced-army camp's move fires its loop trigger, as in the location camp.
			if (bForceArmy)
				SetTriggerEffectParamInt ("EventID", loopTriggerID, false);
		}
		spawnTriggerID = CreateTrigger (ArmyNamePrefix + m_CurrentCampIndex + "_TRIGGER_SPAWN", true, false, true);
		TriggerCondition_Timer (nSpawnInterval);
		if (nSpawnArmy > -1)
			TriggerCondition_ArmyDistanceToPoint (playerID, nSpawnArmy, triggerLocString, "<", 10f);
		if (MaintainCount > 0)
			TriggerCondition_PlayerUnitCount (playerID, strDeployUnit, "<", MaintainCount);
		if (!string.IsNullOrEmpty (strReqQuestVar))
			TriggerCondition_QuestVarCheck (strReqQuestVar, "==", 0);
		// Deployment pauses while the player's population is m_MaxPopAllowed or more. Setting
		// ATTACK_COMPLETE to nonzero stops every camp.
		TriggerCondition_PlayerPopulation (playerID, "<", m_MaxPopAllowed);
		TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
		TriggerEffect_ArmyDeploy (playerID, nCampArmy, strDeployUnit, triggerLocString, 1, strDeploy);
		// Each deployment also fires the move trigger, which sends the deploy army toward
		// strTargetLoc.
		if (moveTriggerID > -1)
			TriggerEffect_FireEvent (moveTriggerID);
		if (nStartDelay > 0f) {
			// This comes after the spawn trigger's setup and before the start trigger is created,
			// so it disables the spawn trigger; the start trigger fires it once nStartDelay has
			// passed.
			SetTriggerActive (false);
			CreateTrigger (ArmyNamePrefix + m_CurrentCampIndex + "_TRIGGER_START", true, false);
			TriggerCondition_Timer (nStartDelay);
			TriggerEffect_FireEvent (spawnTriggerID);
		}
		// Advanced only after every name for this camp has been built.
		m_CurrentCampIndex++;
		return spawnTriggerID;
	}
	/// <summary>
	/// Builds a camp at a map fraction (locX, locZ). Without a factory unit, no spawn army or
	/// distance condition is made, and the deploy point is the location itself.
	/// </summary>
	int Core_MakeCampAtLoc(
		int playerID,
		string strFactoryUnit, // can be empty
		string strDeployUnit, // never empty
		float nStartDelay,
		float nSpawnInterval,
		string strTargetLoc, // can be empty
		bool bForceArmy,
		Class cSpawnerClass,
		float locX,
		float locZ,
		string strCampGrouping,
		float offsetX,
		float offsetZ,
		bool bRotate,
		string strReqQuestVar,
		int MaintainCount,
		List<Constraint> factoryConstraints, // constraints filled by caller
		float minFactoryDistance,
		float maxFactoryDistance,
		float nLoopDelay,
		int nPredefinedArmyID
	) {
		float posX = 0f, posZ = 0f;
		string ArmyNamePrefix = "UtilsCA_CAMPL_";
		string strDeploy = "true";
		string triggerLocString = null;
		int moveTriggerID = -1, spawnTriggerID = -1, loopTriggerID = -1;
		int nSpawnArmy = -1, nCampArmy = nPredefinedArmyID;
		if (nCampArmy == -1)
			nCampArmy = CreateArmy(playerID, ArmyNamePrefix + m_CurrentCampIndex + "_ARMY_DEPLOY");
		if (!string.IsNullOrEmpty (strFactoryUnit)) {
			ObjectDef spawner = new ObjectDef (ArmyNamePrefix + m_CurrentCampIndex + "_FACTORY");
			spawner.AddItem(strFactoryUnit, 1, 0f);
			spawner.SetMinDistance(minFactoryDistance);
			spawner.SetMaxDistance(maxFactoryDistance);
			spawner.AddToClass(cSpawnerClass);
			// Caller-built constraints are added unchanged; a null list adds none.
			if (factoryConstraints != null) {
				foreach (Constraint c in factoryConstraints) {
					spawner.AddConstraint (c);
				}
			}
			spawner.PlaceAtLoc (playerID, locX, locZ, 1);
			GetUnitPosition (spawner.GetUnitPlacedOfPlayer (playerID), out posX, out posZ);
			triggerLocString = GetTriggerLocationString (posX, posZ);
			nSpawnArmy = CreateArmy (playerID, ArmyNamePrefix + m_CurrentCampIndex + "_ARMY_SPAWN");
			AddUnitsToArmy (playerID, nSpawnArmy, spawner.mID);
		} else {
			// With no factory, the fractions are converted to meters to form the deploy point.
			posX = XFractionToMeters (locX);
			posZ = ZFractionToMeters (locZ);
			triggerLocString = GetTriggerLocationString (posX, posZ);
		}
		if (!string.IsNullOrEmpty (strCampGrouping))
			UtilsAH_AddGrouping (playerID, strCampGrouping, posX + offsetX, posZ + offsetZ, ArmyNamePrefix, m_CurrentCampIndex, bRotate);
		if (!string.IsNullOrEmpty (strTargetLoc)) {
			if (bForceArmy) {
				loopTriggerID = CreateTrigger (ArmyNamePrefix + m_CurrentCampIndex + "_TRIGGER_LOOP", false, false, true);
				TriggerCondition_Timer (nLoopDelay);
				TriggerEffect_ArmyMove (playerID, nCampArmy, strTargetLoc, "true");
			}
			moveTriggerID = CreateTrigger (ArmyNamePrefix + m_CurrentCampIndex + "_TRIGGER_MOVE", false, false);
			// loopTriggerID is passed to the move effect; it stays -1 unless bForceArmy is set.
			TriggerEffect_ArmyMove (playerID, nCampArmy, strTargetLoc, "true", loopTriggerID);
		}
		spawnTriggerID = CreateTrigger (ArmyNamePrefix + m_CurrentCampIndex + "_TRIGGER_SPAWN", true, false, true);
		// An interval of 5 gets priority 4, while 5.5 keeps the default.
		if (nSpawnInterval <= 5f)
			SetTriggerPriority (4);
		TriggerCondition_Timer (nSpawnInterval);
		if (nSpawnArmy > -1)
			TriggerCondition_ArmyDistanceToPoint (playerID, nSpawnArmy, triggerLocString, "<", 10f);
		if (MaintainCount > 0)
			TriggerCondition_PlayerUnitCount (playerID, strDeployUnit, "<", MaintainCount);
		if (!string.IsNullOrEmpty (strReqQuestVar))
			TriggerCondition_QuestVarCheck (strReqQuestVar, "==", 0);
		TriggerCondition_PlayerPopulation (playerID, "<", m_MaxPopAllowed);
		TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
		TriggerEffect_ArmyDeploy (playerID, nCampArmy, strDeployUnit, triggerLocString, 1, strDeploy);
		if (moveTriggerID > -1)
			TriggerEffect_FireEvent (moveTriggerID);
		if (nStartDelay > 0f) {
			SetTriggerActive (false);
			CreateTrigger (ArmyNamePrefix + m_CurrentCampIndex + "_TRIGGER_START", true, false);
			TriggerCondition_Timer (nStartDelay);
			TriggerEffect_FireEvent (spawnTriggerID);
		}
		m_CurrentCampIndex++;
		return spawnTriggerID;
	}
	/// <summary>
	/// Loads the scenario named by the scenarioFile variable, places its external objects and three
	/// nuggets, then runs the post-init setup. Only status text changes when the variable is empty.
	/// </summary>
	public override void Main() {
		UtilsGT_PreInit();
		SetStatusText("", 0.01f);
		string strScenarioFile = VariableGet("scenarioFile", "");
		// With no scenario, a failure status is shown and no terrain or objects are generated.
		if (string.IsNullOrEmpty(strScenarioFile)) {
			SetStatusText("Failed to load. Invalid scenarioFile.", 1.0f);
			return;
		}
		GetTerrain("Greek Inland");
		InitializeFromScenario(strScenarioFile);
		SetSkipBeautify(true);
		Class objectiveClass = new Class("questTargets");
		Class nuggetClass = new Class("nuggets");
		ClassDistanceConstraint q_constraint = new ClassDistanceConstraint("quest target constraint", objectiveClass, 30.0f);
		ClassDistanceConstraint n_constraint = new ClassDistanceConstraint("avoidNuggets", nuggetClass, 5.0f); // to avoid placing nuggets too close to each other
		// External objects go into objectiveClass, which PostInitSetup receives later.
		PlaceExternalObjects(objectiveClass, 0f);
		// Nugget spots are given in meters and converted to the map fractions GenerateNuggetAtLoc
		// takes.
		GenerateNuggetAtLoc(nuggetClass, XMetersToFraction(285), ZMetersToFraction(417));
		GenerateNuggetAtLoc(nuggetClass, XMetersToFraction(386), ZMetersToFraction(244));
		GenerateNuggetAtLoc(nuggetClass, XMetersToFraction(300), ZMetersToFraction(299));
		// UtilsGT_Init runs only after all objects and nuggets are placed.
		UtilsGT_Init();
		PostInitSetup(objectiveClass);
		SetStatusText("Done.", 1.0f);
	}
}
