/*
 * Builds game triggers for a random map script. Each TriggerEffect_ and TriggerCondition_ method
 * adds one named effect or condition to whichever trigger is currently being edited and sets its
 * parameters, so a caller must first create a trigger or switch to one. The UtilsAH_ and UtilsWA_
 * helpers create deploy, delay, loop, movement and drop-off triggers with CreateTrigger, then use
 * SwitchToTrigger to go back to earlier triggers and link them through Fire Event and EventID
 * parameters. The quest variables ATTACK_TROOPS_TOTAL and ATTACK_COMPLETE are shared by these
 * chains: deploys add their unit counts to the first and only run while the second is 0. The
 * UtilsGT_ helpers turn a stored player level into a tier and set the nugget proto-unit stats for
 * player 0 to match that tier.
 */
using System;
using System.Collections.Generic;
using RandomMapBuilder;
using RandomMapBuilder.MapElements;
using RandomMapBuilder.TriggerSystem;
using RandomMapBuilder.Constraints;
using RandomMapBuilder.DataTypes;
using RandomMapBuilder.Statements;

public partial class RMScript : RandomMap {

/// <summary>
/// Army parameters take the owning player and the army ID as a pair; strPos is a trigger location
/// string of the form GetTriggerLocationString produces.
/// </summary>
public void TriggerEffect_AICreateDefendPlan(int armyPlayerID, int armyID, String strPlanName, String strPos, Single engageRange, Int32 evaluationFrequency, Single gatherDist) {
  AddTriggerEffect("AI Create Defend Plan");
  SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
  SetTriggerEffectParam("PlanName", strPlanName, false);
  SetTriggerEffectParam("Area", strPos, false);
  SetTriggerEffectParamFloat("EngageRange", engageRange, false);
  SetTriggerEffectParamInt("EvaluationFrequency", evaluationFrequency, false);
  SetTriggerEffectParamFloat("GatherDistance", gatherDist, false);
}

public void TriggerEffect_QuestVarEcho(String strQuestVar) {
  AddTriggerEffect("Quest Var Echo");
  SetTriggerEffectParam("QVName", strQuestVar, false);
}

/// <summary>
/// strOp is passed through as given; the deploy helpers below pass "+" to add unit counts to
/// ATTACK_TROOPS_TOTAL.
/// </summary>
public void TriggerEffect_QuestVarModify(String strQuestVar, String strOp, Int32 val) {
  AddTriggerEffect("Quest Var Modify");
  SetTriggerEffectParam("QVName", strQuestVar, false);
  SetTriggerEffectParam("Oper", strOp, false);
  SetTriggerEffectParamInt("Value", val, false);
}

/// <summary>
/// The attack helpers use this to write 0 or 1 to ATTACK_COMPLETE, and UtilsGT_PreInit uses it to
/// store the player tier.
/// </summary>
public void TriggerEffect_QuestVarSet(String strQuestVar, Int32 val) {
  AddTriggerEffect("Quest Var Set");
  SetTriggerEffectParam("QVName", strQuestVar, false);
  SetTriggerEffectParamInt("Value", val, false);
}

public void TriggerEffect_QuestObjectiveFail(Int32 questID, String strObjectiveName) {
  AddTriggerEffect("Quest Objective : Fail");
  SetTriggerEffectParamInt("QuestID", questID, false);
  SetTriggerEffectParam("ObjectiveName", strObjectiveName, false);
}

public void TriggerEffect_QuestObjectiveComplete(Int32 questID, String strObjectiveName) {
  AddTriggerEffect("Quest Objective : Complete");
  SetTriggerEffectParamInt("QuestID", questID, false);
  SetTriggerEffectParam("ObjectiveName", strObjectiveName, false);
}

public void TriggerEffect_ForbidAndDisableUnit(Int32 playerID, String strUnit) {
  AddTriggerEffect("Forbid and Disable Unit");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParam("ProtoUnit", strUnit, false);
}

public void TriggerEffect_ModifyUnit() {
}

/// <summary>
/// Passes "Absolute" as the relativity; UtilsGT_Init sets the nugget stats through this overload.
/// </summary>
public void TriggerEffect_ModifyProtounit(Int32 playerID, String strUnit, ModifyProtoUnitFields field, Single delta) {
  TriggerEffect_ModifyProtounit(playerID, strUnit, field, delta, "Absolute");
}

public void TriggerEffect_ModifyProtounit(Int32 playerID, String strUnit, ModifyProtoUnitFields field, Single delta, String strRelativity) {
  AddTriggerEffect("Modify ProtoUnit");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParam("ProtoUnit", strUnit, false);
  // The enum goes out as its integer value, so the number behind each ModifyProtoUnitFields member
  // is what the effect receives.
  SetTriggerEffectParamInt("Field", (int)field, false);
  SetTriggerEffectParamFloat("Delta", delta, false);
  SetTriggerEffectParam("Relativity", strRelativity, false);
}

public void TriggerEffect_UnforbidAndEnableUnit(Int32 playerID, String strUnit) {
  AddTriggerEffect("Unforbid and Enable Unit");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParam("ProtoUnit", strUnit, false);
}

public void TriggerEffect_SetPlayerDefeated(Int32 playerID) {
  AddTriggerEffect("Set Player Defeated");
  SetTriggerEffectParamInt("Player", playerID, false);
}

public void TriggerEffect_PlayerDestroyAllUnits(Int32 playerID) {
  AddTriggerEffect("Player Destroy All Units");
  SetTriggerEffectParamInt("Player", playerID, false);
}

public void TriggerEffect_PlayerDestroyAllBuildings(Int32 playerID) {
  AddTriggerEffect("Player Destroy All Buildings");
  SetTriggerEffectParamInt("Player", playerID, false);
}

/// <summary>
/// Boolean-like parameters here and below are text, such as the "true" and "false" strings the
/// UtilsAH_ helpers pass.
/// </summary>
public void TriggerEffect_FlareMinimap(Int32 playerID, Single duration, String strPos, String strFlashBool) {
  AddTriggerEffect("Flare Minimap");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParamFloat("Duration", duration, false);
  SetTriggerEffectParam("Position", strPos, false);
  SetTriggerEffectParam("Flash", strFlashBool, false);
}

public void TriggerEffect_FlashUI(String strName, Int32 flashLimit, Single colorR, Single colorG, Single colorB) {
  AddTriggerEffect("Flash UI");
  SetTriggerEffectParam("Name", strName, false);
  SetTriggerEffectParamInt("FlashLimit", flashLimit, false);
  SetTriggerEffectParamFloat("ColorR", colorR, false);
  SetTriggerEffectParamFloat("ColorG", colorG, false);
  SetTriggerEffectParamFloat("ColorB", colorB, false);
}

public void TriggerEffect_CounterAddTimer(String strName, Int32 startTime, Int32 endTime, String strMsg, Int32 eventID) {
  AddTriggerEffect("Counter:Add Timer");
  SetTriggerEffectParam("Name", strName, false);
  SetTriggerEffectParamInt("Start", startTime, false);
  SetTriggerEffectParamInt("Stop", endTime, false);
  SetTriggerEffectParam("Msg", strMsg, false);
  SetTriggerEffectParamInt("Event", eventID, false);
}

public void TriggerEffect_SetLighting(String setName, Single fadeTime) {
  AddTriggerEffect("Set Lighting");
  SetTriggerEffectParam("SetName", setName, false);
  SetTriggerEffectParamFloat("FadeTime", fadeTime, false);
}

public void TriggerEffect_ArmyBuildBuilding(Int32 armyPlayerID, Int32 armyID, String strUnit, String strPos) {
  AddTriggerEffect("Army Build Building");
  SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
  SetTriggerEffectParam("ProtoUnit", strUnit, false);
  SetTriggerEffectParam("DstPoint", strPos, false);
}

public void TriggerEffect_ArmyFlash(Int32 armyPlayerID, Int32 armyID, Single duration) {
  AddTriggerEffect("Army Flash");
  SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
  SetTriggerEffectParamFloat("Duration", duration, false);
}

public void TriggerEffect_ArmyConvert(Int32 armyPlayerID, Int32 armyID, Int32 playerIDConvert) {
  AddTriggerEffect("Army Convert");
  SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
  SetTriggerEffectParamInt("PlayerID", playerIDConvert, false);
}

/// <summary>
/// Sets no EventID; UtilsAH_AddTrigger_MOVEMENT switches back to the trigger later and adds EventID
/// to link the move to the next trigger.
/// </summary>
public void TriggerEffect_ArmyMove(Int32 armyPlayerID, Int32 armyID, String strDestPos, String strBoolAttackMove) {
  AddTriggerEffect("Army Move");
  SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
  SetTriggerEffectParam("DstPoint", strDestPos, false);
  SetTriggerEffectParam("AttackMove", strBoolAttackMove, false);
}

/// <summary>
/// Same as the four-argument move, plus EventID, which MOVE_LOOP uses to restart the route at the
/// first move trigger.
/// </summary>
public void TriggerEffect_ArmyMove(Int32 armyPlayerID, Int32 armyID, String strDestPos, String strBoolAttackMove, Int32 eventID) {
  AddTriggerEffect("Army Move");
  SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
  SetTriggerEffectParam("DstPoint", strDestPos, false);
  SetTriggerEffectParam("AttackMove", strBoolAttackMove, false);
  SetTriggerEffectParamInt("EventID", eventID, false);
}

/// <summary>
/// Defaults the heading to 0.
/// </summary>
public void TriggerEffect_ArmyDeploy(Int32 armyPlayerID, Int32 armyID, String strUnit, String strPos, Int32 count, String strBoolClear) {
  TriggerEffect_ArmyDeploy(armyPlayerID, armyID, strUnit, strPos, count, 0, strBoolClear);
}

public void TriggerEffect_ArmyDeploy(Int32 armyPlayerID, Int32 armyID, String strUnit, String strPos, Int32 count, Int32 heading, String strBoolClear) {
  AddTriggerEffect("Army Deploy");
  SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
  SetTriggerEffectParam("ProtoName", strUnit, false);
  SetTriggerEffectParam("Location", strPos, false);
  SetTriggerEffectParamInt("Count", count, false);
  SetTriggerEffectParamInt("Heading", heading, false);
  // The single-entry deploy helpers pass "true" for Clear, and the list-based deploy helpers pass
  // "false".
  SetTriggerEffectParam("Clear", strBoolClear, false);
}

public void TriggerEffect_ArmySetStance(Int32 armyPlayerID, Int32 armyID, String stanceStr) {
  AddTriggerEffect("Army Set Stance");
  SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
  SetTriggerEffectParam("Stance", stanceStr, false);
}

public void TriggerEffect_Diplomacy(Int32 player1ID, String strStatus, Int32 player2ID) {
  AddTriggerEffect("Diplomacy");
  SetTriggerEffectParamInt("Player1", player1ID, false);
  SetTriggerEffectParam("Status", strStatus, false);
  SetTriggerEffectParamInt("Player2", player2ID, false);
}

public void TriggerEffect_DiplomacyOneWay(Int32 player1ID, String strStatus, Int32 player2ID) {
  AddTriggerEffect("Diplomacy One Way");
  SetTriggerEffectParamInt("Player1", player1ID, false);
  SetTriggerEffectParam("Status", strStatus, false);
  SetTriggerEffectParamInt("Player2", player2ID, false);
}

public void TriggerEffect_GrantResources(Int32 playerID, String strResource, Int32 amount) {
  AddTriggerEffect("Grant Resources");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParam("ResName", strResource, false);
  SetTriggerEffectParamInt("Amount", amount, false);
}

public void TriggerEffect_RevealerCreate(Int32 playerID, String strRevealerName, String strPos, Single distLOS, String strBoolBlackmapOnly) {
  AddTriggerEffect("Revealer : Create");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParam("RevealerName", strRevealerName, false);
  SetTriggerEffectParam("RevealerLoc", strPos, false);
  SetTriggerEffectParamFloat("RevealerLOS", distLOS, false);
  SetTriggerEffectParam("BlackmapOnly", strBoolBlackmapOnly, false);
}

public void TriggerEffect_RevealerSetActiveState(String strRevealerName, String strBool) {
  AddTriggerEffect("Revealer : Set Active State");
  SetTriggerEffectParam("RevealerName", strRevealerName, false);
  SetTriggerEffectParam("ActiveState", strBool, false);
}

public void TriggerEffect_AIFunc(Int32 playerID, String strFuncName, Int32 parameter) {
  AddTriggerEffect("AI Func");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParam("FnName", strFuncName, false);
  SetTriggerEffectParamInt("Parameter", parameter, false);
}

public void TriggerEffect_UnitCreateMulti(Int32 playerID, String strUnit, String strPos, Int32 count, Int32 heading) {
  AddTriggerEffect("Unit Create Multi");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParam("ProtoName", strUnit, false);
  SetTriggerEffectParam("Location", strPos, false);
  SetTriggerEffectParamInt("Count", count, false);
  SetTriggerEffectParamInt("Heading", heading, false);
}

public void TriggerEffect_UnitCreate(Int32 playerID, String strUnit, String strPos) {
  AddTriggerEffect("Unit Create");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParam("ProtoName", strUnit, false);
  SetTriggerEffectParam("Location", strPos, false);
}

public void TriggerEffect_SetTechStatus(Int32 playerID, Int32 techID, Int32 statusToSet) {
  AddTriggerEffect("Set Tech Status");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParamInt("TechID", techID, false);
  SetTriggerEffectParamInt("Status", statusToSet, false);
}

/// <summary>
/// The value sent as EventID is a trigger ID; the helpers pass IDs returned by CreateTrigger.
/// </summary>
public void TriggerEffect_FireEvent(Int32 triggerID) {
  AddTriggerEffect("Fire Event");
  SetTriggerEffectParamInt("EventID", triggerID, false);
}

public void TriggerEffect_RenderFogBlackMap(String boolShowFog, String boolShowBlackMap) {
  AddTriggerEffect("Render Fog/Black Map");
  SetTriggerEffectParam("Fog", boolShowFog, false);
  SetTriggerEffectParam("Black", boolShowBlackMap, false);
}

public void TriggerEffect_PlaySoundSet(String strSetName) {
  AddTriggerEffect("Play SoundSet");
  SetTriggerEffectParam("SetName", strSetName, false);
}

public void TriggerEffect_AttachEffect(Int32 unitID, String filename) {
  AddTriggerEffect("Attach Effect");
  SetTriggerEffectParamUnit("SrcObject", unitID, false);
  SetTriggerEffectParam("Filename", filename, false);
}

public void TriggerEffect_PlayerSetAge(Int32 playerID, Int32 age) {
  AddTriggerEffect("Player Set Age");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParamInt("Age", age, false);
}

public void TriggerEffect_ArmyDestroy(Int32 armyPlayerID, Int32 armyID) {
  AddTriggerEffect("Army Destroy");
  SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
}

/// <summary>
/// The ATTACK_COMPLETE, DELAY, LOOP and MOVE_LOOP triggers use this for their waits.
/// </summary>
public void TriggerCondition_Timer(Single seconds) {
  AddTriggerCondition("Timer");
  SetTriggerConditionParamFloat("Seconds", seconds, false);
}

public void TriggerCondition_QuestVarCheck(String strQuestVar, String strOp, Int32 val) {
  AddTriggerCondition("Quest Var Check");
  SetTriggerConditionParam("QVName", strQuestVar, false);
  SetTriggerConditionParam("Oper", strOp, false);
  SetTriggerConditionParamInt("Value", val, false);
}

public void TriggerCondition_PlayerPopulation(Int32 playerID, String strOp, Int32 count) {
  AddTriggerCondition("Player Population");
  SetTriggerConditionParamInt("PlayerID", playerID, false);
  SetTriggerConditionParam("Oper", strOp, false);
  SetTriggerConditionParamInt("Count", count, false);
}

public void TriggerCondition_PlayerUnitCount(Int32 playerID, String strUnit, String strOp, Int32 count) {
  AddTriggerCondition("Player Unit Count");
  SetTriggerConditionParamInt("PlayerID", playerID, false);
  SetTriggerConditionParam("ProtoUnit", strUnit, false);
  SetTriggerConditionParam("Oper", strOp, false);
  SetTriggerConditionParamInt("Count", count, false);
}

public void TriggerCondition_ArmyDistanceToPoint(Int32 armyPlayerID, Int32 armyID, String strPos, String strOp, Single distance) {
  AddTriggerCondition("Army Distance to Point");
  SetTriggerConditionParamArmy("SrcArmy", armyPlayerID, armyID, false);
  SetTriggerConditionParam("DstPoint", strPos, false);
  SetTriggerConditionParam("Oper", strOp, false);
  SetTriggerConditionParamFloat("Distance", distance, false);
}

public void TriggerCondition_ArmyOwned(Int32 armyPlayerID, Int32 armyID, Int32 ownerPlayerID) {
  AddTriggerCondition("Army Owned");
  SetTriggerConditionParamArmy("SrcArmy", armyPlayerID, armyID, false);
  SetTriggerConditionParamInt("PlayerID", ownerPlayerID, false);
}

public void TriggerCondition_ArmyIsDead(Int32 armyPlayerID, Int32 armyID) {
  AddTriggerCondition("Army Is Dead");
  SetTriggerConditionParamArmy("SrcArmy", armyPlayerID, armyID, false);
}

/// <summary>
/// Adds one immediate ATTACK_COMPLETE trigger that sets the flag to 0, so deploy conditions that
/// require ATTACK_COMPLETE == 0 can pass. m_AttackManagementSet makes later calls do nothing.
/// </summary>
private void UtilsAH_InitAttackManagement() {
  if (m_AttackManagementSet == false) {
    m_AttackManagementSet = true;
    UtilsAH_AddTrigger_ATTACK_COMPLETE(0.0f, false);
  }
}

/// <summary>
/// Sets the flag to 1 after nDelay seconds, or immediately for 0 or less. From then on deploy
/// triggers fail their ATTACK_COMPLETE == 0 condition. Each call adds another trigger.
/// </summary>
public void UtilsAH_SetAttackComplete(Single nDelay) {
  UtilsAH_AddTrigger_ATTACK_COMPLETE(nDelay, true);
}

// Set AttackComplete flag to true or false.  Attacks will not deploy anymore once it's true.
private Int32 UtilsAH_AddTrigger_ATTACK_COMPLETE(Single nDelay, Boolean bAttackComplete) {
  // m_CurrentForceCompleteIndex is raised after each trigger is built, so the init trigger and any
  // later SetAttackComplete triggers all get different names.
  Int32 eventID = CreateTrigger("UtilsAH_ATTACK_COMPLETE_" + m_CurrentForceCompleteIndex, true, false);
  Int32 i_AttackComplete = 0; // Defaults to FALSE
  if (bAttackComplete == true) {
    i_AttackComplete = 1;
  }
  // A zero or negative delay marks the trigger to run immediately; only a positive delay adds a
  // Timer condition.
  if (nDelay <= 0) {
    SetTriggerRunImmediately(true);
  }
  else {
    TriggerCondition_Timer(nDelay);
  }
  
  TriggerEffect_QuestVarSet("ATTACK_COMPLETE", i_AttackComplete);
  m_CurrentForceCompleteIndex++;
  return eventID;
}

/// <summary>
/// Runs only for a positive delay. It adds a trigger that waits nDelay seconds and then fires the
/// deploy trigger, and it makes the deploy trigger inactive so that Fire Event starts it. When
/// nDelay is 0 or less, nothing is added and the deploy trigger keeps the state it was created
/// with.
/// </summary>
private void UtilsAH_AddTrigger_DELAY(Single nDelay, Int32 triggerToDeployTroops, Int32 TrackingIndex) {
  if (nDelay > 0) {
    CreateTrigger("UtilsAH_A" + TrackingIndex + "_DELAY", true, false);
    TriggerCondition_Timer(nDelay);
    TriggerEffect_FireEvent(triggerToDeployTroops);
    // SetTriggerActive acts on the trigger being edited, so the switch has to come first; without
    // it the delay trigger itself would be deactivated.
    SwitchToTrigger(triggerToDeployTroops);
    SetTriggerActive(false);
  }
}

/// <summary>
/// Builds a cycle in which the deploy trigger fires this loop trigger, and the loop trigger waits
/// nLoopInterval seconds and fires the deploy trigger again. With bLoopArmyCheck the loop also
/// waits for the army to be dead, so the next wave follows only after the last one is gone. The
/// deploy trigger's own population and ATTACK_COMPLETE conditions still gate each repeat.
/// </summary>
private void UtilsAH_AddTrigger_LOOP(Single nLoopInterval, Int32 triggerToDeployTroops, Int32 TrackingIndex, Int32 nArmyID, Int32 nPlayer, Boolean bLoopArmyCheck) {
  Int32 our_eventID = CreateTrigger("UtilsAH_A" + TrackingIndex + "_LOOP", false, false);
  TriggerCondition_Timer(nLoopInterval);
  TriggerEffect_FireEvent(triggerToDeployTroops);
  
  if (bLoopArmyCheck == true) {
    TriggerCondition_ArmyIsDead(nPlayer, nArmyID);
  }
  
  // The Timer, Fire Event and optional condition above belong to the loop trigger while it is
  // current; after this switch, the Fire Event goes on the deploy trigger instead.
  SwitchToTrigger(triggerToDeployTroops);
  TriggerEffect_FireEvent(our_eventID);
}

/// <summary>
/// Creates one move trigger per target, in list order. Each trigger attack-moves the army to its
/// target and requires nPlayer to still own the army. It returns the last move trigger's ID, or the
/// MOVE_LOOP trigger's ID for a drop-off.
/// </summary>
private Int32 UtilsAH_AddTrigger_MOVEMENT(Int32 nArmyID, Int32 nPlayer, List<String> TargetLocList, Boolean bPatrol, Int32 triggerToDeployTroops, Int32 TrackingIndex, String strSpawnLoc, Boolean bDropOff) {
  Int32 i_numTargetLocs = TargetLocList.Count;
  RandInt(0, i_numTargetLocs-1);
  Int32 i_firstMoveTrig = -1;
  Int32 i_previousTrigID = -1;
  Int32 our_returnValue = -1;
  
  for (Int32 i = 0; i < i_numTargetLocs; i++) {
    String str_targetLoc = TargetLocList[i];
    Int32 triggerID = CreateTrigger("UtilsAH_A" + TrackingIndex + "_MOVE_" + i, false, false);
    TriggerEffect_ArmyMove(nPlayer, nArmyID, str_targetLoc, "true");
    TriggerCondition_ArmyOwned(nPlayer, nArmyID, nPlayer);
    // The deploy trigger starts the first move. Each later move is reached by going back to the
    // previous move trigger, whose only effect is its Army Move, and setting that effect's EventID
    // to this trigger. For example, with targets A, B and C, deploy fires MOVE_0 (A), MOVE_0 links
    // to MOVE_1 (B), and MOVE_1 links to MOVE_2 (C).
    if (i == 0) {
      SwitchToTrigger(triggerToDeployTroops);
      TriggerEffect_FireEvent(triggerID);
      i_firstMoveTrig = triggerID;
    }
    else {
      SwitchToTrigger(i_previousTrigID);
      SetTriggerEffectParamInt("EventID", triggerID, false);
    }
    i_previousTrigID = triggerID;
  }
  
  // For a patrol, the last move links back to the first, closing the route; in the example, MOVE_2
  // points back to MOVE_0.
  if (bPatrol == true) {
    SwitchToTrigger(i_previousTrigID);
    SetTriggerEffectParamInt("EventID", i_firstMoveTrig, false);
    our_returnValue = i_previousTrigID;
  }
  else {
    // Without a patrol, the last move links to a MOVE_LOOP trigger. After a wait, and only while
    // ATTACK_COMPLETE is 0 and the army is still owned, MOVE_LOOP moves the army back to
    // strSpawnLoc and then restarts at the first move trigger.
    Int32 triggerID = CreateTrigger("UtilsAH_A" + TrackingIndex + "_MOVE_LOOP", false, false);
    // A normal attack waits 19 seconds. A drop-off waits 2 seconds, gets priority 4 and runs
    // immediately, and its loop trigger's ID is returned in place of the last move's ID.
    Single fTimeInterval = 19;
    if (bDropOff == true) {
      fTimeInterval = 2.0f;
      SetTriggerPriority(4);
      SetTriggerRunImmediately(true);
      our_returnValue = triggerID;
    }
    else {
      our_returnValue = i_previousTrigID;
    }
    TriggerCondition_Timer(fTimeInterval);
    TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
    TriggerCondition_ArmyOwned(nPlayer, nArmyID, nPlayer);
    TriggerEffect_ArmyMove(nPlayer, nArmyID, strSpawnLoc, "true", i_firstMoveTrig);
    // This reopens the last move trigger and sets its EventID to MOVE_LOOP.
    SwitchToTrigger(i_previousTrigID);
    SetTriggerEffectParamInt("EventID", triggerID, false);
  }
  return our_returnValue;
}

/// <summary>
/// Adds one Army Deploy per entry with a positive UnitCount, all at strSpawnLoc, and adds each
/// count to ATTACK_TROOPS_TOTAL. For example, entries (A, 5), (B, 0) and (C, 3) give two deploys
/// and add 8. The trigger runs only while population is under m_MaxPopAllowed and ATTACK_COMPLETE
/// is 0. DELAY, LOOP, MOVEMENT and DROPOFF attach to the ID it returns.
/// </summary>
private Int32 UtilsAH_AddTrigger_DEPLOY(Int32 nArmyID, Int32 nPlayer, List<UnitDataSet> UnitData, String strSpawnLoc, Int32 TrackingIndex) {
  Int32 our_retVal = CreateTrigger("UtilsAH_A" + TrackingIndex + "_DEPLOY", true, false);
  
  foreach(UnitDataSet UDS in UnitData) {
    if (UDS.UnitCount > 0) {
      TriggerEffect_ArmyDeploy(nPlayer, nArmyID, UDS.UnitType, strSpawnLoc, UDS.UnitCount, "false");
      TriggerEffect_QuestVarModify("ATTACK_TROOPS_TOTAL", "+", UDS.UnitCount);
    }
  }
  
  TriggerCondition_PlayerPopulation(nPlayer, "<", m_MaxPopAllowed);
  TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
  
  return our_retVal;
}

/// <summary>
/// The single-entry form skips the positive-count check, passes Clear "true", and uses the same
/// trigger name and conditions as the list form.
/// </summary>
private Int32 UtilsAH_AddTrigger_DEPLOY(Int32 nArmyID, Int32 nPlayer, UnitDataSet UnitData, String strSpawnLoc, Int32 TrackingIndex) {
  Int32 our_retVal = CreateTrigger("UtilsAH_A" + TrackingIndex + "_DEPLOY", true, false);
  
  TriggerEffect_ArmyDeploy(nPlayer, nArmyID, UnitData.UnitType, strSpawnLoc, UnitData.UnitCount, "true");
  TriggerEffect_QuestVarModify("ATTACK_TROOPS_TOTAL", "+", UnitData.UnitCount);
  
  TriggerCondition_PlayerPopulation(nPlayer, "<", m_MaxPopAllowed);
  TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
  
  return our_retVal;
}

/// <summary>
/// Works like DEPLOY, but each entry with a positive MaintainCount also adds a condition that
/// nPlayer has at most that many of the unit type. These conditions sit on the trigger, not on
/// single deploys, so they hold back the whole wave. For example, a MaintainCount of 10 fails the
/// condition while the player has 12 of that type.
/// </summary>
private Int32 UtilsAH_AddTrigger_DEPLOY2(Int32 nArmyID, Int32 nPlayer, List<UnitDataSet> UnitData, String strSpawnLoc, Int32 TrackingIndex) {
  Int32 our_retVal = CreateTrigger("UtilsAH_A" + TrackingIndex + "_DEPLOY", true, false);
  
  foreach(UnitDataSet UDS in UnitData) {
    if (UDS.UnitCount > 0) {
      TriggerEffect_ArmyDeploy(nPlayer, nArmyID, UDS.UnitType, strSpawnLoc, UDS.UnitCount, "false");
      TriggerEffect_QuestVarModify("ATTACK_TROOPS_TOTAL", "+", UDS.UnitCount);
      
      if (UDS.MaintainCount > 0) {
        TriggerCondition_PlayerUnitCount(nPlayer, UDS.UnitType, "<=", UDS.MaintainCount);
      }
    }
  }
  
  TriggerCondition_PlayerPopulation(nPlayer, "<", m_MaxPopAllowed);
  TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
  
  return our_retVal;
}

/// <summary>
/// The single-entry form of DEPLOY2 has no positive-UnitCount check and passes Clear "true".
/// </summary>
private Int32 UtilsAH_AddTrigger_DEPLOY2(Int32 nArmyID, Int32 nPlayer, UnitDataSet UnitData, String strSpawnLoc, Int32 TrackingIndex) {
  Int32 our_retVal = CreateTrigger("UtilsAH_A" + TrackingIndex + "_DEPLOY", true, false);
  
  TriggerEffect_ArmyDeploy(nPlayer, nArmyID, UnitData.UnitType, strSpawnLoc, UnitData.UnitCount, "true");
  TriggerEffect_QuestVarModify("ATTACK_TROOPS_TOTAL", "+", UnitData.UnitCount);
  
  if (UnitData.MaintainCount > 0) {
    TriggerCondition_PlayerUnitCount(nPlayer, UnitData.UnitType, "<=", UnitData.MaintainCount);
  }
  
  TriggerCondition_PlayerPopulation(nPlayer, "<", m_MaxPopAllowed);
  TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
  
  return our_retVal;
}

/// <summary>
/// Builds two triggers. The drop-off trigger deploys the units at strDropLoc and adds them to
/// ATTACK_TROOPS_TOTAL. The follow-up trigger then attack-moves the drop army to strAttackLoc. The
/// deploy trigger fires the drop-off trigger, which fires the follow-up.
/// </summary>
private void UtilsAH_AddTrigger_DROPOFF(Int32 nTransportArmyID, Int32 nDropArmyID, Int32 nPlayer, List<UnitDataSet> UnitData, String strDropLoc, String strAttackLoc, Int32 triggerToDeployTroops, Int32 TrackingIndex) {
  Int32 our_followUpAttack = CreateTrigger("UtilsAH_A" + TrackingIndex + "_DROPOFF_ATTACK", false, false);
  TriggerEffect_ArmyMove(nPlayer, nDropArmyID, strAttackLoc, "true");
  
  Int32 our_dropOffTrigger = CreateTrigger("UtilsAH_A" + TrackingIndex + "_DROPOFF", false, false);
  foreach(UnitDataSet UDS in UnitData) {
    if (UDS.UnitCount > 0) {
      TriggerEffect_ArmyDeploy(nPlayer, nDropArmyID, UDS.UnitType, strDropLoc, UDS.UnitCount, "false");
      TriggerEffect_QuestVarModify("ATTACK_TROOPS_TOTAL", "+", UDS.UnitCount);
    }
  }
  
  TriggerCondition_PlayerPopulation(nPlayer, "<", m_MaxPopAllowed);
  TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
  // With a transport army ID of 0 or less there is no distance check, so the drop waits only for
  // the population and ATTACK_COMPLETE conditions; otherwise it waits until the transport is
  // within 5 of strDropLoc.
  if (nTransportArmyID > 0) {
    TriggerCondition_ArmyDistanceToPoint(nPlayer, nTransportArmyID, strDropLoc, "<", 5);
  }
  // This Fire Event is added to the drop-off trigger, which is still current, so the attack move
  // comes after the units are deployed.
  TriggerEffect_FireEvent(our_followUpAttack);
  
  SwitchToTrigger(triggerToDeployTroops);
  TriggerEffect_FireEvent(our_dropOffTrigger);
}

/// <summary>
/// Uses no edge distance and the Qst_SpawnPoint2 marker.
/// </summary>
public String UtilsAH_ConvertAreaToTriggerString(String strAreaName) {
  return UtilsAH_ConvertAreaToTriggerString(strAreaName, 0, "Qst_SpawnPoint2");
}

public String UtilsAH_ConvertAreaToTriggerString(String strAreaName, Single nMinEdgeConstraint) {
  return UtilsAH_ConvertAreaToTriggerString(strAreaName, nMinEdgeConstraint, "Qst_SpawnPoint2");
}

/// <summary>
/// Places one strMarkerType marker for player 0 in the named area, optionally at least
/// nMinEdgeConstraint from its edge. It then reads the marker's X and Z and formats them as a
/// trigger location string. If the area is not found, it returns "0,0,0" and leaves
/// m_CurrentObjectIndex unchanged.
/// </summary>
private String UtilsAH_ConvertAreaToTriggerString(String strAreaName, Single nMinEdgeConstraint, String strMarkerType) {
  String our_returnString = "0,0,0";

  Area areaRef = FindArea(strAreaName);
  if (areaRef != null) {
    // m_CurrentObjectIndex keeps the marker and constraint names different on each successful
    // call.
    ObjectDef spawnMarker = new ObjectDef("MARKER_" + m_CurrentObjectIndex);
    spawnMarker.AddItem(strMarkerType, 1, 0);
    if (nMinEdgeConstraint > 0) {
        Constraint edge = new EdgeDistanceConstraint("tempConstraint_" + m_CurrentObjectIndex, areaRef, nMinEdgeConstraint);
        spawnMarker.AddConstraint(edge);
    }
    spawnMarker.PlaceInArea(0, areaRef, 1);
    Int32 spawnMarkerID = spawnMarker.GetUnitPlacedOfPlayer(0);
    Single nX = 0;
    Single nZ = 0;
    GetUnitPosition(spawnMarkerID, out nX, out nZ);
    m_CurrentObjectIndex++;
    our_returnString = GetTriggerLocationString(nX, nZ);
  }
  
  return our_returnString;
}

/// <summary>
/// Places a Qst_SpawnPoint2 marker the same way, with no edge constraint, and returns its X and Z.
/// If the area is missing, it logs the name through Info and returns (-1, -1), which callers can
/// test for.
/// </summary>
private Vector<Single> UtilsAH_GetAreaLocationVector(String strAreaName) {
  Area areaRef = FindArea(strAreaName);
  
  if (areaRef != null) {
    ObjectDef spawnMarker = new ObjectDef("MARKER_" + m_CurrentObjectIndex);
    spawnMarker.AddItem("Qst_SpawnPoint2", 1, 0);
    spawnMarker.PlaceInArea(0, areaRef, 1);
    m_CurrentObjectIndex++;
    Int32 spawnMarkerID = spawnMarker.GetUnitPlacedOfPlayer(0);
    Single nX = -1;
    Single nZ = -1;
    GetUnitPosition(spawnMarkerID, out nX, out nZ);
    return new Vector<Single>(nX, nZ);
  }
  
  Info("UtilsAH_GetAreaLocationVector: Failed to find area " + strAreaName);
  return new Vector<Single>(-1, -1);      
}

/// <summary>
/// Does nothing when the grouping name is null or empty. Min and max distance 0 hold the grouping
/// at the exact spot, and off-map placement is allowed. LocX and LocZ are in meters and are
/// converted to map fractions. The name comes from strPrefix and nCampIndex, so repeating both
/// repeats the name.
/// </summary>
public void UtilsAH_AddGrouping(Int32 playerID, String strCampGrouping, Single LocX, Single LocZ, String strPrefix, Int32 nCampIndex, Boolean bRotate) {
  if (!String.IsNullOrEmpty(strCampGrouping)) {
    Grouping g = new Grouping(strPrefix + nCampIndex + "_GROUPING_", strCampGrouping);
    g.SetGroupingPlaceOffMapOK(true);
    g.SetMinDistance(0);
    g.SetMaxDistance(0);
    if (bRotate == true) {
      g.SetRotationType(GroupingRotationType.AWAY_FROM_CENTER);
      g.SetRotateUnitOrientations(true);
    }
    g.PlaceAtLoc(playerID, XMetersToFraction(LocX), ZMetersToFraction(LocZ), 1);
  }
}

/// <summary>
/// Adds, once, a trigger that sets ATTACK_COMPLETE to 1 once ATTACK_TROOPS_TOTAL reaches nMaxCount.
/// For example, with a maximum of 30 and waves of 10, the third deploy brings the total to 30; the
/// flag is then set and every deploy trigger stops passing its ATTACK_COMPLETE == 0 condition.
/// Later calls keep the first maximum.
/// </summary>
public void UtilsAH_SetMaxDeployedTroopCount(Int32 nMaxCount) {
  if (m_MaxTroopCountSet == false) {
    m_MaxTroopCountSet = true;
    CreateTrigger("ATTACK_TROOPS_TOTAL", true, false);
    TriggerCondition_QuestVarCheck("ATTACK_TROOPS_TOTAL", ">=", nMaxCount);
    TriggerEffect_QuestVarSet("ATTACK_COMPLETE", 1);
  }
}

/// <summary>
/// A one-shot form: it passes no loop interval and no army check.
/// </summary>
public Int32 UtilsWA_ConditionalAttack(Single nDelay, Int32 nSpawnPlayer, Int32 nCheckPlayer, List<UnitDataSet> UnitData, List<UnitDataSet> ConditionalData, List<String> SpawnLocList, List<String> TargetLocList) {
  return UtilsWA_ConditionalAttackLoop(nDelay, nSpawnPlayer, nCheckPlayer, UnitData, ConditionalData, SpawnLocList, TargetLocList, 0, false);
}

/// <summary>
/// Picks one random spawn location and passes the wave to Core_SpawnGroup. It then reopens the
/// trigger whose ID that call returns and adds one condition per ConditionalData entry:
/// nCheckPlayer must own at least UnitCount of that type. For example, an entry (X, 3) holds the
/// trigger until nCheckPlayer has 3 or more X.
/// </summary>
public Int32 UtilsWA_ConditionalAttackLoop(Single nDelay, Int32 nSpawnPlayer, Int32 nCheckPlayer, List<UnitDataSet> UnitData, List<UnitDataSet> ConditionalData, List<String> SpawnLocList, List<String> TargetLocList, Single nWaveLoopInterval, Boolean bLoopArmyCheck) {
  Int32 our_returnValue = 0;
  
  int i_numSpawnLocs = SpawnLocList.Count;
  int i_randomLocStartIndex = RandInt(0, i_numSpawnLocs-1);
  String str_randomSpawnLoc = SpawnLocList[i_randomLocStartIndex];
  
  our_returnValue = Core_SpawnGroup(nDelay, nSpawnPlayer, UnitData, str_randomSpawnLoc, TargetLocList, nWaveLoopInterval, bLoopArmyCheck, false, null, null, null, -1);
  
  SwitchToTrigger(our_returnValue);
  
  foreach(UnitDataSet UDS in ConditionalData) {
    TriggerCondition_PlayerUnitCount(nCheckPlayer, UDS.UnitType, ">=", UDS.UnitCount);
  }
  
  return our_returnValue;
}

/// <summary>
/// Wraps one unit type in a one-entry list and passes one group with a group interval of 0, a loop
/// interval of 0 and no army check.
/// </summary>
public Int32 UtilsWA_SpawnWave(Single nDelay, Int32 nPlayer, String strUnitType, Int32 nUnitsPerGroup, List<String> SpawnLocList, List<String> TargetLocList) {
  List<UnitDataSet> UnitData = new List<UnitDataSet>();
  UnitData.Add(new UnitDataSet(strUnitType, nUnitsPerGroup));
  
  return UtilsWA_SpawnWaveLoop(nDelay, nPlayer, UnitData, 1, 0, SpawnLocList, TargetLocList, 0, false, -1);
}

/// <summary>
/// Same as the basic wave, but the entry carries nUnitMaintainCount for the per-type unit count
/// limit.
/// </summary>
public Int32 UtilsWA_SpawnWave(Single nDelay, Int32 nPlayer, String strUnitType, Int32 nUnitsPerGroup, Int32 nUnitMaintainCount, List<String> SpawnLocList, List<String> TargetLocList) {
  List<UnitDataSet> UnitData = new List<UnitDataSet>();
  UnitData.Add(new UnitDataSet(strUnitType, nUnitsPerGroup, nUnitMaintainCount));
  
  return UtilsWA_SpawnWaveLoop(nDelay, nPlayer, UnitData, 1, 0, SpawnLocList, TargetLocList, 0, false, -1);
}

/// <summary>
/// Passes nGroupCount and nGroupInterval through; the other settings match the basic wave.
/// </summary>
public Int32 UtilsWA_SpawnWave(Single nDelay, Int32 nPlayer, String strUnitType, Int32 nUnitsPerGroup, Int32 nGroupCount, Single nGroupInterval, List<String> SpawnLocList, List<String> TargetLocList) {
  List<UnitDataSet> UnitData = new List<UnitDataSet>();
  UnitData.Add(new UnitDataSet(strUnitType, nUnitsPerGroup));
  
  return UtilsWA_SpawnWaveLoop(nDelay, nPlayer, UnitData, nGroupCount, nGroupInterval, SpawnLocList, TargetLocList, 0, false, -1);
}

/// <summary>
/// Runs once. Reads the player's level from the host variable playerLevel (the starting level when
/// unset), holds it between the starting and the maximum level, and sets GT_PlayerTier right away
/// to its tier: 1 for levels 20-24, 2 for 25-29, and so on up to 5 for level 40.
/// </summary>
private void UtilsGT_PreInit() {
  if (_gtPreInitComplete == false) {
    _gtPreInitComplete = true;
    Int32 nLevel = 0;
    // If playerLevel is unset, VariableGet falls back to the starting level. If the text is not a
    // number, TryParse leaves nLevel at 0, and the clamp below raises it to the starting level.
    Int32.TryParse(VariableGet("playerLevel", _gtStartingPlayerLevel.ToString()), out nLevel);
    nLevel = Math.Min(Math.Max(nLevel, _gtStartingPlayerLevel), _gtMaxPlayerLevel);
    CreateTrigger("UtilsGT_PLAYER_TIER_" + _gtCurrentTrackingIndex, true, true);
    // Integer division places each _gtLevelsPerTier levels in one tier. For example, with a
    // starting level of 20 and 5 levels per tier, level 27 gives (27 - 20) / 5 + 1 = 2.
    TriggerEffect_QuestVarSet(_gtPlayerTier, (nLevel - _gtStartingPlayerLevel) / _gtLevelsPerTier + 1);
    _gtCurrentTrackingIndex++;
  }
}

/// <summary>
/// Runs once. For each tier, a trigger that waits for GT_PlayerTier to be that tier and then sets
/// player 0's nuggets to that tier's hitpoints and attacks.
/// </summary>
private void UtilsGT_Init() {
  if (_gtInitComplete == false) {
    _gtInitComplete = true;
    // Tier i + 1 reads index i of each stat array, so the melee and ranged arrays need at least as
    // many entries as _gtNuggetHp. Only the trigger matching the tier stored by UtilsGT_PreInit
    // passes its condition.
    for (Int32 i = 0; i < _gtNuggetHp.Length; i++) {
      CreateTrigger("UtilsGT_NUGGET_TIER_" + _gtCurrentTrackingIndex, true, false);
      TriggerCondition_QuestVarCheck(_gtPlayerTier, "==", i + 1);
      TriggerEffect_ModifyProtounit(0, _gtNuggetProtoUnit, ModifyProtoUnitFields.Hitpoints, _gtNuggetHp[i]);
      TriggerEffect_ModifyProtounit(0, _gtNuggetProtoUnit, ModifyProtoUnitFields.HandAttackHack, _gtNuggetMeleeDps[i]);
      TriggerEffect_ModifyProtounit(0, _gtNuggetProtoUnit, ModifyProtoUnitFields.RangedAttackPierce, _gtNuggetRangedDps[i]);
      _gtCurrentTrackingIndex++;
    }
  }
}
}
