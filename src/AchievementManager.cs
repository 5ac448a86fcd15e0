/*
 * Turns gameplay events into Google Play Games achievement reports. The quest and zone methods
 * report straight away and keep no count. Each counter method reads a stored count from the shared
 * GameManager, adds one, and reports its achievement only on the call where the new count equals
 * its threshold constant. It then writes the new count back. The four weapon methods also run a
 * private check that sums all weapon counts. The class holds no per-instance state: every count
 * lives in GameManager, and callers normally reach it through the lazily created shared instance.
 */
using UnityEngine;

public class AchievementManager
{
	private const int CON_ACHIEVEMENT_ZONE_1 = 20;
	private const int CON_ACHIEVEMENT_ZONE_2 = 40;
	private const int CON_ACHIEVEMENT_ZONE_3 = 40;
	private const int CON_ACHIEVEMENT_ZONE_4 = 50;
	private const int CON_ACHIEVEMENT_ZONE_5 = 50;
	/// <summary>
	/// Threshold for the skeleton counter. Each DELETEBLOCK constant is compared with equality
	/// against the counter after its increment, so an achievement fires only on the exact call that
	/// reaches the value.
	/// </summary>
	private const int CON_ACHIEVEMENT_DELETEBLOCK_SKELETON = 500;
	private const int CON_ACHIEVEMENT_DELETEBLOCK_SUCCUBUS = 500;
	private const int CON_ACHIEVEMENT_DELETEBLOCK_WEREWOLF = 1500;
	private const int CON_ACHIEVEMENT_DELETEBLOCK_DULLAHAN = 500;
	private const int CON_ACHIEVEMENT_DELETEBLOCK_GARGOYLE = 500;
	private const int CON_ACHIEVEMENT_DELETEBLOCK_VAMPIRE = 500;
	private const int CON_ACHIEVEMENT_DELETEBLOCK_ELEMENT = 2000;
	private const int CON_ACHIEVEMENT_DELETEBLOCK_KERBEROS = 500;
	private const int CON_ACHIEVEMENT_DELETEBLOCK_WERERAT = 500;
	private const int CON_ACHIEVEMENT_DELETEBLOCK_ZOMBIE = 500;
	private const int CON_ACHIEVEMENT_DELETEBLOCK_WITCH = 500;
	private const int CON_ACHIEVEMENT_DELETEBLOCK_BLACKTEMPLAR = 500;
	private const int CON_ACHIEVEMENT_DELETEBLOCK_BLACKMAGICIAN = 500;
	private const int CON_ACHIEVEMENT_DELETEBLOCK_BLACKCLERIC = 500;
	private const int CON_ACHIEVEMENT_DELETEBLOCK_BLACKCARDINAL = 500;
	/// <summary>
	/// Threshold for the character counter. The second call to SetAchievementCharacter reports,
	/// counting up from a stored zero.
	/// </summary>
	private const int CON_ACHIEVEMENT_CHARACTER = 2;
	private const int CON_ACHIEVEMENT_HIDDENSTAGE = 5;
	/// <summary>
	/// The weapon thresholds add up to 8 (1 + 2 + 3 + 2), which matches the total that
	/// SetAchievementAllWeapon checks for.
	/// </summary>
	private const int CON_ACHIEVEMENT_WEAPON_REVOLVER = 1;
	private const int CON_ACHIEVEMENT_WEAPON_SHOTGUN = 2;
	private const int CON_ACHIEVEMENT_WEAPON_RIFLE = 3;
	private const int CON_ACHIEVEMENT_WEAPON_MACHINEGUN = 2;

	/// <summary>
	/// Backing field for SharedAchievementManager. It stays null until the first access.
	/// </summary>
	private static AchievementManager sharedAchievementManager_;

	/// <summary>
	/// Creates the instance on first access and returns that same object on every later access.
	/// Because all counts live in GameManager, any instance gives the same results.
	/// </summary>
	public static AchievementManager SharedAchievementManager
	{
		get
		{
			if (sharedAchievementManager_ == null)
			{
				sharedAchievementManager_ = new AchievementManager();
			}
			return sharedAchievementManager_;
		}
	}

	/// <summary>
	/// Reports the newbie achievement on every call. No counter or guard stops repeat reports; how
	/// repeats are handled is left to the reporting service.
	/// </summary>
	public void SetAchievementQuestClear()
	{
		Debug.Log("Clear Newbie Achievement");
		// Google Play ゲームサービスのイベント通知
		GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_NEWBIE);
	}

	/// <summary>
	/// Maps the zone strings "1" to "5" to their achievements. Any other value, including null or
	/// "6", drops to the default branch and reports nothing. A C# string switch sends null to
	/// default without throwing.
	/// </summary>
	public void SetAchievementZoneClear(string value)
	{
		switch(value)
		{
		case "1":
			Debug.Log("Clear Beginner Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_BEGINNER);
			break;
		case "2":
			Debug.Log("Clear Hunter Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_HUNTER);
			break;
		case "3":
			Debug.Log("Clear Come Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_COME);
			break;
		case "4":
			Debug.Log("Clear Rock Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_ROCK);
			break;
		case "5":
			Debug.Log("Clear Master Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_MASTER);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// The counter pattern used by every DeleteX method. Take a stored count of 499: it becomes
	/// 500, matches the threshold and reports. A stored count of 500 becomes 501, matches nothing,
	/// and is still saved, so the count keeps rising and the achievement is reported only once.
	/// </summary>
	public void SetAchievementDeleteSkeleton()
	{
		int value = GameManager.SharedGameManager.GetAchievementDeleteSkeleton();
		++value;

		// The switch compares for equality, not greater-than. A count stored above the threshold
		// by other code will never trigger the report.
		switch(value)
		{
		case CON_ACHIEVEMENT_DELETEBLOCK_SKELETON:
			Debug.Log("Clear Skeleton Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_SKELETON);
			break;
		default:
			break;
		}
		// Saves the count whether or not a report was made, so every call advances the stored
		// total by exactly one.
		GameManager.SharedGameManager.SetAchievementDeleteSkeleton(value);
	}

	public void SetAchievementDeleteSuccubus()
	{
		int value = GameManager.SharedGameManager.GetAchievementDeleteSuccubus();
		++value;
		
		switch(value)
		{
		case CON_ACHIEVEMENT_DELETEBLOCK_SUCCUBUS:
			Debug.Log("Clear Succubus Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_SUCUUBUS);
			break;
		default:
			break;
		}
		GameManager.SharedGameManager.SetAchievementDeleteSuccubus(value);
	}
	
	/// <summary>
	/// The werewolf threshold is 1500, three times the 500 used by most other monsters.
	/// </summary>
	public void SetAchievementDeleteWerewolf()
	{
		int value = GameManager.SharedGameManager.GetAchievementDeleteWerewolf();
		++value;
		
		switch(value)
		{
		case CON_ACHIEVEMENT_DELETEBLOCK_WEREWOLF:
			Debug.Log("Clear Werewold Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_WEREWOLF);
			break;
		default:
			break;
		}
		GameManager.SharedGameManager.SetAchievementDeleteWerewolf(value);
	}
	
	public void SetAchievementDeleteDullahan()
	{
		int value = GameManager.SharedGameManager.GetAchievementDeleteDullahan();
		++value;
		
		switch(value)
		{
		case CON_ACHIEVEMENT_DELETEBLOCK_DULLAHAN:
			Debug.Log("Clear Dullahan Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_DULLAHAN);
			break;
		default:
			break;
		}
		GameManager.SharedGameManager.SetAchievementDeleteDullahan(value);
	}
	
	public void SetAchievementDeleteGargoyle()
	{
		int value = GameManager.SharedGameManager.GetAchievementDeleteGargoyle();
		++value;
		
		switch(value)
		{
		case CON_ACHIEVEMENT_DELETEBLOCK_GARGOYLE:
			Debug.Log("Clear Gargoyle Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_GARGOYLE);
			break;
		default:
			break;
		}
		GameManager.SharedGameManager.SetAchievementDeleteGargoyle(value);
	}
	
	public void SetAchievementDeleteVampire()
	{
		int value = GameManager.SharedGameManager.GetAchievementDeleteVampire();
		++value;
		
		switch(value)
		{
		case CON_ACHIEVEMENT_DELETEBLOCK_VAMPIRE:
			Debug.Log("Clear Vampire Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_VAMPIRE);
			break;
		default:
			break;
		}
		GameManager.SharedGameManager.SetAchievementDeleteVampire(value);
	}
	
	/// <summary>
	/// The element counter needs 2000 calls, the highest threshold in the class. The report goes to
	/// the elementalist achievement id.
	/// </summary>
	public void SetAchievementDeleteElement()
	{
		int value = GameManager.SharedGameManager.GetAchievementDeleteElement();
		++value;
		
		switch(value)
		{
		case CON_ACHIEVEMENT_DELETEBLOCK_ELEMENT:
			Debug.Log("Clear Element Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_ELEMENTALIST);

			break;
		default:
			break;
		}
		GameManager.SharedGameManager.SetAchievementDeleteElement(value);
	}
	
	public void SetAchievementDeleteKerberos()
	{
		int value = GameManager.SharedGameManager.GetAchievementDeleteKerberos();
		++value;
		
		switch(value)
		{
		case CON_ACHIEVEMENT_DELETEBLOCK_KERBEROS:
			Debug.Log("Clear Kerberos Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_KERBEROS);
			break;
		default:
			break;
		}
		GameManager.SharedGameManager.SetAchievementDeleteKerberos(value);
	}
	
	public void SetAchievementDeleteWererat()
	{
		int value = GameManager.SharedGameManager.GetAchievementDeleteWererat();
		++value;
		
		switch(value)
		{
		case CON_ACHIEVEMENT_DELETEBLOCK_WERERAT:
			Debug.Log("Clear Wererat Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_WERERAT);
			break;
		default:
			break;
		}
		GameManager.SharedGameManager.SetAchievementDeleteWererat(value);
	}
	
	public void SetAchievementDeleteZombie()
	{
		int value = GameManager.SharedGameManager.GetAchievementDeleteZombie();
		++value;
		
		switch(value)
		{
		case CON_ACHIEVEMENT_DELETEBLOCK_ZOMBIE:
			Debug.Log("Clear Zomebie Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_ZOMBIE);
			break;
		default:
			break;
		}
		GameManager.SharedGameManager.SetAchievementDeleteZombie(value);
	}
	
	public void SetAchievementDeleteWitch()
	{
		int value = GameManager.SharedGameManager.GetAchievementDeleteWitch();
		++value;
		
		switch(value)
		{
		case CON_ACHIEVEMENT_DELETEBLOCK_WITCH:
			Debug.Log("Clear Witch Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_WITCH);
			break;
		default:
			break;
		}
		GameManager.SharedGameManager.SetAchievementDeleteWitch(value);
	}
	
	/// <summary>
	/// The four Black* methods report to achievement ids named dark knight, dark sorcerer, dark
	/// cleric and dark cardinal. The name in the method does not match the name in the id.
	/// </summary>
	public void SetAchievementDeleteBlackTemplar()
	{
		int value = GameManager.SharedGameManager.GetAchievementDeleteBlackTemplar();
		++value;
		
		switch(value)
		{
		case CON_ACHIEVEMENT_DELETEBLOCK_BLACKTEMPLAR:
			Debug.Log("Clear Templar Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_DARKKNIGHT);
			break;
		default:
			break;
		}
		GameManager.SharedGameManager.SetAchievementDeleteBlackTemplar(value);
	}
	
	public void SetAchievementDeleteBlackMagician()
	{
		int value = GameManager.SharedGameManager.GetAchievementDeleteBlackMagician();
		++value;
		
		switch(value)
		{
		case CON_ACHIEVEMENT_DELETEBLOCK_BLACKMAGICIAN:
			Debug.Log("Clear Magician Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_DARK_SORCERER);
			break;
		default:
			break;
		}
		GameManager.SharedGameManager.SetAchievementDeleteBlackMagician(value);
	}
	
	public void SetAchievementDeleteBlackCleric()
	{
		int value = GameManager.SharedGameManager.GetAchievementDeleteBlackCleric();
		++value;
		
		switch(value)
		{
		case CON_ACHIEVEMENT_DELETEBLOCK_BLACKCLERIC:
			Debug.Log("Clear Cleric Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_DARK_CLERIC);
			break;
		default:
			break;
		}
		GameManager.SharedGameManager.SetAchievementDeleteBlackCleric(value);
	}
	
	public void SetAchievementDeleteBlackCardinal()
	{
		int value = GameManager.SharedGameManager.GetAchievementDeleteBlackCardinal();
		++value;
		
		switch(value)
		{
		case CON_ACHIEVEMENT_DELETEBLOCK_BLACKCARDINAL:
			Debug.Log("Clear Cardinal Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_DARK_CARDINAL);
			break;
		default:
			break;
		}
		GameManager.SharedGameManager.SetAchievementDeleteBlackCardinal(value);
	}

	/// <summary>
	/// Counts up with a threshold of 2. From a stored 0, the first call saves 1 and reports
	/// nothing; the second call saves 2 and reports the all-characters achievement.
	/// </summary>
	public void SetAchievementCharacter()
	{
		int value = GameManager.SharedGameManager.GetAchievementCharacter();
		++value;

		switch(value)
		{
		case CON_ACHIEVEMENT_CHARACTER:
			Debug.Log("Clear Character Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_ALL_CHARACTERS);
			break;
		default:
			break;
		}
		GameManager.SharedGameManager.SetAchievementCharacter(value);
	}
	
	/// <summary>
	/// Reports the hidden-stage achievement on the call that brings the count to 5.
	/// </summary>
	public void SetAchievementHiddenStage()
	{
		int value = GameManager.SharedGameManager.GetAchievementHiddenStage();
		++value;

		switch(value)
		{
		case CON_ACHIEVEMENT_HIDDENSTAGE:
			Debug.Log("Clear Hidden Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_HIDDEN_STAGE);
			break;
		default:
			break;
		}
		GameManager.SharedGameManager.SetAchievementHiddenStage(value);
	}

	/// <summary>
	/// Reads all four weapon counts back from GameManager, so it only sees an increment that the
	/// caller has already saved. It compares the sum, not each weapon against its own threshold.
	/// For example, revolver 8 with the other three at 0 also gives 8 and reports.
	/// </summary>
	private void SetAchievementAllWeapon()
	{
		// The target sum of 8 equals the four weapon thresholds added together.
		int equations = 8;
		int revolver = GameManager.SharedGameManager.GetAchievementRevolver();
		int shotgun = GameManager.SharedGameManager.GetAchievementShotgun();
		int rifle = GameManager.SharedGameManager.GetAchievementRifle();
		int machinegun = GameManager.SharedGameManager.GetAchievementMachinegun();

		int total = revolver + shotgun + rifle + machinegun;

		// Each weapon call raises the sum by exactly one, so counting up from a sum below 8, the
		// equality holds on a single call and the report fires once.
		if(total == equations)
		{
			Debug.Log("Clear All Weapon Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_ALL_WEAPONS);
		}
	}
	
	/// <summary>
	/// The revolver threshold is 1, so the first revolver call reports the gun-fan achievement.
	/// </summary>
	public void SetAchievementRevolver()
	{
		int value = GameManager.SharedGameManager.GetAchievementRevolver();
		++value;

		switch(value)
		{
		case CON_ACHIEVEMENT_WEAPON_REVOLVER:
			Debug.Log("Clear Revolver Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_GUN_FAN);
			break;
		default:
			break;
		}
		// The save has to come before SetAchievementAllWeapon. That check rereads the counts from
		// GameManager, and calling it earlier would leave out this increment from the sum.
		GameManager.SharedGameManager.SetAchievementRevolver(value);
		
		SetAchievementAllWeapon();
	}
	
	/// <summary>
	/// Same pattern as the revolver, with a threshold of 2, then the combined weapon check.
	/// </summary>
	public void SetAchievementShotgun()
	{
		int value = GameManager.SharedGameManager.GetAchievementShotgun();
		++value;

		switch(value)
		{
		case CON_ACHIEVEMENT_WEAPON_SHOTGUN:
			Debug.Log("Clear Shotgun Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_SHOTGUN_FAN);
			break;
		default:
			break;
		}
		GameManager.SharedGameManager.SetAchievementShotgun(value);
	
		SetAchievementAllWeapon();
	}
	
	/// <summary>
	/// The rifle has the highest weapon threshold, 3. It reports on the third call when starting
	/// from 0.
	/// </summary>
	public void SetAchievementRifle()
	{
		int value = GameManager.SharedGameManager.GetAchievementRifle();
		++value;

		switch(value)
		{
		case CON_ACHIEVEMENT_WEAPON_RIFLE:
			Debug.Log("Clear Rifle Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_RIFLE_FAN);
			break;
		default:
			break;
		}
		GameManager.SharedGameManager.SetAchievementRifle(value);
	
		SetAchievementAllWeapon();
	}
	
	/// <summary>
	/// The machine-gun threshold is 2. As with the other weapons, the count is saved before the
	/// all-weapons sum is checked.
	/// </summary>
	public void SetAchievementMachinegun()
	{
		int value = GameManager.SharedGameManager.GetAchievementMachinegun();
		++value;

		switch(value)
		{
		case CON_ACHIEVEMENT_WEAPON_MACHINEGUN:
			Debug.Log("Clear Machine Gun Achievement");
			// Google Play ゲームサービスのイベント通知
			GoogleGamePlayServiceManager.ReportAchievement(GoogleGamePlayServiceId.ACHIEVEMENT_ID_MACHINE_GUN_FAN);
			break;
		default:
			break;
		}
		GameManager.SharedGameManager.SetAchievementMachinegun(value);
	
		SetAchievementAllWeapon();
	}

	/// <summary>
	/// A public constructor lets code build its own instance alongside the shared one. Since the
	/// class has no fields beyond the static one, both behave the same.
	/// </summary>
	public AchievementManager()
	{
	}
}
