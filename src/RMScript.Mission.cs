using System.Collections.Generic;

public partial class RMScript : RandomMap {


void PostInitSetup( Class cSpawnerClass )
{
    // -------------------PERSIAN ATTACKS--------------------
    // 420,0,600 -- Top spawn

    // FLAG_MAP_AS_DEFENSE must trigger on first tick, otherwise trigger will get
    // cleaned up and do nothing.
	CreateTrigger("FLAG_MAP_AS_DEFENSE", true, true);
	// This marks the mission as a defence through a quest variable that other mission logic can
	// read.
	TriggerEffect_QuestVarSet("MISSION_IS_DEFENSE", 1);

    string strTransportSpawn = "420,0,600";// -- Random spawn point for all north attacks
    string strTransportLanding = "202,0,184"; // -- Leonidas' nav point
    string strTransportAttackTarget = "106,0,159";

    // The boat follows these points in order going out and in reverse coming back. The last point
    // sits next to the landing nav point.
    List<string> TransportAttackWaypoints = new List<string>() 
    { "415,0,549", // -- One hill below Better Navpoints
        "353,0,450",
        "304,0,420", // -- Middle of bridge
        "263,0,380",
        "243,0,347",
        "220,0,280", // -- Before attack point here
         "197,0,185" }; // -- Ranged unit itself just goes past the line here

     // -- Persians
	CreateTransportAttack(7, "No_Civ_UtilityBoat","No_Inf_Spearman",16,"Event_XportAttack_1", strTransportSpawn, TransportAttackWaypoints, strTransportLanding, strTransportAttackTarget );
	CreateTransportAttack(7, "No_Civ_UtilityBoat","No_Inf_Spearman",16,"Event_XportAttack_2", strTransportSpawn, TransportAttackWaypoints, strTransportLanding, strTransportAttackTarget );
	CreateTransportAttack(7, "No_Civ_UtilityBoat","No_Inf_Spearman",16,"Event_XportAttack_3", strTransportSpawn, TransportAttackWaypoints, strTransportLanding, strTransportAttackTarget );

    // ----PERSIAN Hasdrubal Assault------------------------TYLIS
         // -- Persian only, CE Hoplite spawns
    string strP5CampTarget = "239,0,450";
    string strP6CampTarget = "439,0,216"; // -- Hasdrubal's nav point
    string strP2CampTarget = "346,0,345"; 
    string strP4CampBTarget = "352,0,364";
    string strP4CampATarget = "106,0,159";// Tylis Defense at phase2

    // ------- Age Increases for Persians
    CreateTrigger("P5_To_Age2", true, true); // -- Starts at 360 (6 minutes) mark
     // The timer is in seconds: 360 is 6 minutes, 600 is 10 and 960 is 16.
     TriggerCondition_Timer(360); // -- Next age at 600
    TriggerCondition_QuestVarCheck("DISABLE_ENEMY_CAMPS", "==", 0);  // -- Last age at 960 (16 mins)
      TriggerEffect_PlayerSetAge( 5, 2 );

    CreateTrigger("P5_To_Age3", true, true); 
    	TriggerCondition_Timer( 600 ); 
    TriggerCondition_QuestVarCheck("DISABLE_ENEMY_CAMPS", "==", 0);
	    TriggerEffect_PlayerSetAge( 5, 3 );

    CreateTrigger("P5_To_Age4", true, true);
    	TriggerCondition_Timer( 960 );
    TriggerCondition_QuestVarCheck("DISABLE_ENEMY_CAMPS", "==", 0);
	    TriggerEffect_PlayerSetAge( 5, 4 );

        // --Main Barracks
        Vector<float> P5_Barracks1 = new Vector<float>() { X = 215, Z = 459};
        Vector<float> P5_Barracks2 = new Vector<float>() { X = 220, Z = 459}; // Actual face - east
        Vector<float> P5_Barracks3 = new Vector<float>() { X = 224, Z = 454}; // Actual face - west
        // -- Market
        Vector<float> P5_Market1 = new Vector<float>() { X = 249, Z = 437}; // Actual face - NORTH (could be northwest but no way.)
        Vector<float> P5_Market2 = new Vector<float>() { X = 255, Z = 436}; // Face - NORTH (could be northwest but no way.)
        Vector<float> P5_Market3 = new Vector<float>() { X = 259, Z = 431}; // -- This is northeast of market, changes nothing.
        // -- Archery Ranges
        Vector<float> P5_Archery1 = new Vector<float>() { X = 205, Z = 459}; // Face - East
        Vector<float> P5_Archery2 = new Vector<float>() { X = 213, Z = 436}; // Face - East
        Vector<float> P5_Archery3 = new Vector<float>() { X = 238, Z = 423}; // Face - East
        // -- Stables
        Vector<float> P5_Stables1 = new Vector<float>() { X = 225, Z = 437}; // face - Southwest
        Vector<float> P5_Stables2 = new Vector<float>() { X = 223, Z = 429}; // face - Southwest NOTE: 1 TICK DEVIATION VERTICALLY
        // -- Lookout towers
        Vector<float> P5_Lookout1 = new Vector<float>() { X = 227, Z = 426}; // Face North
        Vector<float> P5_Lookout2 = new Vector<float>() { X = 268, Z = 443};

        // The arguments are player, factory unit, deployed unit, start delay in seconds, spawn
        // interval, target, spawner class, position in meters, gating quest variable, and number
        // of units to maintain.
        MakeCampAtVectorLoc(5,null,"No_Inf_Spearman",20f,15,strP5CampTarget,cSpawnerClass,P5_Market1,"P5_BARRACKS1_ISDEAD",4);
        MakeCampAtVectorLoc(5,null,"No_Inf_Spearman",240f,15,strP5CampTarget,cSpawnerClass,P5_Market2,"P5_BARRACKS2_ISDEAD",7);
        MakeCampAtVectorLoc(5,null,"No_Arc_Skirmisher",300f,20,strP5CampTarget,cSpawnerClass,P5_Barracks1,"P5_ARCHERY1_ISDEAD",4);
        MakeCampAtVectorLoc(5,null,"No_Inf_Berserker",540f,90,strP5CampTarget,cSpawnerClass,P5_Market3,"P5_BARRACKS3_ISDEAD",1);
        MakeCampAtVectorLoc(5,null,"No_Inf_ThrowingAxeman",660f,25,strP5CampTarget,cSpawnerClass,P5_Market1,"P5_BARRACKS1_ISDEAD",4); 
        MakeCampAtVectorLoc(5,null,"No_Cav_WarDog",780f,25,strP5CampTarget,cSpawnerClass,P5_Archery1,"P5_LOOKOUT1_ISDEAD",4);


        // -- ----PERSIAN Sissy Attack------------------------HELLAS
            // -- CE Hypaspist Defense

        // ------- Age Increases for Persians
        CreateTrigger("P6_To_Age2", true, true); // -- Starts at 420 (7 minutes) mark
         // Player 6 ages up at 420, 600 and 900 seconds, offset from player 5's 360, 600 and 960.
         TriggerCondition_Timer(420);
        TriggerCondition_QuestVarCheck("DISABLE_ENEMY_CAMPS", "==", 0);
      TriggerEffect_PlayerSetAge( 6, 2 );

    CreateTrigger("P6_To_Age3", true, true); 
    	TriggerCondition_Timer( 600 ); 
    TriggerCondition_QuestVarCheck("DISABLE_ENEMY_CAMPS", "==", 0);
	    TriggerEffect_PlayerSetAge( 6, 3 );

    CreateTrigger("P6_To_Age4", true, true);
    	TriggerCondition_Timer( 900 );
    TriggerCondition_QuestVarCheck("DISABLE_ENEMY_CAMPS", "==", 0);
	    TriggerEffect_PlayerSetAge( 6, 4 );

        // -- Camps
        // --Main Barracks
        Vector<float> P6_Barracks1 = new Vector<float>() { X = 418, Z = 215}; // Actual face - North
        Vector<float> P6_Barracks2 = new Vector<float>() { X = 432, Z = 209}; // Actual face - North NOTE: 1 TICK DEVIATION VERTICALLY
        Vector<float> P6_Barracks3 = new Vector<float>() { X = 438, Z = 197}; // Actual face - North NOTE: 1 TICK DEVIATION VERTICALLY
        // -- Market
        Vector<float> P6_Market1 = new Vector<float>() { X = 439, Z = 237}; // Actual face - Southeast
        Vector<float> P6_Market2 = new Vector<float>() { X = 445, Z = 225}; // Actual face - Southeast (slightly)
        Vector<float> P6_Market3 = new Vector<float>() { X = 459, Z = 222}; // Actual face - East
        // -- Archery Ranges
        Vector<float> P6_Archery1 = new Vector<float>() { X = 427, Z = 217}; // Actual face - North
        Vector<float> P6_Archery2 = new Vector<float>() { X = 441, Z = 205}; // Actual face - North NOTE: 1 TICK DEVIATION VERTICALLY
        Vector<float> P6_Archery3 = new Vector<float>() { X = 404, Z = 229}; // Face - West
        // -- Stables
        Vector<float> P6_Stables1 = new Vector<float>() { X = 411, Z = 217}; // Face - Northwest
        Vector<float> P6_Stables2 = new Vector<float>() { X = 422, Z = 234}; // Face - Northwest

        // GreatHall
        Vector<float> P6_GreatHall1 = new Vector<float>() { X = 437, Z = 188}; 
        // -- Lookout towers
        Vector<float> P6_Lookout1 = new Vector<float>() { X = 413, Z = 215};

        // This mirrors the player 5 camp list, with the same units and timings aimed at player 6's
        // target.
        MakeCampAtVectorLoc(6,null,"No_Inf_Spearman",20f,15,strP6CampTarget,cSpawnerClass,P6_Market1,"P6_BARRACKS1_ISDEAD",4);
        MakeCampAtVectorLoc(6,null,"No_Inf_Spearman",240f,20,strP6CampTarget,cSpawnerClass,P6_Market2,"P6_BARRACKS2_ISDEAD",7);
        MakeCampAtVectorLoc(6,null,"No_Arc_Skirmisher",300f,20,strP6CampTarget,cSpawnerClass,P6_Barracks1,"P6_ARCHERY1_ISDEAD",4);
        MakeCampAtVectorLoc(6,null,"No_Inf_Berserker",540f,90,strP6CampTarget,cSpawnerClass,P6_Market3,"P6_BARRACKS3_ISDEAD",1);
        MakeCampAtVectorLoc(6,null,"No_Inf_ThrowingAxeman",660f,25,strP6CampTarget,cSpawnerClass,P6_Market1,"P6_BARRACKS1_ISDEAD",4);
        MakeCampAtVectorLoc(6,null,"No_Cav_WarDog",780f,25,strP6CampTarget,cSpawnerClass,P6_Lookout1,"P6_LOOKOUT1_ISDEAD",4);

        // ----PERSIAN CAMPS

        // -- Top Western Camp Site P4_CAMP1_ - 3 normal + 1 hidden - Northwest
        Vector<float> P4_Camp1_A_Stable1 = new Vector<float>() { X = 60, Z = 543};
        Vector<float> P4_Camp1_A_Stable2 = new Vector<float>() { X = 55, Z = 540};
        Vector<float> P4_Camp1_A_Stable3 = new Vector<float>() { X = 53, Z = 535}; // Just under bridge - West

        // -- Bottom-West Camp Site P4_CAMP2_ - 2 normal + 1 hidden - Northwest
        Vector<float> P4_Camp2_A_Stable1 = new Vector<float>() { X = 50, Z = 409};
        Vector<float> P4_Camp2_A_Stable2 = new Vector<float>() { X = 46, Z = 406};

        // -- Top Eastern Camp Site P4_CAMP3_ - 3 normal + 1 hidden - East
        Vector<float> P4_Camp3_A_Stable1 = new Vector<float>() { X = 558, Z = 50}; 
        Vector<float> P4_Camp3_A_Stable2 = new Vector<float>() { X = 559, Z = 43};
        Vector<float> P4_Camp3_A_Stable3 = new Vector<float>() { X = 549, Z = 39}; // East

        // -- Middle-East Camp Site P4_CAMP4_ - 2 normal + 1 hidden - East
        Vector<float> P4_Camp4_A_Stable1 = new Vector<float>() { X = 585, Z = 293};
        Vector<float> P4_Camp4_A_Stable2 = new Vector<float>() { X = 589, Z = 286};

        // START OF NEW CAMP SET UPS

            // - A - ACTIVE CAMPS
        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",180f,40,strP4CampATarget,cSpawnerClass,P4_Camp1_A_Stable1,"P4_CAMP1_A_STABLES1_ISDEAD",5);
        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",300f,42,strP4CampATarget,cSpawnerClass,P4_Camp1_A_Stable2,"P4_CAMP1_A_STABLES2_ISDEAD",5);
        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",600f,45,strP4CampATarget,cSpawnerClass,P4_Camp1_A_Stable3,"P4_CAMP1_A_STABLES3_ISDEAD",5);

        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",300f,40,strP4CampATarget,cSpawnerClass,P4_Camp2_A_Stable1,"P4_CAMP2_A_STABLES1_ISDEAD",5);
        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",480f,42,strP4CampATarget,cSpawnerClass,P4_Camp2_A_Stable2,"P4_CAMP2_A_STABLES2_ISDEAD",5);
        

        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",180f,40,strP4CampATarget,cSpawnerClass,P4_Camp3_A_Stable1,"P4_CAMP3_A_STABLES1_ISDEAD",5);
        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",300f,42,strP4CampATarget,cSpawnerClass,P4_Camp3_A_Stable2,"P4_CAMP3_A_STABLES2_ISDEAD",5);
        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",600f,45,strP4CampATarget,cSpawnerClass,P4_Camp3_A_Stable3,"P4_CAMP3_A_STABLES3_ISDEAD",8);


        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",300f,40,strP4CampATarget,cSpawnerClass,P4_Camp4_A_Stable1,"P4_CAMP4_A_STABLES1_ISDEAD",5);
        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",600f,42,strP4CampATarget,cSpawnerClass,P4_Camp4_A_Stable2,"P4_CAMP4_A_STABLES2_ISDEAD",8);

        // ------- - B - INACTIVE CAMPS (USE EVENT VARIABLE).----------------

        // -- Camp 1
        FactoryDisabler("P4_CAMP1_B_STABLES1_ISDEAD");
        FactoryDisabler("P4_CAMP1_B_STABLES2_ISDEAD");
        FactoryDisabler("P4_CAMP1_B_STABLES3_ISDEAD");

        // -- Camp 2
        FactoryDisabler("P4_CAMP2_B_STABLES1_ISDEAD");
        FactoryDisabler("P4_CAMP2_B_STABLES2_ISDEAD");

        // -- Camp3
        FactoryDisabler("P4_CAMP3_B_STABLES1_ISDEAD");
        FactoryDisabler("P4_CAMP3_B_STABLES2_ISDEAD");
        FactoryDisabler("P4_CAMP3_B_STABLES3_ISDEAD");

        // -- Camp 4
        FactoryDisabler("P4_CAMP4_B_STABLES1_ISDEAD");
        FactoryDisabler("P4_CAMP4_B_STABLES2_ISDEAD");


        // -- Camp1
       FactoryEnabler("P4_CAMP1_B_STABLES1_ISDEAD","P4_THRACE_WEST_CHANGE"); 
       FactoryEnabler("P4_CAMP1_B_STABLES2_ISDEAD","P4_THRACE_WEST_CHANGE"); 
       FactoryEnabler("P4_CAMP1_B_STABLES3_ISDEAD","P4_THRACE_WEST_CHANGE"); 

       // -- Camp2
       FactoryEnabler("P4_CAMP2_B_STABLES1_ISDEAD","P4_THRACE_WEST_CHANGE"); 
       FactoryEnabler("P4_CAMP2_B_STABLES2_ISDEAD","P4_THRACE_WEST_CHANGE"); 

       // -- Camp3
       FactoryEnabler("P4_CAMP3_B_STABLES1_ISDEAD","P4_THRACE_EAST_CHANGE"); 
       FactoryEnabler("P4_CAMP3_B_STABLES2_ISDEAD","P4_THRACE_EAST_CHANGE"); 
       FactoryEnabler("P4_CAMP3_B_STABLES3_ISDEAD","P4_THRACE_EAST_CHANGE"); 

       // -- Camp 4
       FactoryEnabler("P4_CAMP4_B_STABLES1_ISDEAD","P4_THRACE_EAST_CHANGE"); 
       FactoryEnabler("P4_CAMP4_B_STABLES2_ISDEAD","P4_THRACE_EAST_CHANGE"); 

       // ------- Remaining camps, at the same sites as the active ones.
        // -- Camp1
        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",180f,40,strP4CampBTarget,cSpawnerClass,P4_Camp1_A_Stable1,"P4_CAMP1_B_STABLES1_ISDEAD",5);
        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",300f,42,strP4CampBTarget,cSpawnerClass,P4_Camp1_A_Stable2,"P4_CAMP1_B_STABLES2_ISDEAD",5);
        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",600f,45,strP4CampBTarget,cSpawnerClass,P4_Camp1_A_Stable3,"P4_CAMP1_B_STABLES3_ISDEAD",5);

        // -- Camp2
        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",300f,40,strP4CampBTarget,cSpawnerClass,P4_Camp2_A_Stable1,"P4_CAMP2_B_STABLES1_ISDEAD",5);
        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",480f,42,strP4CampBTarget,cSpawnerClass,P4_Camp2_A_Stable2,"P4_CAMP2_B_STABLES2_ISDEAD",5);

        // -- Camp3
        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",180f,40,strP4CampBTarget,cSpawnerClass,P4_Camp3_A_Stable1,"P4_CAMP3_B_STABLES1_ISDEAD",5);
        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",300f,42,strP4CampBTarget,cSpawnerClass,P4_Camp3_A_Stable2,"P4_CAMP3_B_STABLES2_ISDEAD",5);
        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",600f,45,strP4CampBTarget,cSpawnerClass,P4_Camp3_A_Stable3,"P4_CAMP3_B_STABLES3_ISDEAD",8);

        // -- Camp 4
        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",300f,40,strP4CampBTarget,cSpawnerClass,P4_Camp4_A_Stable1,"P4_CAMP4_B_STABLES1_ISDEAD",5);
        MakeCampAtVectorLoc(4,null,"No_Cav_Horseman",600f,42,strP4CampBTarget,cSpawnerClass,P4_Camp4_A_Stable2,"P4_CAMP4_B_STABLES2_ISDEAD",8);


//--------------------CE DEFENDER--------HELLAS(6) and TYLISS(5)
    // Permanent CE Hoplite spawns
    MakeCampAtVectorLoc(7,null,"No_Inf_Spearman",0f,20,strP4CampBTarget,cSpawnerClass,P5_Market1,"P5_BARRACKS1_ISDEAD",40);
    MakeCampAtVectorLoc(7,null,"No_Inf_Spearman",0f,20,strP4CampBTarget,cSpawnerClass,P6_Market1,"P6_BARRACKS1_ISDEAD",40);

    // -------------SPARTAN DEFENDERS
        Vector<float> HellasTyli_P2_01 = new Vector<float>() { X = 311, Z = 341}; // Southeast
        Vector<float> HellasTyli_P2_02 = new Vector<float>() { X = 374, Z = 334}; // Southeast

        Vector<float> HellasTyli_P2_03 = new Vector<float>() { X = 288, Z = 306};
        Vector<float> P2_City1 = new Vector<float>() { X = 284, Z = 289};
        Vector<float> HellasTyli_P2_05 = new Vector<float>() { X = 311, Z = 292};
        Vector<float> HellasTyli_P2_06 = new Vector<float>() { X = 276, Z = 350};
        Vector<float> HellasTyli_P2_07 = new Vector<float>() { X = 334, Z = 310};

        // CE HYPASPIST DEF - Passive Aggressive Forts
        MakeCampAtVectorLoc(2,null,"Ce_Inf_Spearman",0f,10,strP2CampTarget,cSpawnerClass,HellasTyli_P2_03,"P2_CITY_BARRACKS1_ISDEAD",12);
        MakeCampAtVectorLoc(2,null,"Ce_Inf_Spearman",0f,10,strP2CampTarget,cSpawnerClass,P2_City1,"P2_CITY_BARRACKS2_ISDEAD",12);

    // ----------------BOTH SPARTAN AREA PATROLS------------

    // SPARTAN01

		List<RMScript.Vector<int>> P2_City_patrol_1 = new List<RMScript.Vector<int>>();
            P2_City_patrol_1.Add(new Vector<int>(){X=302,Z=366});
            P2_City_patrol_1.Add(new Vector<int>(){X=291,Z=356});
            P2_City_patrol_1.Add(new Vector<int>(){X=323,Z=340});
    // SPARTAN02
		List<RMScript.Vector<int>> P2_City_patrol_2 = new List<RMScript.Vector<int>>();
			P2_City_patrol_2.Add(new Vector<int>(){X=362,Z=321});
	        P2_City_patrol_2.Add(new Vector<int>(){X=429,Z=348});
	        P2_City_patrol_2.Add(new Vector<int>(){X=369,Z=300});

	    List<List<RMScript.Vector<int>>> P2_CityPatrols = new List<List<RMScript.Vector<int>>>();
		P2_CityPatrols.Add( P2_City_patrol_1 );
		P2_CityPatrols.Add( P2_City_patrol_2 );

	    int player_number = 2;
	    // The army is deployed once at this size. The value is also passed as the AI maximum, so
	    // respawns cannot exceed it.
	    int P2_Patrol_Size = 6; // Expected number of units in patrol. With the new spawning system, the army
	                            // will never grow to be larger than this.

	    int armyID = -1;
	    string strPatrolStart = "";
	    // Patrol setup talks to the AI through a fixed call order. First come the patrol count and
	    // maximum size, then for each patrol addNewPatrol with its waypoint count, that many X
	    // then Z coordinates, and finally createPatrolWithArmy.
	    CreateTrigger("PATROL");
	   	SetTriggerRunImmediately(true);
	   	// Declare parameter counts
		TriggerEffect_AIFunc(player_number, "setPatrolCount", P2_CityPatrols.Count);
		TriggerEffect_AIFunc(player_number, "setMaxPatrolSize", P2_Patrol_Size);

		for( int i = 0; i < P2_CityPatrols.Count; i++ )
		{			
			// Create army
			armyID = CreateArmy(player_number, "Patrol army "+i.ToString());

			// Create and declare waypoints
			strPatrolStart = GetTriggerLocationString(P2_CityPatrols[i][0].X, P2_CityPatrols[i][0].Z);
			// Each patrol army appears at its own first waypoint, so the route starts where the
			// units already stand.
			TriggerEffect_ArmyDeploy(player_number, armyID, "Ce_Inf_Spearman", strPatrolStart, P2_Patrol_Size, "true");

			// The count passed here must match the number of coordinate pairs sent next. Two
			// patrols of 3 points each make 2 addNewPatrol calls and 12 coordinate calls.
			TriggerEffect_AIFunc(player_number, "addNewPatrol", P2_CityPatrols[i].Count);
			for( int j = 0; j < P2_CityPatrols[i].Count; j++ )
			{
				// We must account for the possibility that the waypoints may be closed to edge of map,
				// and be off (x,z). These are corrected by the AI.
				// Add X
				TriggerEffect_AIFunc(player_number, "addPatrolXCoord", P2_CityPatrols[i][j].X);
				TriggerEffect_AIFunc(player_number, "addPatrolZCoord", P2_CityPatrols[i][j].Z);
			}
			// This binds the just-declared route to the army created in this loop pass.
			TriggerEffect_AIFunc(player_number, "createPatrolWithArmy", armyID);
		}

		// This event receptor disables all Persian camps
	    CreateTrigger("DISABLE_ALL_ENEMY_CAMPS_" + m_CurrentTriggerIndex);
        TriggerCondition_QuestVarCheck("DISABLE_ENEMY_CAMPS", "==", 1);

        // Stable Camps(P4)
        // Both CAMPS are mutually set as one to disable the other camps, otherwise they'd dispense any alternate Units (Because it's Thrace) - P4
        // QVs

        // Thrace - Stable Camps
        TriggerEffect_QuestVarSet("P4_CAMP1_A_STABLES1_ISDEAD",1);
        TriggerEffect_QuestVarSet("P4_CAMP1_A_STABLES2_ISDEAD",1);
        TriggerEffect_QuestVarSet("P4_CAMP1_A_STABLES3_ISDEAD",1);

        TriggerEffect_QuestVarSet("P4_CAMP2_A_STABLES1_ISDEAD",1);
        TriggerEffect_QuestVarSet("P4_CAMP2_A_STABLES2_ISDEAD",1);

        TriggerEffect_QuestVarSet("P4_CAMP3_A_STABLES1_ISDEAD",1);
        TriggerEffect_QuestVarSet("P4_CAMP3_A_STABLES2_ISDEAD",1);
        TriggerEffect_QuestVarSet("P4_CAMP3_A_STABLES3_ISDEAD",1);


           TriggerEffect_QuestVarSet("P4_CAMP4_A_STABLES1_ISDEAD",1);
        TriggerEffect_QuestVarSet("P4_CAMP4_A_STABLES2_ISDEAD",1);

        // Koiense - Stable Camps
        TriggerEffect_QuestVarSet("P4_CAMP1_B_STABLES1_ISDEAD",1);
        TriggerEffect_QuestVarSet("P4_CAMP1_B_STABLES2_ISDEAD",1);
        TriggerEffect_QuestVarSet("P4_CAMP1_B_STABLES3_ISDEAD",1);

        TriggerEffect_QuestVarSet("P4_CAMP2_B_STABLES1_ISDEAD",1);
        TriggerEffect_QuestVarSet("P4_CAMP2_B_STABLES2_ISDEAD",1);

        TriggerEffect_QuestVarSet("P4_CAMP3_B_STABLES1_ISDEAD",1);
        TriggerEffect_QuestVarSet("P4_CAMP3_B_STABLES2_ISDEAD",1);
        TriggerEffect_QuestVarSet("P4_CAMP3_B_STABLES3_ISDEAD",1);

        TriggerEffect_QuestVarSet("P4_CAMP4_B_STABLES1_ISDEAD",1);
        TriggerEffect_QuestVarSet("P4_CAMP4_B_STABLES2_ISDEAD",1);
        // ---------------------------------------------------------------P5 CAMPS (TYLIS)----------TYLIS
        // Archery Ranges
        TriggerEffect_QuestVarSet("P5_ARCHERY1_ISDEAD",1);
        TriggerEffect_QuestVarSet("P5_ARCHERY2_ISDEAD",1);
        TriggerEffect_QuestVarSet("P5_ARCHERY3_ISDEAD",1);
        // Barracks
        TriggerEffect_QuestVarSet("P5_BARRACKS1_ISDEAD",1);
        TriggerEffect_QuestVarSet("P5_BARRACKS2_ISDEAD",1);
        TriggerEffect_QuestVarSet("P5_BARRACKS3_ISDEAD",1);
        // Fortresses
        TriggerEffect_QuestVarSet("P5_FORTRESS1_ISDEAD",1);
        TriggerEffect_QuestVarSet("P5_FORTRESS2_ISDEAD",1);
        // Greathall
        TriggerEffect_QuestVarSet("P5_GREATHALL1_ISDEAD",1);
        // Stables
        TriggerEffect_QuestVarSet("P5_STABLES1_ISDEAD",1);
        TriggerEffect_QuestVarSet("P5_STABLES2_ISDEAD",1);
        // Personal Lookout Towers
        TriggerEffect_QuestVarSet("P5_LOOKOUT1_ISDEAD",1);
        TriggerEffect_QuestVarSet("P5_LOOKOUT2_ISDEAD",1);
        // ------------------------------------P6 CAMPS (HELLAS)--------------HELLAS
        // Archery Ranges
        TriggerEffect_QuestVarSet("P6_ARCHERY1_ISDEAD",1);
        TriggerEffect_QuestVarSet("P6_ARCHERY2_ISDEAD",1);
        TriggerEffect_QuestVarSet("P6_ARCHERY3_ISDEAD",1);
        // Barracks
        TriggerEffect_QuestVarSet("P6_BARRACKS1_ISDEAD",1);
        TriggerEffect_QuestVarSet("P6_BARRACKS2_ISDEAD",1);
        TriggerEffect_QuestVarSet("P6_BARRACKS3_ISDEAD",1);
        // Fortresses
        TriggerEffect_QuestVarSet("P6_FORTRESS1_ISDEAD",1);
        TriggerEffect_QuestVarSet("P6_FORTRESS2_ISDEAD",1);
        // Greathall
        TriggerEffect_QuestVarSet("P6_GREATHALL1_ISDEAD",1);
        // Stables
        TriggerEffect_QuestVarSet("P6_STABLES1_ISDEAD",1);
        TriggerEffect_QuestVarSet("P6_STABLES2_ISDEAD",1);
        // Personal Lookout Towers
        TriggerEffect_QuestVarSet("P6_LOOKOUT1_ISDEAD",1);
        TriggerEffect_QuestVarSet("P6_LOOKOUT2_ISDEAD",1);
}  




        // -- Helper method: converts the location's meter coordinates to map fractions and makes the camp there.
        public void MakeCampAtVectorLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float
                                          nSpawnInterval, string strTargetLoc, Class cSpawnerClass,
                                          Vector<float> location, string strReqQuestVar, int MaintainCount )
        {
            // Positions are held in map meters and converted per axis to map fractions before the
            // camp is made.
            UtilsCA_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval,
                                strTargetLoc, cSpawnerClass, RandomMap.XMetersToFraction(location.X), RandomMap.ZMetersToFraction(location.Z),
                                strReqQuestVar, MaintainCount );
        }


// -- Persian Custom Variable Disablers/Enablers----------------
    // Used to enable camps that were disabled, once the event quest variable is set. (Enabler)
    public void FactoryEnabler( string strQV, string strEventQV )
    {
        // The enabler fires only when the event variable is 1 and the camp variable is still 2,
        // the held value set by FactoryDisabler. It resets the camp to 0. A camp already set to 1,
        // for instance by the disable-all trigger, is left alone and does not come back.
        CreateTrigger("CUSTOM_QV_ENABLE_" + strQV + "_" + m_CurrentTriggerIndex);
        // Both conditions are required. The event alone must not revive a camp that was never held
        // or was shut down.
        TriggerCondition_QuestVarCheck(strEventQV, "==", 1);
	    TriggerCondition_QuestVarCheck( strQV, "==", 2 );
	    TriggerEffect_QuestVarSet( strQV, 0 );
        m_CurrentTriggerIndex++;
    }
    // Used to disable camps(Disabler)
    public void FactoryDisabler( string strQV )
        {
            // The disabler moves a camp variable from 0 to 2. The 2 value means held until its
            // event. It must be created before the matching camp so the camp starts held rather
            // than running.
            CreateTrigger("CUSTOM_QV_DISABLE_" + strQV + "_" + m_CurrentTriggerIndex, true, true );
            TriggerCondition_QuestVarCheck( strQV, "==", 0 );
            TriggerEffect_QuestVarSet( strQV, 2 );
            m_CurrentTriggerIndex++;
        }

        // --Transport
        public void CreateTransportAttack(int nPlayer, string xportProto, string attackProto, int attackSize,
                                        string strEventVar, string xportSpawnLoc, List<string> attackWaypoints,
                                        string attackSpawnLoc, string attackDestination )
        {
            // Army and trigger names include m_CurrentTriggerIndex to stay unique across the three
            // calls that share the same event-free player and route.
            int armyXPort = CreateArmy(nPlayer, "XPORT_ARMY_" + nPlayer + "_" + m_CurrentTriggerIndex );
            int armyAttack = CreateArmy(nPlayer, "ATTACK_ARMY_" + nPlayer + "_" + m_CurrentTriggerIndex );
            int tiSpawnXPort = CreateTrigger("X_XPORT_SPAWN_" + m_CurrentTriggerIndex);
            int tiSpawnAttack = CreateTrigger("X_ATTACK_SPAWN_" + m_CurrentTriggerIndex);
            int tiDeleteXPort = CreateTrigger("X_XPORT_DELETE_" + m_CurrentTriggerIndex);

            // The caller's list is copied because the return path below removes from it and
            // reverses it. PostInitSetup passes the same TransportAttackWaypoints list to three
            // calls, so editing it in place would hand the second and third calls a shortened,
            // reversed route.
            List<string> waypointsCopy = new List<string>();
            attackWaypoints.ForEach(s => waypointsCopy.Add(s));

            List<int> tiMoveXPort = new List<int>();
            for( int i = 0; i < waypointsCopy.Count; i++ )
            {
                int ti = CreateTrigger("X_XPORT_MOVE_" + i.ToString() + m_CurrentTriggerIndex);
                tiMoveXPort.Add( ti );
            }

            List<int> tiMoveBackXPort = new List<int>();
            for( int i = 0; i < waypointsCopy.Count; i++ )
            {
                int ti = CreateTrigger("X_XPORT_RETURN_" + i.ToString() + m_CurrentTriggerIndex);
                tiMoveBackXPort.Add( ti );
            }

            // Spawn the transport and behind it 'attackSize' number of soldiers.
            SwitchToTrigger(tiSpawnXPort);
            TriggerCondition_QuestVarCheck( strEventVar, "==", 1);

            TriggerEffect_ArmyDeploy(nPlayer, armyXPort, xportProto, xportSpawnLoc, 1, "false");

            // Move transport to waypoints. When transport reaches its destination,
            // start spawning attack units.
            TriggerEffect_FireEvent(tiMoveXPort[0]);
            // At least one waypoint is required, since tiMoveXPort[0] and tiMoveBackXPort[0] are
            // read unconditionally. An empty list throws instead of building an attack.
            for( int i = 0; i < waypointsCopy.Count; i++ )
            {
                SwitchToTrigger(tiMoveXPort[i]);
                // Chain triggers start inactive so they run only when the previous step fires
                // them, never on their own.
                SetTriggerActive(false);
                TriggerEffect_ArmyMove(nPlayer, armyXPort, waypointsCopy[i], "false",
                                        ( i + 1 == waypointsCopy.Count )? tiSpawnAttack : tiMoveXPort[i + 1] );
            }

            // When transport reaches its destination, start spawning attack units.
            SwitchToTrigger(tiSpawnAttack);
            // The attack army deploys at attackSpawnLoc (the landing point) once the boat arrives,
            // then walks to attackDestination. Return of the boat starts at the same moment.
            SetTriggerActive(false);
            TriggerEffect_ArmyDeploy(nPlayer, armyAttack, attackProto, attackSpawnLoc, attackSize, "true");
            // Send the units to the specified attack destination
            TriggerEffect_ArmyMove(nPlayer, armyAttack, attackDestination, "false" );

            TriggerEffect_FireEvent(tiMoveBackXPort[0]);

            // We must make a sequence of triggers to allow the transport to travel back to its spawn destination,
            // following the waypoints in reverse order.
            waypointsCopy.RemoveAt( waypointsCopy.Count - 1 );
            waypointsCopy.Reverse();
            waypointsCopy.Add( xportSpawnLoc );

            for( int i = 0; i < waypointsCopy.Count; i++ )
            {
                SwitchToTrigger(tiMoveBackXPort[i]);
                SetTriggerActive(false);
                TriggerEffect_ArmyMove(nPlayer, armyXPort, waypointsCopy[i],
                                       "false", ( i + 1 == waypointsCopy.Count )? tiDeleteXPort : tiMoveBackXPort[i + 1] );
            }

            // Once transport reaches its spawn destination, delete the transport army.
            SwitchToTrigger(tiDeleteXPort);
            // The transport army is destroyed only after the final return leg, so an attack that
            // never finishes its route leaves the boat on the map.
            SetTriggerActive(false);
            TriggerEffect_ArmyDestroy(nPlayer, armyXPort);

            // The index is bumped once per attack, after all names are built, so every trigger and
            // army of one attack share the same suffix and the next attack gets a fresh one.
            ++m_CurrentTriggerIndex;
        }

    public Dictionary<string, RMScript.TerrainData> terrainList = new Dictionary<string, RMScript.TerrainData>();
    public Dictionary<RMScript.TerrainPickerRegionType, RMScript.AnimalCollective> animalList = new Dictionary<RMScript.TerrainPickerRegionType, RMScript.AnimalCollective>();
    private Class playerGroupingClass = new Class("player Grouping");
    /// <summary>
    /// This is a string-table reference, not literal text.
    /// </summary>
    private string m_PopupTextResourceBonus = "{61954}";
    private int m_CurrentCTTriggerIndex = 1001;
    private int m_CurrentCHTriggerIndex = 1001;
    private int m_TechStatusActive = 2;
    private int m_TechStatusObtainable = 1;
    private int[] m_TechData_Start = new int[] { 74, 113, 780, 833, 1916, 1420, 1576, 2364 };
    private int[,] m_TechData_Age = new int[,] { { 0, 1, 2 }, { 110, 111, 112 }, { 773, 774, 775 }, { 830, 831, 832 }, { 1917, 1918, 1919 }, { 1483, 1418, 1419 }, { 1573, 1574, 1575 }, { 2365, 2366, 2367 } };
    private int[,] m_TechData_ChampionAge = new int[,] { { 0, 1498, 1179 }, { 110, 111, 112 }, { 1777, 1499, 1181 }, { 1757, 1500, 1180 }, { 1917, 1992, 1993 }, { 1483, 1501, 1505 }, { 1744, 1646, 1648 }, { 2365, 2467, 2468 } };
    private int[,] m_TechData_DummyAge = new int[,] { { -1, -1, -1 }, { 442, 443, 444 }, { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 }, { 1484, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 } };
    private int _gtCurrentTrackingIndex = 1001;
    private readonly int _gtLevelsPerTier = 5;
    private readonly int _gtMaxPlayerLevel = 40;
    private readonly string _gtNuggetProtoUnit = "Nugget";
    private readonly float[] _gtNuggetHp = new float[] { 150f, 180f, 225f, 450f, 700f };
    private readonly float[] _gtNuggetMeleeDps = new float[] { 0.18f, 0.18f, 0.27f, 0.55f, 0.7f };
    private readonly float[] _gtNuggetRangedDps = new float[] { 0.15f, 0.15f, 0.27f, 0.55f, 0.7f };
    private readonly string _gtPlayerTier = "GT_PlayerTier";
    private readonly int _gtStartingPlayerLevel = 20;
    private int m_CurrentCampIndex = 1001;
    private int m_CurrentGroupIndex = 1001;
    private int m_CurrentForceCompleteIndex = 1;
    private int m_CurrentObjectIndex = 1;
    private int m_CurrentAreaIndex = 1;
    private int m_MaxPopAllowed = 180;
    /// <summary>
    /// This counter keeps generated trigger and army names unique. The helpers above advance it
    /// after each use.
    /// </summary>
    private int m_CurrentTriggerIndex = 1001;
}
