/*
 * Moves the deer of the current hunt level along looping waypoint routes and turns hits into the
 * end of the hunt. Start reads levelNo from PlayerPrefs, zeroes the static cash counters, and
 * picks each deer's starting waypoint and the level's reward. Update then calls that level's
 * movement method every frame. Another script must hand the deer objects in through myFunc before
 * movement runs, and their array order decides which flag and waypoint index belong to which deer.
 * A hit goes through playDiedAnimationDeer, which stops that deer and, once all are down, reports
 * the outcome, unlocks the next level and adds cash to totalCash. playRunAnimationDeer instead
 * speeds every deer up and reports a failed hunt.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
// deers movement
public class deersMovementScript : MonoBehaviour {



	/// <summary>
	/// Waypoints for each level, assigned in the Inspector. Levels 1 to 10 cycle through indices 0
	/// to 5 and levels 11 to 15 through 0 to 11, so each array that is read needs at least 6 or 12
	/// entries. A shorter array throws IndexOutOfRangeException as soon as an index passes its end.
	/// </summary>
	public Transform[] targetForLevel1;
	public Transform[] targetForLevel2;
	public Transform[] targetForLevel3;
	public Transform[] targetForLevel4;
	public Transform[] targetForLevel5;
	public Transform[] targetForLevel6;
	public Transform[] targetForLevel7;
	public Transform[] targetForLevel8;
	public Transform[] targetForLevel9;
	public Transform[] targetForLevel10;
	public Transform[] targetForLevel11;
	public Transform[] targetForLevel12;
	public Transform[] targetForLevel13;
	public Transform[] targetForLevel14;
	public Transform[] targetForLevel15;

	/// <summary>
	/// Deer objects supplied by myFunc. Element 0 moves under flag and enableFlag, element 1 under
	/// flag1 and enableFlag1, and so on up to element 3. It stays null until myFunc is called, and
	/// every movement method indexes it directly, so Update throws until then.
	/// </summary>
	private GameObject[] findEnableDeers;
	private GameObject deer1;


	/// <summary>
	/// Distance from each deer to its current waypoint, recomputed every frame right after the move
	/// and only compared against 10. distance belongs to element 0, distance1 to element 1, and so
	/// on.
	/// </summary>
	private float distance;
	private float distance1;
	private float distance2;
	private float distance3;
	private int i;
	private int j;
	/// <summary>
	/// Units per second shared by every deer. It starts at 2 and playRunAnimationDeer raises it to
	/// 20, which speeds up all deer still moving, not only the one that was hit.
	/// </summary>
	private float speed=2;
	/// <summary>
	/// Distance a deer may cover this frame, speed times Time.deltaTime.
	/// </summary>
	private float step;
	/// <summary>
	/// One moving flag per deer slot. While a flag is true, the matching movement block runs every
	/// frame. checkforCurrentDeerHit sets it false when that deer is hit, which freezes the deer
	/// where it stands. The hunt can only end once every flag the level uses is false, and nothing
	/// in this class sets a flag back to true.
	/// </summary>
	private bool flag=true;
	private bool flag1=true;
	private bool flag2=true;
	private bool flag3=true;

	/// <summary>
	/// Index of the waypoint each deer is heading for. Start seeds them per level so that deer
	/// sharing one route begin at different points of it. The movement methods advance them and
	/// wrap them back to 0.
	/// </summary>
	private int enableFlag;
	private int enableFlag1;
	private int enableFlag2;
	private int enableFlag3;
	/// <summary>
	/// Current level, read once from PlayerPrefs in Start. Update's switch uses this copy, so a
	/// levelNo written to PlayerPrefs during the hunt does not change how the running scene moves
	/// its deer.
	/// </summary>
	private int levelNo;
	/// <summary>
	/// Base cash for the level, set in Start from 200 up to 1500. It is added to the three shot
	/// bonuses whenever cash is saved.
	/// </summary>
	public static int reward;


	/// <summary>
	/// Per-hit bonuses, zeroed in Start and summed with reward when cash is saved. Being public
	/// static, they can be written by other scripts, and they keep their values across scene loads
	/// unless reset.
	/// </summary>
	public static int cashForHeadShot;
	public static int cashForBodyShot;
	public static int cashForLegShot;
	/// <summary>
	/// Outcome flag for other scripts. Every completion branch sets it true and every failure
	/// branch sets it false. Start does not reset it, so it keeps the last hunt's value until one
	/// of those branches runs.
	/// </summary>
	[System.NonSerialized]
	public static bool enableNextButton=true;

	/// <summary>
	/// Result text read by other scripts. stringForHuntComplete receives both "Hunt Complete" and
	/// "Hunt Failed" in this class. As statics, both keep their values across scene loads.
	/// </summary>
	public static string stringForHuntComplete;
	public static string stringForHuntFailed;

	/// <summary>
	/// Cash earned in this hunt: reward plus the three shot bonuses, recomputed just before each
	/// save to totalCash.
	/// </summary>
	public static int resultingCash;

	/// <summary>
	/// Total read from the "totalCash" key just before it is increased. PlayerPrefs.GetInt returns
	/// 0 when the key has never been written, so the first save stores resultingCash alone.
	/// </summary>
	int savedCash;

	public static string hitonhead;
	/// <summary>
	/// Deciding check for levels 6 to 10: when the last deer falls, true leads to completion and
	/// false to a failed hunt. Start sets it false, and nothing in this class sets it true.
	/// </summary>
	public static bool flagForSpecificHit;
	public bool AdCalled;
	//PauseGameobject
	public GameObject PauseGameobject;



	//start method
	void Start()
	{
		//code for removing ads if Already Added
		AdsManager.SharedObject().HideAdmobInterstitial();
		AdsManager.SharedObject().HideBanner ();
		//ends here




		//Setting Reward and on head shot
		reward=0;
		// The static counters outlive the scene, so they are zeroed here. Otherwise bonuses from
		// an earlier hunt would be added to this level's cash.
		cashForHeadShot=0;
		cashForBodyShot = 0;
		cashForLegShot = 0;
		flagForSpecificHit = false;

		// Matches the field initializer. The deer move at 2 units per second until
		// playRunAnimationDeer changes it.
		speed=2;

		//getting Values from shared Prefernce
		levelNo=PlayerPrefs.GetInt ("levelNo");

		// Chooses each deer's starting waypoint index and the level reward. A levelNo outside 1 to
		// 15 matches no case, and that includes 0 when the key was never written. In that case the
		// indices stay 0, reward stays 0 and Update moves nothing.
		switch (levelNo) 
		{
			//Level One setup and Reward
		case 1:
			// Level 1 sends deer 0 toward waypoint 1 and deer 1 toward waypoint 2 of its route.
			// enableFlag2 and enableFlag3 keep their default 0 and are not read for this level.
			enableFlag=1;
			enableFlag1=2;
			reward=200;

			break;

//-------------------------------------------------------------------------------------------
			//Level Two setup and Reward
		case 2:
			// Three deer start one waypoint apart, at 1, 2 and 3, so they trail each other around
			// a single loop.
			enableFlag=1;
			enableFlag1=2;
			enableFlag2=3;
			reward=200;
			break;

//-------------------------------------------------------------------------------------------
			//Level Three setup and Reward

		case 3:
			// Level 3 starts its three deer at indices 3, 4 and 5.
			enableFlag=3;
			enableFlag1=4;
			enableFlag2=5;
			reward=200;
			break;

//-------------------------------------------------------------------------------------------
			//Level Four setup and Reward

		case 4:
			// Two deer start at 4 and 5, the last slots before the wrap at 6. Deer 1 therefore
			// turns back to waypoint 0 right after its first approach: 5 advances to 6 and is
			// reset to 0 on the next frame.
			enableFlag=4;
			enableFlag1=5;
			reward=200;

			break;
//-------------------------------------------------------------------------------------------
			//Level Five setup and Reward

		case 5:
			// Same starting pair as level 1, applied to the targetForLevel5 route.
			enableFlag=1;
			enableFlag1=2;
			reward=200;
			break;

//-------------------------------------------------------------------------------------------
			//Level Six setup and Reward

		case 6:
			// Same three starts as level 3, here on targetForLevel6.
			enableFlag=3;
			enableFlag1=4;
			enableFlag2=5;
			reward=200;
			break;

//-------------------------------------------------------------------------------------------
			//Level Seven setup and Reward

		case 7:
			enableFlag=1;
			enableFlag1=2;
			reward=200;

			break;

//-------------------------------------------------------------------------------------------
			//Level Eight setup and Reward

		case 8:
			// Same layout as level 4, two deer at indices 4 and 5, on targetForLevel8.
			enableFlag=4;
			enableFlag1=5;
			reward=200;

			break;

//-------------------------------------------------------------------------------------------
			//Level Nine setup and Reward

		case 9:
			enableFlag=1;
			enableFlag1=2;
			enableFlag2=3;
			reward=200;
			break;

//-------------------------------------------------------------------------------------------
			//Level Ten setup and Reward

		case 10:
			// Level 10 shifts the three starts to 2, 3 and 4.
			enableFlag=2;
			enableFlag1=3;
			enableFlag2=4;
			reward=200;
			break;

//-------------------------------------------------------------------------------------------
			//Level Eleven setup and Reward

		case 11:
			// From level 11 on, four deer share a route of 12 waypoints. Starting two apart at 1,
			// 3, 5 and 7 spreads them over the first part of the loop.
			enableFlag=1;
			enableFlag1=3;
			enableFlag2=5;
        	enableFlag3=7;
			// Rewards grow from this level on: 1000 here, then 1100, 1200, 1300 and 1500 for
			// levels 12 to 15.
			reward=1000;
			break;

//-------------------------------------------------------------------------------------------
			//Level Twelve setup and Reward

		case 12:
			enableFlag=2;
			enableFlag1=4;
			enableFlag2=6;
        	enableFlag3=8;
			reward=1100;
			break;

//-------------------------------------------------------------------------------------------
			//Level Thirteen setup and Reward

		case 13:

			// Level 13 starts its deer out of order, at 9, 11, 1 and 3. Any start is valid as long
			// as it lies in 0 to 11.
			enableFlag=9;
			enableFlag1=11;
			enableFlag2=1;
			enableFlag3=3;
			reward=1200;
			break;

//-------------------------------------------------------------------------------------------
			//Level Fourteen setup and Reward

		case 14:
			enableFlag=5;
			enableFlag1=7;
			enableFlag2=10;
			// Index 0 is a valid start, since the wrap also resets indices to 0.
			enableFlag3=0;
			reward=1300;

			break;

//-------------------------------------------------------------------------------------------
			//Level fifteen setup and Reward

		case 15:
			// Level 15 reuses the level 11 starts of 1, 3, 5 and 7 on its own route.
			enableFlag=1;
			enableFlag1=3;
			enableFlag2=5;
			enableFlag3=7;
			reward=1500;
			break;
		}
	}



	//update
	void Update () 
	{
		// Sets the playback time of this object's default clip to 0.01 seconds every frame. The
		// clip stays held near its start for as long as this component updates.
		gameObject.animation[animation.clip.name].time = 0.01f;
		// Frame-rate independent step. At 60 frames per second Time.deltaTime is about 0.0167, so
		// speed 2 gives about 0.033 units per frame and speed 20 about 0.33.
		step=speed*Time.deltaTime;

		// Dispatches to one movement method per level. Every method reads findEnableDeers, so
		// myFunc must already have run or this frame throws. Levels outside 1 to 15 fall through
		// with no movement.
		switch(levelNo)
		{
			//Level one Deers Movement on Different Point
		case 1:
			deerSettingForLevelOne();
			break;

			//Level two Deers Movement on Different Point
		case 2:
			deerSettingForLevelTwo();
			break;

			//Level three Deers Movement on Different Point
		case 3:
			deerSettingForLevelThree();
			break;

			//Level four Deers Movement on Different Point
		case 4:
			deerSettingForLevelFour();
			break;

			//Level five Deers Movement on Different Point
		case 5:
			deerSettingForLevelFive();
			break;

			//Level six Deers Movement on Different Point
		case 6:
			deerSettingForLevelSix();
			break;

			//Level seven Deers Movement on Different Point
		case 7:
			deerSettingForLevelSeven();
			break;

			//Level eight Deers Movement on Different Point
		case 8:
			deerSettingForLevelEight();
			break;

			//Level nine Deers Movement on Different Point
		case 9:
			deerSettingForLevelNine();
			break;

			//Level Ten Deers Movement on Different Point
		case 10:
			deerSettingForLevelTen();
			break;

			//Level Eleven Deers Movement on Different Point
		case 11:
			deerSettingForLevelEleven();
			break;

			//Level Twelve Deers Movement on Different Point
		case 12:
			deerSettingForLevelTwelve();
			break;

			//Level Thirteen Deers Movement on Different Point
		case 13:
			deerSettingForLevelThirteen();
			break;

			//Level Fourteen Deers Movement on Different Point
		case 14:
			deerSettingForLevelFourteen();
			break;

			//Level Fifteen Deers Movement on Different Point
		case 15:
			deerSettingForLevelFifteen();
			break;
		}
	}

	//---------------------------------------------------------------------------------------------------



	//deers movement for level one
	public virtual void deerSettingForLevelOne()
	{

		// Each deer block runs the same cycle: wrap the index, move, face the waypoint, then
		// measure and maybe advance. It runs only while that deer's flag is true, so a hit deer
		// stays at its last position with its index frozen.
		if (flag==true)
		{
	
			// The wrap must come before the array access. When the index runs past the last
			// waypoint, 5 becomes 6 on one frame and is reset here on the next, before
			// targetForLevel1[6] could be read.
			if (enableFlag==6) 
			{
				enableFlag=0;
			}
	
			// MoveTowards moves at most step units toward the waypoint and never overshoots it, so
			// each deer closes in at the shared speed.
			findEnableDeers[0].transform.position = Vector3.MoveTowards(findEnableDeers[0].transform.position, targetForLevel1[enableFlag].position, step);
			// Turns the deer to face its waypoint every frame, so it changes heading on the same
			// frame its index advances.
			findEnableDeers[0].transform.LookAt(targetForLevel1[enableFlag]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance = Vector3.Distance(findEnableDeers[0].transform.position, targetForLevel1[enableFlag].position);

			// A waypoint counts as reached within 10 units, not on arrival. At speed 2, a deer
			// starting 30 units away advances after covering 20, about 10 seconds, then turns
			// toward the next point without touching this one.
			if (distance >= 10)
			{
			}
			else
			{
				enableFlag++;
			}
			//---------------------------------------------------------------------------------------------------------------------

		}



		//for sec deer
		if (flag1==true)
		{
		
			if (enableFlag1==6) 
			{
				enableFlag1=0;
			}

			// Deer 1 follows the same route as deer 0, offset only by its starting index. The two
			// chase each other around one loop rather than taking separate paths.
			findEnableDeers[1].transform.position = Vector3.MoveTowards(findEnableDeers[1].transform.position, targetForLevel1[enableFlag1].position, step);
			findEnableDeers[1].transform.LookAt(targetForLevel1[enableFlag1]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance1 = Vector3.Distance(findEnableDeers[1].transform.position, targetForLevel1[enableFlag1].position);

			if (distance1 >= 10)
			{
			}
			else
			{
				enableFlag1++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}

	}



	//deers movement for level Two
	public virtual void deerSettingForLevelTwo()
	{

		//deer Movement for level2  First deer
		if (flag==true)
		{
		

			// At 6 the index has run past the last of six waypoints, 0 to 5, so resetting it
			// closes the loop back to the first point.
			if (enableFlag==6) 
			{
				enableFlag=0;
			}
		
			findEnableDeers[0].transform.position = Vector3.MoveTowards(findEnableDeers[0].transform.position, targetForLevel2[enableFlag].position, step);
			findEnableDeers[0].transform.LookAt(targetForLevel2[enableFlag]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance = Vector3.Distance(findEnableDeers[0].transform.position, targetForLevel2[enableFlag].position);

			if (distance >= 10)
			{
			}
			else
			{
				enableFlag++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}



		//for sec deer
		if (flag1==true)
		{
		
			if (enableFlag1==6) 
			{
				enableFlag1=0;
			}

			findEnableDeers[1].transform.position = Vector3.MoveTowards(findEnableDeers[1].transform.position, targetForLevel2[enableFlag1].position, step);
			findEnableDeers[1].transform.LookAt(targetForLevel2[enableFlag1]);

			// distance1 is measured after this frame's move, so the index advances on the same
			// frame the deer first comes within 10 units.
			distance1 = Vector3.Distance(findEnableDeers[1].transform.position, targetForLevel2[enableFlag1].position);

			if (distance1 >= 10)
			{
			}
			else
			{
				enableFlag1++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}

		//for  third deer
		if (flag2==true)
		{
		
			if (enableFlag2==6) 
			{
				enableFlag2=0;
			}

			// A third slot is moved from level 2 on, so the array given to myFunc needs at least
			// three elements for this level.
			findEnableDeers[2].transform.position = Vector3.MoveTowards(findEnableDeers[2].transform.position, targetForLevel2[enableFlag2].position, step);
			findEnableDeers[2].transform.LookAt(targetForLevel2[enableFlag2]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance2 = Vector3.Distance(findEnableDeers[2].transform.position, targetForLevel2[enableFlag2].position);

			if (distance2 >= 10)
			{
			}
			else
			{
				enableFlag2++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}
	}


	//deers movement for level Three
	public virtual void deerSettingForLevelThree()
	{

		//deer Movement for level3  First deer
		if (flag==true)
		{

			if (enableFlag==6) 
			{
				enableFlag=0;
			}
		
			// Level 3 moves its deer along the targetForLevel3 waypoints, starting from the
			// indices Start chose for this level.
			findEnableDeers[0].transform.position = Vector3.MoveTowards(findEnableDeers[0].transform.position, targetForLevel3[enableFlag].position, step);
			findEnableDeers[0].transform.LookAt(targetForLevel3[enableFlag]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance = Vector3.Distance(findEnableDeers[0].transform.position, targetForLevel3[enableFlag].position);

			if (distance >= 10)
			{
			}
			else
			{
				enableFlag++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}



		//for sec deer
		if (flag1==true)
		{
		
			if (enableFlag1==6) 
			{
				enableFlag1=0;
			}

			findEnableDeers[1].transform.position = Vector3.MoveTowards(findEnableDeers[1].transform.position, targetForLevel3[enableFlag1].position, step);
			findEnableDeers[1].transform.LookAt(targetForLevel3[enableFlag1]);

			distance1 = Vector3.Distance(findEnableDeers[1].transform.position, targetForLevel3[enableFlag1].position);

			if (distance1 >= 10)
			{
			}
			else
			{
				enableFlag1++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}

		//for  third deer
		if (flag2==true)
		{
		
			if (enableFlag2==6) 
			{
				enableFlag2=0;
			}

			findEnableDeers[2].transform.position = Vector3.MoveTowards(findEnableDeers[2].transform.position, targetForLevel3[enableFlag2].position, step);
			findEnableDeers[2].transform.LookAt(targetForLevel3[enableFlag2]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance2 = Vector3.Distance(findEnableDeers[2].transform.position, targetForLevel3[enableFlag2].position);

			if (distance2 >= 10)
			{
			}
			else
			{
				enableFlag2++;
			}
			//---------------------------------------------------------------------------------------------------------------------

		}
	}


	//deers movement for level Four
	public virtual void deerSettingForLevelFour()
	{

		//deer first checking
		if (flag==true)
		{
		
			if (enableFlag==6) 
			{
				enableFlag=0;
			}

			// Level 4 moves only two slots. Any further deer in findEnableDeers stay wherever they
			// were placed.
			findEnableDeers[0].transform.position = Vector3.MoveTowards(findEnableDeers[0].transform.position, targetForLevel4[enableFlag].position, step);
			findEnableDeers[0].transform.LookAt(targetForLevel4[enableFlag]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance = Vector3.Distance(findEnableDeers[0].transform.position, targetForLevel4[enableFlag].position);

			// A distance of exactly 10 still counts as far away. Only values below 10 advance the
			// index.
			if (distance >= 10)
			{
			}
			else
			{
				enableFlag++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}



		//for sec deer
		if (flag1==true)
		{

			if (enableFlag1==6) 
			{
				enableFlag1=0;
			}
	
			findEnableDeers[1].transform.position = Vector3.MoveTowards(findEnableDeers[1].transform.position, targetForLevel4[enableFlag1].position, step);
			findEnableDeers[1].transform.LookAt(targetForLevel4[enableFlag1]);
				

			distance1 = Vector3.Distance(findEnableDeers[1].transform.position, targetForLevel4[enableFlag1].position);

			if (distance1 >= 10)
			{
			}
			else
			{
				enableFlag1++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}
	}

	//deers movement for level Five
	public virtual void deerSettingForLevelFive()
	{


		//deer first checking
		if (flag==true)
		{

			if (enableFlag==6) 
			{
				enableFlag=0;
			}
		
			findEnableDeers[0].transform.position = Vector3.MoveTowards(findEnableDeers[0].transform.position, targetForLevel5[enableFlag].position, step);
			findEnableDeers[0].transform.LookAt(targetForLevel5[enableFlag]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance = Vector3.Distance(findEnableDeers[0].transform.position, targetForLevel5[enableFlag].position);

			if (distance >= 10)
			{
			}
			else
			{
				enableFlag++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}



		// flag1 gates the second deer independently, so either deer can be stopped while the other
		// keeps moving.
		if (flag1==true)
		{

			if (enableFlag1==6) 
			{
				enableFlag1=0;
			}

			findEnableDeers[1].transform.position = Vector3.MoveTowards(findEnableDeers[1].transform.position, targetForLevel5[enableFlag1].position, step);
			findEnableDeers[1].transform.LookAt(targetForLevel5[enableFlag1]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance1 = Vector3.Distance(findEnableDeers[1].transform.position, targetForLevel5[enableFlag1].position);

			if (distance1 >= 10)
			{
			}
			else
			{
				enableFlag1++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}
	}

	//deers movement for level Six
	public virtual void deerSettingForLevelSix()
	{

		if (flag==true)
		{
		
			//deer first checking
			if (enableFlag==6) 
			{
				enableFlag=0;
			}
		
			findEnableDeers[0].transform.position = Vector3.MoveTowards(findEnableDeers[0].transform.position, targetForLevel6[enableFlag].position, step);
			findEnableDeers[0].transform.LookAt(targetForLevel6[enableFlag]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance = Vector3.Distance(findEnableDeers[0].transform.position, targetForLevel6[enableFlag].position);

			// If the next waypoint lies within 10 units of where the deer is now, it is also in
			// range immediately. The index then advances again on the following frame and that
			// point is passed almost at once.
			if (distance >= 10)
			{
			}
			else
			{
				enableFlag++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}



		//second deer
		if (flag1==true)
		{


			if (enableFlag1==6) 
			{
				enableFlag1=0;
			}

			findEnableDeers[1].transform.position = Vector3.MoveTowards(findEnableDeers[1].transform.position, targetForLevel6[enableFlag1].position, step);
			findEnableDeers[1].transform.LookAt(targetForLevel6[enableFlag1]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance1 = Vector3.Distance(findEnableDeers[1].transform.position, targetForLevel6[enableFlag1].position);

			if (distance1 >= 10)
			{
			}
			else
			{
				enableFlag1++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}



		//third deer
		if (flag2==true)
		{

			if (enableFlag2==6) 
			{
				enableFlag2=0;
			}

			// The third deer of level 6 starts at index 5. Its first approach therefore leads
			// straight into the wrap back to waypoint 0.
			findEnableDeers[2].transform.position = Vector3.MoveTowards(findEnableDeers[2].transform.position, targetForLevel6[enableFlag2].position, step);
			findEnableDeers[2].transform.LookAt(targetForLevel6[enableFlag2]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance2 = Vector3.Distance(findEnableDeers[2].transform.position, targetForLevel6[enableFlag2].position);

			if (distance2 >= 10)
			{
			}
			else
			{
				enableFlag2++;
			}
			//---------------------------------------------------------------------------------------------------------------------

		}
	}

	//deers movement for level Seven
	public virtual void deerSettingForLevelSeven()
	{

		if (flag==true)
		{

			//deer first checking
			if (enableFlag==6) 
			{
				enableFlag=0;
			}
		
			// Level 7 moves two slots on targetForLevel7. Elements 2 and 3 of findEnableDeers are
			// not touched even if present.
			findEnableDeers[0].transform.position = Vector3.MoveTowards(findEnableDeers[0].transform.position, targetForLevel7[enableFlag].position, step);
			findEnableDeers[0].transform.LookAt(targetForLevel7[enableFlag]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance = Vector3.Distance(findEnableDeers[0].transform.position, targetForLevel7[enableFlag].position);

			if (distance >= 10)
			{
			}
			else
			{
				enableFlag++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}



		if (flag1==true)
		{


			if (enableFlag1==6) 
			{
				enableFlag1=0;
			}

			findEnableDeers[1].transform.position = Vector3.MoveTowards(findEnableDeers[1].transform.position, targetForLevel7[enableFlag1].position, step);
			findEnableDeers[1].transform.LookAt(targetForLevel7[enableFlag1]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance1 = Vector3.Distance(findEnableDeers[1].transform.position, targetForLevel7[enableFlag1].position);

			if (distance1 >= 10)
			{
			}
			else
			{
				enableFlag1++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}
	}


	//deers movement for level Eight
	public virtual void deerSettingForLevelEight()
	{

		//deer first checking
		if (flag==true)
		{

			if (enableFlag==6) 
			{
				enableFlag=0;
			}
		
			// In level 8 the hit handler maps white1 to flag and blak1 to flag1. The deer named
			// white1 must therefore be element 0 of the array given to myFunc, so that the deer
			// which is hit is the one that stops.
			findEnableDeers[0].transform.position = Vector3.MoveTowards(findEnableDeers[0].transform.position, targetForLevel8[enableFlag].position, step);
			findEnableDeers[0].transform.LookAt(targetForLevel8[enableFlag]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance = Vector3.Distance(findEnableDeers[0].transform.position, targetForLevel8[enableFlag].position);

			if (distance >= 10)
			{
			}
			else
			{
				enableFlag++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}



		if (flag1==true)
		{
		

			if (enableFlag1==6) 
			{
				enableFlag1=0;
			}

			findEnableDeers[1].transform.position = Vector3.MoveTowards(findEnableDeers[1].transform.position, targetForLevel8[enableFlag1].position, step);
			findEnableDeers[1].transform.LookAt(targetForLevel8[enableFlag1]);


			distance1 = Vector3.Distance(findEnableDeers[1].transform.position, targetForLevel8[enableFlag1].position);

			if (distance1 >= 10)
			{
			}
			else
			{
				enableFlag1++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}
	}


	//deers movement for level Nine
	public virtual void deerSettingForLevelNine()
	{


		//deer first checking
		if (flag==true)
		{

			if (enableFlag==6) 
			{
				enableFlag=0;
			}
		
			// Level 9 steers three deer on targetForLevel9, beginning at waypoints 1, 2 and 3.
			findEnableDeers[0].transform.position = Vector3.MoveTowards(findEnableDeers[0].transform.position, targetForLevel9[enableFlag].position, step);
			findEnableDeers[0].transform.LookAt(targetForLevel9[enableFlag]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance = Vector3.Distance(findEnableDeers[0].transform.position, targetForLevel9[enableFlag].position);

			if (distance >= 10)
			{
			}
			else
			{
				enableFlag++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}



		if (flag1==true)
		{

			if (enableFlag1==6) 
			{
				enableFlag1=0;
			}

			findEnableDeers[1].transform.position = Vector3.MoveTowards(findEnableDeers[1].transform.position, targetForLevel9[enableFlag1].position, step);
			findEnableDeers[1].transform.LookAt(targetForLevel9[enableFlag1]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance1 = Vector3.Distance(findEnableDeers[1].transform.position, targetForLevel9[enableFlag1].position);

			if (distance1 >= 10)
			{
			}
			else
			{
				enableFlag1++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}


		//third deer
		if (flag2==true)
		{
		

			if (enableFlag2==6) 
			{
				enableFlag2=0;
			}

			// The third slot stops moving once flag2 is cleared. In level 9 that happens when the
			// object named white2 is hit.
			findEnableDeers[2].transform.position = Vector3.MoveTowards(findEnableDeers[2].transform.position, targetForLevel9[enableFlag2].position, step);
			findEnableDeers[2].transform.LookAt(targetForLevel9[enableFlag2]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance2 = Vector3.Distance(findEnableDeers[2].transform.position, targetForLevel9[enableFlag2].position);

			if (distance2 >= 10)
			{
			}
			else
			{
				enableFlag2++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}
	}

	//deers movement for level Ten
	public virtual void deerSettingForLevelTen()
	{
		//deer first checking
		if (flag==true)
		{
		

			if (enableFlag==6) 
			{
				enableFlag=0;
			}

			// Level 10 uses targetForLevel10, beginning the first deer at waypoint 2.
			findEnableDeers[0].transform.position = Vector3.MoveTowards(findEnableDeers[0].transform.position, targetForLevel10[enableFlag].position, step);
			findEnableDeers[0].transform.LookAt(targetForLevel10[enableFlag]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance = Vector3.Distance(findEnableDeers[0].transform.position, targetForLevel10[enableFlag].position);

			if (distance >= 10)
			{
			}
			else
			{
				enableFlag++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}



		if (flag1==true)
		{
		

			if (enableFlag1==6) 
			{
				enableFlag1=0;
			}

			findEnableDeers[1].transform.position = Vector3.MoveTowards(findEnableDeers[1].transform.position, targetForLevel10[enableFlag1].position, step);
			findEnableDeers[1].transform.LookAt(targetForLevel10[enableFlag1]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance1 = Vector3.Distance(findEnableDeers[1].transform.position, targetForLevel10[enableFlag1].position);

			if (distance1 >= 10)
			{
			}
			else
			{
				enableFlag1++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}


		//third deer
		if (flag2==true)
		{

			if (enableFlag2==6) 
			{
				enableFlag2=0;
			}
		
			// Starting at 4, the third deer needs two advances, to 5 and then to 6, before it
			// wraps to 0.
			findEnableDeers[2].transform.position = Vector3.MoveTowards(findEnableDeers[2].transform.position, targetForLevel10[enableFlag2].position, step);
			findEnableDeers[2].transform.LookAt(targetForLevel10[enableFlag2]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance2 = Vector3.Distance(findEnableDeers[2].transform.position, targetForLevel10[enableFlag2].position);

			if (distance2 >= 10)
			{
			}
			else
			{
				enableFlag2++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}
	}

	//deers movement for level Eleven
	public virtual void deerSettingForLevelEleven()
	{

		//deer first checking
		if (flag==true)
		{

			// From level 11 on, routes hold 12 waypoints, so the wrap happens at 12 instead of 6.
			// The same check-before-index order keeps index 12 from being read.
			if (enableFlag==12) 
			{
				enableFlag=0;
			}
		
			findEnableDeers[0].transform.position = Vector3.MoveTowards(findEnableDeers[0].transform.position, targetForLevel11[enableFlag].position, step);
			findEnableDeers[0].transform.LookAt(targetForLevel11[enableFlag]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance = Vector3.Distance(findEnableDeers[0].transform.position, targetForLevel11[enableFlag].position);

			if (distance >= 10)
			{
			}
			else
			{
				enableFlag++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}



		if (flag1==true)
		{


			if (enableFlag1==12) 
			{
				enableFlag1=0;
			}

			findEnableDeers[1].transform.position = Vector3.MoveTowards(findEnableDeers[1].transform.position, targetForLevel11[enableFlag1].position, step);
			findEnableDeers[1].transform.LookAt(targetForLevel11[enableFlag1]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance1 = Vector3.Distance(findEnableDeers[1].transform.position, targetForLevel11[enableFlag1].position);

			if (distance1 >= 10)
			{
			}
			else
			{
				enableFlag1++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}

		//third deer
		if (flag2==true)
		{


			if (enableFlag2==12) 
			{
				enableFlag2=0;
			}

			findEnableDeers[2].transform.position = Vector3.MoveTowards(findEnableDeers[2].transform.position, targetForLevel11[enableFlag2].position, step);
			findEnableDeers[2].transform.LookAt(targetForLevel11[enableFlag2]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance2 = Vector3.Distance(findEnableDeers[2].transform.position, targetForLevel11[enableFlag2].position);

			if (distance2 >= 10)
			{
			}
			else
			{
				enableFlag2++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}



		//fourth deer
		if (flag3==true)
		{
		

			if (enableFlag3==12) 
			{
				enableFlag3=0;
			}

			// findEnableDeers needs four elements from level 11 on, since slot 3 moves under flag3
			// and enableFlag3.
			findEnableDeers[3].transform.position = Vector3.MoveTowards(findEnableDeers[3].transform.position, targetForLevel11[enableFlag3].position, step);
			findEnableDeers[3].transform.LookAt(targetForLevel11[enableFlag3]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance3 = Vector3.Distance(findEnableDeers[3].transform.position, targetForLevel11[enableFlag3].position);

			if (distance3 >= 10)
			{
			}
			else
			{
				enableFlag3++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}
	}

	//deers movement for level Twelve
	public virtual void deerSettingForLevelTwelve()
	{


		//deer first checking
		if (flag==true)
		{

			if (enableFlag==12) 
			{
				enableFlag=0;
			}
		
			// The first deer of level 12 starts at index 2 and advances through 3 to 11 before
			// wrapping to 0.
			findEnableDeers[0].transform.position = Vector3.MoveTowards(findEnableDeers[0].transform.position, targetForLevel12[enableFlag].position, step);
			findEnableDeers[0].transform.LookAt(targetForLevel12[enableFlag]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance = Vector3.Distance(findEnableDeers[0].transform.position, targetForLevel12[enableFlag].position);

			if (distance >= 10)
			{
			}
			else
			{
				enableFlag++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}



		if (flag1==true)
		{



			if (enableFlag1==12) 
			{
				enableFlag1=0;
			}

			findEnableDeers[1].transform.position = Vector3.MoveTowards(findEnableDeers[1].transform.position, targetForLevel12[enableFlag1].position, step);
			findEnableDeers[1].transform.LookAt(targetForLevel12[enableFlag1]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance1 = Vector3.Distance(findEnableDeers[1].transform.position, targetForLevel12[enableFlag1].position);

			if (distance1 >= 10)
			{
			}
			else
			{
				enableFlag1++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}


		//third deer
		if (flag2==true)
		{
		


			if (enableFlag2==12) 
			{
				enableFlag2=0;
			}

			findEnableDeers[2].transform.position = Vector3.MoveTowards(findEnableDeers[2].transform.position, targetForLevel12[enableFlag2].position, step);
			findEnableDeers[2].transform.LookAt(targetForLevel12[enableFlag2]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance2 = Vector3.Distance(findEnableDeers[2].transform.position, targetForLevel12[enableFlag2].position);

			if (distance2 >= 10)
			{
			}
			else
			{
				enableFlag2++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}


		//fourth deer
		if (flag3==true)
		{
		

			if (enableFlag3==12) 
			{
				enableFlag3=0;
			}
		
			// The fourth deer starts at 8 and needs four advances, to 9, 10, 11 and then 12,
			// before its wrap.
			findEnableDeers[3].transform.position = Vector3.MoveTowards(findEnableDeers[3].transform.position, targetForLevel12[enableFlag3].position, step);
			findEnableDeers[3].transform.LookAt(targetForLevel12[enableFlag3]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance3 = Vector3.Distance(findEnableDeers[3].transform.position, targetForLevel12[enableFlag3].position);

			if (distance3 >= 10)
			{
			}
			else
			{
				enableFlag3++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}
	}

	//deers movement for level Thirteen
	public virtual void deerSettingForLevelThirteen()
	{

		//deer first checking
		if (flag==true)
		{

			if (enableFlag==12) 
			{
				enableFlag=0;
			}

			// The first deer starts at index 9 and wraps after three advances: 9 to 10 to 11 to
			// 12, then reset to 0.
			findEnableDeers[0].transform.position = Vector3.MoveTowards(findEnableDeers[0].transform.position, targetForLevel13[enableFlag].position, step);
			findEnableDeers[0].transform.LookAt(targetForLevel13[enableFlag]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance = Vector3.Distance(findEnableDeers[0].transform.position, targetForLevel13[enableFlag].position);

			if (distance >= 10)
			{
			}
			else
			{
				enableFlag++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}



		if (flag1==true)
		{


			if (enableFlag1==12) 
			{
				enableFlag1=0;
			}

			findEnableDeers[1].transform.position = Vector3.MoveTowards(findEnableDeers[1].transform.position, targetForLevel13[enableFlag1].position, step);
			findEnableDeers[1].transform.LookAt(targetForLevel13[enableFlag1]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance1 = Vector3.Distance(findEnableDeers[1].transform.position, targetForLevel13[enableFlag1].position);

			if (distance1 >= 10)
			{
			}
			else
			{
				enableFlag1++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}


		//third deer
		if (flag2==true)
		{
		


			if (enableFlag2==12) 
			{
				enableFlag2=0;
			}

			findEnableDeers[2].transform.position = Vector3.MoveTowards(findEnableDeers[2].transform.position, targetForLevel13[enableFlag2].position, step);
			findEnableDeers[2].transform.LookAt(targetForLevel13[enableFlag2]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance2 = Vector3.Distance(findEnableDeers[2].transform.position, targetForLevel13[enableFlag2].position);

			if (distance2 >= 10)
			{
			}
			else
			{
				enableFlag2++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}



		//fourth deer
		if (flag3==true)
		{
		


			if (enableFlag3==12) 
			{
				enableFlag3=0;
			}

			// The fourth deer in level 13 starts at 3, behind the third deer at 1, on the same
			// loop.
			findEnableDeers[3].transform.position = Vector3.MoveTowards(findEnableDeers[3].transform.position, targetForLevel13[enableFlag3].position, step);
			findEnableDeers[3].transform.LookAt(targetForLevel13[enableFlag3]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance3 = Vector3.Distance(findEnableDeers[3].transform.position, targetForLevel13[enableFlag3].position);

			if (distance3 >= 10)
			{
			}
			else
			{
				enableFlag3++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}
	}

	//deers movement for level Fourteen
	public virtual void deerSettingForLevelFourteen()
	{

		//deer first checking
		if (flag==true)
		{

			if (enableFlag==12) 
			{
				enableFlag=0;
			}
		
			// Level 14 routes four deer on targetForLevel14, with the first one starting at
			// waypoint 5.
			findEnableDeers[0].transform.position = Vector3.MoveTowards(findEnableDeers[0].transform.position, targetForLevel14[enableFlag].position, step);
			findEnableDeers[0].transform.LookAt(targetForLevel14[enableFlag]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance = Vector3.Distance(findEnableDeers[0].transform.position, targetForLevel14[enableFlag].position);

			if (distance >= 10)
			{
			}
			else
			{
				enableFlag++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}



		if (flag1==true)
		{


			if (enableFlag1==12) 
			{
				enableFlag1=0;
			}

			findEnableDeers[1].transform.position = Vector3.MoveTowards(findEnableDeers[1].transform.position, targetForLevel14[enableFlag1].position, step);
			findEnableDeers[1].transform.LookAt(targetForLevel14[enableFlag1]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance1 = Vector3.Distance(findEnableDeers[1].transform.position, targetForLevel14[enableFlag1].position);

			if (distance1 >= 10)
			{
			}
			else
			{
				enableFlag1++;
			}

		}


		//third deer
		if (flag2==true)
		{
		
			if (enableFlag2==12) 
			{
				enableFlag2=0;
			}

			findEnableDeers[2].transform.position = Vector3.MoveTowards(findEnableDeers[2].transform.position, targetForLevel14[enableFlag2].position, step);
			findEnableDeers[2].transform.LookAt(targetForLevel14[enableFlag2]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance2 = Vector3.Distance(findEnableDeers[2].transform.position, targetForLevel14[enableFlag2].position);

			if (distance2 >= 10)
			{
			}
			else
			{
				enableFlag2++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}



		//fourth deer
		if (flag3==true)
		{

			if (enableFlag3==12) 
			{
				enableFlag3=0;
			}

			// The fourth deer starts at index 0, so it runs the route in order from the first
			// waypoint.
			findEnableDeers[3].transform.position = Vector3.MoveTowards(findEnableDeers[3].transform.position, targetForLevel14[enableFlag3].position, step);
			findEnableDeers[3].transform.LookAt(targetForLevel14[enableFlag3]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance3 = Vector3.Distance(findEnableDeers[3].transform.position, targetForLevel14[enableFlag3].position);

			if (distance3 >= 10)
			{
			}
			else
			{
				enableFlag3++;
			}
			//---------------------------------------------------------------------------------------------------------------------

		}
	}

	//deers movement for level Fifteen
	public virtual void deerSettingForLevelFifteen()
	{

		//deer first checking
		if (flag==true)
		{
		


			if (enableFlag==12) 
			{
				enableFlag=0;
			}
		
			// Level 15 moves its four deer on targetForLevel15, with the same two-apart spacing as
			// level 11.
			findEnableDeers[0].transform.position = Vector3.MoveTowards(findEnableDeers[0].transform.position, targetForLevel15[enableFlag].position, step);
			findEnableDeers[0].transform.LookAt(targetForLevel15[enableFlag]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance = Vector3.Distance(findEnableDeers[0].transform.position, targetForLevel15[enableFlag].position);

			if (distance >= 10)
			{
			}
			else
			{
				enableFlag++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}



		if (flag1==true)
		{

			if (enableFlag1==12) 
			{
				enableFlag1=0;
			}

			findEnableDeers[1].transform.position = Vector3.MoveTowards(findEnableDeers[1].transform.position, targetForLevel15[enableFlag1].position, step);
			findEnableDeers[1].transform.LookAt(targetForLevel15[enableFlag1]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance1 = Vector3.Distance(findEnableDeers[1].transform.position, targetForLevel15[enableFlag1].position);

			if (distance1 >= 10)
			{
			}
			else
			{
				enableFlag1++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}


		//third deer
		if (flag2==true)
		{

			if (enableFlag2==12) 
			{
				enableFlag2=0;
			}

			findEnableDeers[2].transform.position = Vector3.MoveTowards(findEnableDeers[2].transform.position, targetForLevel15[enableFlag2].position, step);
			findEnableDeers[2].transform.LookAt(targetForLevel15[enableFlag2]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance2 = Vector3.Distance(findEnableDeers[2].transform.position, targetForLevel15[enableFlag2].position);

			if (distance2 >= 10)
			{
			}
			else
			{
				enableFlag2++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}


		//fourth deer
		if (flag3==true)
		{
		
			if (enableFlag3==12) 
			{
				enableFlag3=0;
			}
		
			// When flag3 is false this whole block is skipped, so the fourth deer keeps its last
			// position and index for the rest of the hunt.
			findEnableDeers[3].transform.position = Vector3.MoveTowards(findEnableDeers[3].transform.position, targetForLevel15[enableFlag3].position, step);
			findEnableDeers[3].transform.LookAt(targetForLevel15[enableFlag3]);
			//--------------------------------- Calculation for deer0 left right movement------------------------------------------


			distance3 = Vector3.Distance(findEnableDeers[3].transform.position, targetForLevel15[enableFlag3].position);

			if (distance3 >= 10)
			{
			}
			else
			{
				enableFlag3++;
			}
			//---------------------------------------------------------------------------------------------------------------------
		}
	}




























	//Func to Play Run animation for Deer
	public virtual IEnumerator playRunAnimationDeer(string hitedDeertag)
	{

		// Finds the deer by tag, while checkforCurrentDeerHit matches deer by object name.
		// FindGameObjectWithTag returns null when no active object has the tag, and the CrossFade
		// below would then throw.
		GameObject deerhit= GameObject.FindGameObjectWithTag(hitedDeertag);
		print(deerhit);

		//changing speed over deers
		speed=20;

		// speed was raised to 20 just before this, so every deer still moving runs ten times
		// faster while this one blends into its run clip.
		deerhit.animation.CrossFade("run");

		//is coroutine process di call karni tak hai 2 sec
		yield return new WaitForSeconds(2);

		// A hunt that already ended, as by an earlier leg hit's wait, is not failed and paid again.
		if (!shooting_Script.huntStatus)
		{
			yield break;
		}

		//Game Over
		stringForHuntComplete="Hunt Failed";
		// After the two-second wait the hunt ends as failed. The wait runs on scaled time, so it
		// does not finish while Time.timeScale is 0.
		shooting_Script.huntStatus=false;

		// A failed hunt still pays: reward plus the shot bonuses is added to totalCash. With
		// reward 200, bonuses totalling 30 and 500 already saved, totalCash becomes 730. Nothing
		// here writes levelNo, so the same level stays current.
		enableNextButton=false;

		// Save new Calculated Cash in SharedPref----------------------------------------------------
		resultingCash=reward+cashForLegShot+cashForBodyShot+cashForHeadShot;


		//getting prev cash from ShardPef
		savedCash=PlayerPrefs.GetInt("totalCash");

		//adding and put in shared prefrences
		PlayerPrefs.SetInt("totalCash",resultingCash+savedCash);

	}



	//Func to Play Died animation for Deer
	public virtual void playDiedAnimationDeer(string hitedDeertag)
	{
		// Finds the hit deer by tag, but the checks in checkforCurrentDeerHit go by its name, so
		// both must match the scene.
		GameObject DeerHit= GameObject.FindGameObjectWithTag(hitedDeertag);

		// coroutine ko call kia
		StartCoroutine(checkforCurrentDeerHit(DeerHit));
		// StartCoroutine runs checkforCurrentDeerHit up to its first yield before returning. The
		// deer's flag is already false here, so its movement has stopped before the die clip
		// starts.
		print(DeerHit);
		// CrossFade blends from the current clip into die instead of cutting to it.
		DeerHit.animation.CrossFade("die");
	}


	//Method to Get Deers and Reterive them
	public virtual void myFunc(GameObject[] deers)
	{
		// Stores a reference to the caller's array, not a copy, so element changes made by the
		// caller are seen by the movement methods. The element order must match the name-to-flag
		// mapping checkforCurrentDeerHit uses for the level.
		findEnableDeers=deers;
	}

	//getting current hit Deer to make false
	public GameObject Ragdoll;
	/// <summary>
	/// Called by name through Invoke, five seconds after a hit, so the strings passed to Invoke
	/// must match this name. It reads lastHitDeer when the call fires, so it deactivates the deer
	/// most recently stored there at that moment.
	/// </summary>
	public virtual void deer_Karu_False()
	{
		lastHitDeer.SetActive(false);
	}

	/// <summary>
	/// Last deer passed to checkforCurrentDeerHit, kept for the delayed call to deer_Karu_False.
	/// </summary>
	public GameObject lastHitDeer;
	//Coroutine to Check Current Move 
	public virtual IEnumerator checkforCurrentDeerHit(GameObject deercolor)
	{



	
		// Stored before any branch so that the delayed deer_Karu_False call can find the deer once
		// its five seconds pass.
		lastHitDeer=deercolor;

		// A local copy, read fresh from PlayerPrefs on every hit, that hides the levelNo field for
		// the rest of this method.
		int levelNo=PlayerPrefs.GetInt("levelNo");

		// Each case matches the hit deer by object name, clears that deer's flag, schedules its
		// deactivation, then checks whether every deer of the level is down. A name that matches
		// no branch changes no flag, but the completion check and the previousLevel write still
		// run.
		switch(levelNo)
		{
		

			//---------------------------------------------------------LEVEL ONE---------------------------------------------------------
		case 1:


			// Level 1: brown1 controls slot 0 and brown2 slot 1 of findEnableDeers.
			if(deercolor.name=="brown1")
			{
				flag=false;

				// The five-second delay lets the die animation play before the deer is switched
				// off.
				Invoke("deer_Karu_False", 5);

			}
			else if(deercolor.name=="brown2")
			{
				flag1=false;
				Invoke("deer_Karu_False", 5);

			}

			// Both flags must be false, and since flags only ever turn false, this holds for any
			// hit after the second deer falls.
			if (flag==false && flag1==false)
			{
				// Only level 1 also requires time left on timer_Script.restSeconds. At 0 or below,
				// this hit does not end the hunt here.
				if(timer_Script.restSeconds>0)
				{
				
					//is coroutine process di call karni tak hai

					yield return new WaitForSeconds(1);


					//Game Over
					stringForHuntComplete="Hunt Complete";
					// Set after the one-second wait, so the last deer's die animation has started
					// before the hunt state changes.
					shooting_Script.huntStatus=false;
				
	
					// true on completion and false on every failure path, so other scripts can
					// tell which outcome was reached.
					enableNextButton=true;

					//Set New Level Up as Complete
					PlayerPrefs.SetInt("levelNo",2);
					// Makes level 2 current and sets its flagForlevelNo2 key to 1. The cash total
					// is then saved the same way as in playRunAnimationDeer.
					PlayerPrefs.SetInt("flagForlevelNo2",1);



					// Save new Calculated Cash in SharedPref----------------------------------------------------
					resultingCash=reward+cashForLegShot+cashForBodyShot+cashForHeadShot;

				
					//getting prev cash from ShardPef
					savedCash=PlayerPrefs.GetInt("totalCash");
				
					//adding and put in shared prefrences
					PlayerPrefs.SetInt("totalCash",resultingCash+savedCash);
					//--------------------------------------------------------------------------------------------

					Time.timeScale=0;
				}
			}

			// Written on every level 1 hit, not only on completion. When the branch above waited,
			// this write happens one second later.
			PlayerPrefs.SetInt("previousLevel",1);
			break;


			//---------------------------------------------------------LEVEL TWO---------------------------------------------------------
		
		case 2:

			// Level 2 maps brown1, brown2 and brown3 to slots 0, 1 and 2.
			if(deercolor.name=="brown1")
			{
				flag=false;
				Invoke("deer_Karu_False", 5);
			}
			else if(deercolor.name=="brown2")
			{
				flag1=false;
				Invoke("deer_Karu_False", 5);
			}

			else if(deercolor.name=="brown3")
			{
				flag2=false;
				Invoke("deer_Karu_False", 5);
			}

			// There is no timer check here: the hunt completes as soon as all three flags are
			// false.
			if (flag==false && flag1==false && flag2==false)
			{
		
				//is coroutine process di call karni tak hai
				yield return new WaitForSeconds(1);

				//Game Over
				stringForHuntComplete="Hunt Complete";
				shooting_Script.huntStatus=false;
				
				enableNextButton=true;


				//Set New Level Up as Complete
				PlayerPrefs.SetInt("levelNo",3);
				// Unlocks level 3 and makes it the level Start will read next time.
				PlayerPrefs.SetInt("flagForlevelNo3",1);


				//getting Values from shared Prefernce
				resultingCash=reward+cashForLegShot+cashForBodyShot+cashForHeadShot;

				//getting prev cash from ShardPef
				savedCash=PlayerPrefs.GetInt("totalCash");

				//adding and put in shared prefrences
				PlayerPrefs.SetInt("totalCash",resultingCash+savedCash);

				Debug.Log("level Complete");

				// Time.timeScale is set to 0 only after the wait, because WaitForSeconds uses
				// scaled time and would never finish once time stops. At 0, Time.deltaTime is 0,
				// so Update's steps become 0 and no deer moves.
				Time.timeScale=0;
			}
			PlayerPrefs.SetInt("previousLevel",2);
			break;



			//---------------------------------------------------------LEVEL THREE---------------------------------------------------------
		case 3:

			// Level 3 maps black1, brown1 and brown2 to slots 0, 1 and 2.
			if(deercolor.name=="black1")
			{
				flag=false;

				Invoke("deer_Karu_False", 5);
			}
			else if(deercolor.name=="brown1")
			{
				flag1=false;
				Invoke("deer_Karu_False", 5);
			}

			else if(deercolor.name=="brown2")
			{
				flag2=false;
				Invoke("deer_Karu_False", 5);
			}

			if (flag==false && flag1==false && flag2==false)
			{
				//is coroutine process di call karni tak hai

				yield return new WaitForSeconds(1);

				//Game Over
				stringForHuntComplete="Hunt Complete";
				shooting_Script.huntStatus=false;
				enableNextButton=true;

				//Set New Level Up as Complete
				PlayerPrefs.SetInt("levelNo",4);
				// Unlocks level 4 and makes it current before the cash is added.
				PlayerPrefs.SetInt("flagForlevelNo4",1);

				Debug.Log("level Complete");

				//getting Values from shared Prefernce
				resultingCash=reward+cashForLegShot+cashForBodyShot+cashForHeadShot;

				//getting prev cash from ShardPef
				savedCash=PlayerPrefs.GetInt("totalCash");

				//adding and put in shared prefrences
				PlayerPrefs.SetInt("totalCash",resultingCash+savedCash);


				Time.timeScale=0;
			}
			PlayerPrefs.SetInt("previousLevel",3);
			break;

			//---------------------------------------------------------LEVEL FOUR---------------------------------------------------------
		case 4:

			// black2 stops slot 0 and blak1 stops slot 1. Names are compared exactly, including
			// case.
			if(deercolor.name=="black2")
			{
				flag=false;

				Invoke("deer_Karu_False", 5);
			}
			else if(deercolor.name=="blak1")
			{
				flag1=false;

				Invoke("deer_Karu_False", 5);
			}

			if (flag==false && flag1==false)
			{


				//is coroutine process di call karni tak hai
				yield return new WaitForSeconds(1);

				//Game Over
				stringForHuntComplete="Hunt Complete";
				shooting_Script.huntStatus=false;
				enableNextButton=true;


				//Set New Level Up as Complete
				PlayerPrefs.SetInt("levelNo",5);
				// Unlocks level 5 and makes it current.
				PlayerPrefs.SetInt("flagForlevelNo5",1);

				Debug.Log("level Complete");


				//getting Values from shared Prefernce
				resultingCash=reward+cashForLegShot+cashForBodyShot+cashForHeadShot;

				//getting prev cash from ShardPef
				savedCash=PlayerPrefs.GetInt("totalCash");

				//adding and put in shared prefrences
				PlayerPrefs.SetInt("totalCash",resultingCash+savedCash);


				Time.timeScale=0;

			

		
			}
			PlayerPrefs.SetInt("previousLevel",4);
			break;



			//---------------------------------------------------------LEVEL FIVE---------------------------------------------------------
		case 5:

			// In level 5, blak1 is slot 0 and brown1 slot 1.
			if(deercolor.name=="blak1")
			{
				flag=false;
				Invoke("deer_Karu_False", 5);
			}
			else if(deercolor.name=="brown1")
			{
				flag1=false;

				Invoke("deer_Karu_False", 5);
			}

			if (flag==false && flag1==false)
			{

				//is coroutine process di call karni tak hai
				yield return new WaitForSeconds(1);

				//Game Over
				stringForHuntComplete="Hunt Complete";
				shooting_Script.huntStatus=false;
				enableNextButton=true;

				//Set New Level Up as Complete
				PlayerPrefs.SetInt("levelNo",6);
				// Unlocks level 6 and makes it current.
				PlayerPrefs.SetInt("flagForlevelNo6",1);

				Debug.Log("level Complete");

				//getting Values from shared Prefernce
				resultingCash=reward+cashForLegShot+cashForBodyShot+cashForHeadShot;

				//getting prev cash from ShardPef
				savedCash=PlayerPrefs.GetInt("totalCash");

				//adding and put in shared prefrences
				PlayerPrefs.SetInt("totalCash",resultingCash+savedCash);


				Time.timeScale=0;
			}


			PlayerPrefs.SetInt("previousLevel",5);
			break;




			//---------------------------------------------------------LEVEL SIX---------------------------------------------------------
		case 6:

			// Level 6 maps black2, blak1 and brown1 to slots 0, 1 and 2.
			if(deercolor.name=="black2")
			{
				flag=false;

				Invoke("deer_Karu_False", 5);
			}
			else if(deercolor.name=="blak1")
			{
				flag1=false;
				Invoke("deer_Karu_False", 5);
			}

			else if(deercolor.name=="brown1")
			{
				flag2=false;

				Invoke("deer_Karu_False", 5);
			}

			if (flag==false && flag1==false && flag2==false)
			{
				// From level 6 to 10, bringing every deer down is not enough on its own.
				// flagForSpecificHit chooses between completion and failure, and in level 6 both
				// outcomes wait one second.
				if (flagForSpecificHit==true) 
				{

					//is coroutine process di call karni tak hai
					yield return new WaitForSeconds(1);

					//Game Over
					stringForHuntComplete="Hunt Complete";
					// huntStatus is not set inside this branch. The shared line after the if-else
					// covers both outcomes.
					enableNextButton=true;

					//Set New Level Up as Complete
					PlayerPrefs.SetInt("levelNo",7);
					PlayerPrefs.SetInt("flagForlevelNo7",1);

					//getting Values from shared Prefernce
					resultingCash=reward+cashForLegShot+cashForBodyShot+cashForHeadShot;

					//getting prev cash from ShardPef
					savedCash=PlayerPrefs.GetInt("totalCash");

					//adding and put in shared prefrences
					PlayerPrefs.SetInt("totalCash",resultingCash+savedCash);


					Time.timeScale=0;
				}

				else 
				{
					//is coroutine process di call karni tak hai
					yield return new WaitForSeconds(1);

					//Game Over
					stringForHuntComplete="Hunt Failed";
					// This failure keeps levelNo, adds no cash and leaves Time.timeScale running.
					enableNextButton=false;
				}
				// Placed after both branches, so shooting_Script sees the hunt as over whichever
				// outcome was taken.
				shooting_Script.huntStatus=false;

	
				Debug.Log("level Complete11111");
			}

			// Written on every level 6 hit. After the last deer it follows the one-second wait.
			PlayerPrefs.SetInt("previousLevel",6);
			break;


			//---------------------------------------------------------LEVEL SEVEN---------------------------------------------------------
		case 7:

			// Level 7 maps brown1 to slot 0 and white1 to slot 1.
			if(deercolor.name=="brown1")
			{
				flag=false;

				Invoke("deer_Karu_False", 5);
			}
			else if(deercolor.name=="white1")
			{
				flag1=false;
				
				Invoke("deer_Karu_False", 5);

			}

			if (flag==false && flag1==false)
			{
				// A true flagForSpecificHit completes level 7 and unlocks level 8. Otherwise the
				// hunt fails after a two-second wait instead of one.
				if (flagForSpecificHit==true)
				{

					//is coroutine process di call karni tak hai
					yield return new WaitForSeconds(1);

					//Game Over
					stringForHuntComplete="Hunt Complete";
					enableNextButton=true;


					//Set New Level Up as Complete
					PlayerPrefs.SetInt("levelNo",8);
					// Unlocks level 8 and makes it current.
					PlayerPrefs.SetInt("flagForlevelNo8",1);

					//getting Values from shared Prefernce
					resultingCash=reward+cashForLegShot+cashForBodyShot+cashForHeadShot;

					//getting prev cash from ShardPef
					savedCash=PlayerPrefs.GetInt("totalCash");

					//adding and put in shared prefrences
					PlayerPrefs.SetInt("totalCash",resultingCash+savedCash);

					Time.timeScale=0;
				}


				
				else if (flagForSpecificHit==false)
				{
					//is coroutine process di call karni tak hai
					yield return new WaitForSeconds(2);

			


					//Game Over
					stringForHuntComplete="Hunt Failed";
					// This failure leaves levelNo and totalCash unchanged and does not freeze
					// time.
					enableNextButton=false;
				}
				shooting_Script.huntStatus=false;
				Debug.Log("level Complete");
			}

			PlayerPrefs.SetInt("previousLevel",7);
			break;


			//---------------------------------------------------------LEVEL EIGHT---------------------------------------------------------
		case 8:

			// blak1 clears flag1 and white1 clears flag, so white1 belongs in slot 0 and blak1 in
			// slot 1.
			if(deercolor.name=="blak1")
			{
				flag1=false;
				Invoke("deer_Karu_False", 5);

			}
			else if(deercolor.name=="white1")
			{
				flag=false;

				Invoke("deer_Karu_False", 5);
			}

			if (flag==false && flag1==false)
			{
				if (flagForSpecificHit==true) 
				{

					//is coroutine process di call karni tak hai
					yield return new WaitForSeconds(1);

					//Game Over
					stringForHuntComplete="Hunt Complete";
					enableNextButton=true;

					//Set New Level Up as Complete
					PlayerPrefs.SetInt("levelNo",9);
					// Unlocks level 9 and makes it current.
					PlayerPrefs.SetInt("flagForlevelNo9",1);


					//getting Values from shared Prefernce
					resultingCash=reward+cashForLegShot+cashForBodyShot+cashForHeadShot;

					//getting prev cash from ShardPef
					savedCash=PlayerPrefs.GetInt("totalCash");

					//adding and put in shared prefrences
					PlayerPrefs.SetInt("totalCash",resultingCash+savedCash);

					Time.timeScale=0;
				}

				else 
				{
					//is coroutine process di call karni tak hai
					yield return new WaitForSeconds(2);


					//Game Over
					stringForHuntComplete="Hunt Failed";
					// The failure branch of level 8 waits two seconds and saves no cash.
					enableNextButton=false;
				}

				shooting_Script.huntStatus=false;
				
				Debug.Log("level Complete");
			}

			PlayerPrefs.SetInt("previousLevel",8);
			break;


			//---------------------------------------------------------LEVEL NINE---------------------------------------------------------
		case 9:

			// Level 9 maps blak1, white1 and white2 to slots 0, 1 and 2.
			if(deercolor.name=="blak1")
			{
				flag=false;
				Invoke("deer_Karu_False", 5);
			}
			else if(deercolor.name=="white1")
			{
				flag1=false;

				Invoke("deer_Karu_False", 5);
			}

			else if(deercolor.name=="white2")
			{
				flag2=false;

				Invoke("deer_Karu_False", 5);
			}

			if (flag==false && flag1==false && flag2==false)
			{

				// Completion waits one second and unlocks level 10. Failure waits two seconds.
				if (flagForSpecificHit==true) 
				{


					//is coroutine process di call karni tak hai
					yield return new WaitForSeconds(1);

					//Game Over
					stringForHuntComplete="Hunt Complete";
					enableNextButton=true;


					//Set New Level Up as Complete
					PlayerPrefs.SetInt("levelNo",10);
					PlayerPrefs.SetInt("flagForlevelNo10",1);

					//getting Values from shared Prefernce
					resultingCash=reward+cashForLegShot+cashForBodyShot+cashForHeadShot;

					//getting prev cash from ShardPef
					savedCash=PlayerPrefs.GetInt("totalCash");

					//adding and put in shared prefrences
					PlayerPrefs.SetInt("totalCash",resultingCash+savedCash);


					Time.timeScale=0;

				}


				
				else if (flagForSpecificHit==false)
				{
					//is coroutine process di call karni tak hai
					yield return new WaitForSeconds(2);

					//Game Over
					stringForHuntComplete="Hunt Failed";
					// In levels 9 and 10 the failure branch still adds reward and shot bonuses to
					// totalCash, as playRunAnimationDeer does.
					enableNextButton=false;

					//getting Values from shared Prefernce
					resultingCash=reward+cashForLegShot+cashForBodyShot+cashForHeadShot;

					//getting prev cash from ShardPef
					savedCash=PlayerPrefs.GetInt("totalCash");

					//adding and put in shared prefrences
					PlayerPrefs.SetInt("totalCash",resultingCash+savedCash);

				}

				shooting_Script.huntStatus=false;

		

				Debug.Log("level Complete");
			}

			PlayerPrefs.SetInt("previousLevel",9);
			break;



			//---------------------------------------------------------LEVEL TEN---------------------------------------------------------
		case 10:

			// Level 10 maps blak1, brown1 and white1 to slots 0, 1 and 2.
			if(deercolor.name=="blak1")
			{
				flag=false;
				Invoke("deer_Karu_False", 5);
			}
			else if(deercolor.name=="brown1")
			{
				flag1=false;
				Invoke("deer_Karu_False", 5);
			}

			else if(deercolor.name=="white1")
			{
				flag2=false;

				Invoke("deer_Karu_False", 5);
			}

			if (flag==false && flag1==false && flag2==false)
			{
				if (flagForSpecificHit==true) 
				{

					//is coroutine process di call karni tak hai
					yield return new WaitForSeconds(1);

					//Game Over
					stringForHuntComplete="Hunt Complete";
					// The completion branch writes levelNo and then saves cash the same way as the
					// earlier levels.
					enableNextButton=true;


					//Set New Level Up as Complete
					PlayerPrefs.SetInt("levelNo",11);

					//getting Values from shared Prefernce
					resultingCash=reward+cashForLegShot+cashForBodyShot+cashForHeadShot;

					//getting prev cash from ShardPef
					savedCash=PlayerPrefs.GetInt("totalCash");

					//adding and put in shared prefrences
					PlayerPrefs.SetInt("totalCash",resultingCash+savedCash);


					Time.timeScale=0;

				}

				else if (flagForSpecificHit==false)
				{
					//is coroutine process di call karni tak hai
					yield return new WaitForSeconds(2);

					//Game Over
					stringForHuntComplete="Hunt Failed";
					// This failure adds the hunt's cash but leaves time running.
					enableNextButton=false;

					//getting Values from shared Prefernce
					resultingCash=reward+cashForLegShot+cashForBodyShot+cashForHeadShot;

					//getting prev cash from ShardPef
					savedCash=PlayerPrefs.GetInt("totalCash");

					//adding and put in shared prefrences
					PlayerPrefs.SetInt("totalCash",resultingCash+savedCash);
				}
				shooting_Script.huntStatus=false;

		
				Debug.Log("level Complete");
			}

			// Written on every level 10 hit, after any wait that ran above.
			PlayerPrefs.SetInt("previousLevel",10);
			break;


			//---------------------------------------------------------LEVEL ELEVEN---------------------------------------------------------
		case 11:

			// Level 11 is the first with four deer: blak1, brown1, brown2 and white1 map to slots
			// 0 to 3.
			if(deercolor.name=="blak1")
			{
				flag=false;
				Invoke("deer_Karu_False", 5);
			}
			else if(deercolor.name=="brown1")
			{
				flag1=false;
				Invoke("deer_Karu_False", 5);
			}

			else if(deercolor.name=="brown2")
			{
				flag2=false;
				Invoke("deer_Karu_False", 5);
			}
            else if(deercolor.name=="white1")
            {
                flag3=false;
                Invoke("deer_Karu_False", 5);
            }

            // All four flags must be false. From level 11 on there is no flagForSpecificHit check,
            // so clearing every deer always ends in "Hunt Complete".
            if (flag==false && flag1==false && flag2==false && flag3==false)
			{

				//is coroutine process di call karni tak hai
				yield return new WaitForSeconds(1);

				//Game Over
				stringForHuntComplete="Hunt Complete";
				// After the one-second wait, completion records previousLevel 11 and then freezes
				// time.
				shooting_Script.huntStatus=false;



				//Set New Level Up as Complete
				PlayerPrefs.SetInt("previousLevel",11);

				Debug.Log("level Complete");

	
				// Freezing time here stops every deer still shown, because step becomes 0.
				Time.timeScale=0;
			}
			break;

			//---------------------------------------------------------LEVEL TWELVE---------------------------------------------------------
		case 12:

			// Level 12 maps black2, blak1, brown1 and white1 to slots 0 to 3.
			if(deercolor.name=="black2")
			{
				flag=false;
				Invoke("deer_Karu_False", 5);
			}
			else if(deercolor.name=="blak1")
			{
				flag1=false;
				Invoke("deer_Karu_False", 5);
			}

			else if(deercolor.name=="brown1")
			{
				flag2=false;
				Invoke("deer_Karu_False", 5);
			}
            else if(deercolor.name=="white1")
            {
                flag3=false;
                Invoke("deer_Karu_False", 5);
            }

            if (flag==false && flag1==false && flag2==false && flag3==false)
			{
				//Game Over
				stringForHuntComplete="Hunt Complete";
				// Levels 12 to 15 have no wait before this, so the hunt ends in the same frame as
				// the last hit.
				shooting_Script.huntStatus=false;
				
				//Set New Level Up as Complete
				PlayerPrefs.SetInt("previousLevel",12);

	
				Debug.Log("level Complete");

		
				// Time stops at once, which stops all movement on the next Update. The die
				// animation also pauses, since it runs on scaled time.
				Time.timeScale=0;
				

			}
			break;
			//---------------------------------------------------------LEVEL THIRTEEN---------------------------------------------------------
		case 13:

			// Level 13 maps black2, blak1, white1 and white2 to slots 0 to 3.
			if(deercolor.name=="black2")
			{
				flag=false;
				Invoke("deer_Karu_False", 5);
			}
			else if(deercolor.name=="blak1")
			{
				flag1=false;
				Invoke("deer_Karu_False", 5);
			}

			else if(deercolor.name=="white1")
			{
				flag2=false;
				Invoke("deer_Karu_False", 5);

			}
            else if(deercolor.name=="white2")
            {
                flag3=false;

                Invoke("deer_Karu_False", 5);
            }


            // Four flags must be false, and there is no wait before the result is shown.
            if (flag==false && flag1==false && flag2==false  && flag3==false)
			{
				
				//Game Over
				stringForHuntComplete="Hunt Complete";
				shooting_Script.huntStatus=false;
				
				//Set New Level Up as Complete
				PlayerPrefs.SetInt("previousLevel",13);

	
				Debug.Log("level Complete");

				// Freezing time here also stops the five-second Invoke timers, which run on scaled
				// time.
				Time.timeScale=0;
			}
			break;
			//---------------------------------------------------------LEVEL FOURTEEN---------------------------------------------------------
		case 14:

			// Level 14 maps brown1, brown2, white1 and white2 to slots 0 to 3.
			if(deercolor.name=="brown1")
				flag=false;
			else if(deercolor.name=="brown2")
				flag1=false;

			else if(deercolor.name=="white1")
				flag2=false;

			else if(deercolor.name=="white2")
				flag3=false;
			



			// Completion in level 14 records previousLevel 14 and freezes time in the same frame.
			if (flag==false && flag1==false && flag2==false && flag3==false)
			{
				//Game Over
				stringForHuntComplete="Hunt Complete";
				shooting_Script.huntStatus=false;

				//Set New Level Up as Complete
				PlayerPrefs.SetInt("previousLevel",14);

				Debug.Log("level Complete");

		
				Time.timeScale=0;
			}
			break;
			//---------------------------------------------------------LEVEL FIFTEEN---------------------------------------------------------
		
		case 15:

			// Level 15 maps brown1 to brown4 onto slots 0 to 3.
			if(deercolor.name=="brown1")
				flag=false;

			else if(deercolor.name=="brown2")
				flag1=false;

			else if(deercolor.name=="brown3")
				flag2=false;

			else if(deercolor.name=="brown4")
				flag3=false;
			

			// The last level completes once all four flags are false, with no wait before the
			// result text is set.
			if (flag==false && flag1==false && flag2==false && flag3==false)
			{
				//Game Over
				stringForHuntComplete="Hunt Complete";
				shooting_Script.huntStatus=false;

				//Set New Level Up as Complete
				PlayerPrefs.SetInt("previousLevel",15);

				Debug.Log("level Complete");


		
				// Freezing time ends the final hunt. previousLevel is the only PlayerPrefs key
				// this case writes.
				Time.timeScale=0;
			}
			break;
		}
	}
}
