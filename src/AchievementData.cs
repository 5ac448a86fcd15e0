/*
 * Reads and writes saved achievement values, one int per string key, by passing each key to
 * EncryptedPlayerPrefs and using 0 as the default on reads. The class holds no state of its own,
 * so every instance reads and writes the same stored values. Each get/set pair shares one literal
 * key. A setter replaces the stored value outright, so a caller that wants to count must read, add
 * and write the value back itself. The keys fall into groups: quest clears, per-kind DeleteBlock
 * tallies, character, hidden stage and per-weapon entries.
 */
using UnityEngine;

public class AchievementData {
	/// <summary>
	/// Constructor and finalizer are empty. No resources are held, so creating or dropping
	/// instances has no effect on saved data.
	/// </summary>
	public AchievementData () {
	}

	~AchievementData () {
	}
	
	/// <summary>
	/// Returns 0 both for a key never written and for one set to 0, so callers cannot tell those
	/// two cases apart.
	/// </summary>
	public int getAchievementQuestClear () {
		int retData = 0;
		// This key string must stay identical to the one in setAchievementQuestClear. Changing
		// either one leaves values already saved under the old key unreachable.
		retData = EncryptedPlayerPrefs.GetInt("Achievement_QuestClear", 0);
		return retData;
	}
	/// <summary>
	/// This overwrites rather than adds: if the stored value is 3, setAchievementQuestClear(1)
	/// leaves 1. Negative values are stored as given, since nothing here checks the range.
	/// </summary>
	public void setAchievementQuestClear (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_QuestClear", value);
	}
	
	/// <summary>
	/// Every pair from here through BlackCardinal builds its key as Achievement_DeleteBlock_ plus
	/// the kind name. Adding a new kind means adding a new pair with its own key.
	/// </summary>
	public int getAchievementDeleteSkeleton () {
		int retData = 0;
		// The key differs from the method name (Achievement_DeleteBlock_Skeleton, not
		// Achievement_DeleteSkeleton), so any code that reads the store directly must use the key
		// shown here.
		retData = EncryptedPlayerPrefs.GetInt("Achievement_DeleteBlock_Skeleton", 0);
		return retData;
	}
	public void setAchievementDeleteSkeleton (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_DeleteBlock_Skeleton", value);
	}
	
	public int getAchievementDeleteSuccubus () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_DeleteBlock_Succubus", 0);
		return retData;
	}
	public void setAchievementDeleteSuccubus (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_DeleteBlock_Succubus", value);
	}
	
	public int getAchievementDeleteWerewolf () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_DeleteBlock_Werewolf", 0);
		return retData;
	}
	public void setAchievementDeleteWerewolf (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_DeleteBlock_Werewolf", value);
	}
	
	public int getAchievementDeleteDullahan () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_DeleteBlock_Dullahan", 0);
		return retData;
	}
	public void setAchievementDeleteDullahan (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_DeleteBlock_Dullahan", value);
	}
	
	public int getAchievementDeleteGargoyle () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_DeleteBlock_Gargoyle", 0);
		return retData;
	}
	public void setAchievementDeleteGargoyle (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_DeleteBlock_Gargoyle", value);
	}
	
	public int getAchievementDeleteVampire () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_DeleteBlock_Vampire", 0);
		return retData;
	}
	public void setAchievementDeleteVampire (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_DeleteBlock_Vampire", value);
	}
	
	public int getAchievementDeleteElement () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_DeleteBlock_Element", 0);
		return retData;
	}
	public void setAchievementDeleteElement (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_DeleteBlock_Element", value);
	}
	
	public int getAchievementDeleteKerberos () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_DeleteBlock_Kerberos", 0);
		return retData;
	}
	public void setAchievementDeleteKerberos (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_DeleteBlock_Kerberos", value);
	}
	
	public int getAchievementDeleteWererat () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_DeleteBlock_Wererat", 0);
		return retData;
	}
	public void setAchievementDeleteWererat (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_DeleteBlock_Wererat", value);
	}
	
	public int getAchievementDeleteZombie () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_DeleteBlock_Zombie", 0);
		return retData;
	}
	public void setAchievementDeleteZombie (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_DeleteBlock_Zombie", value);
	}
	
	public int getAchievementDeleteWitch () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_DeleteBlock_Witch", 0);
		return retData;
	}
	public void setAchievementDeleteWitch (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_DeleteBlock_Witch", value);
	}
	
	/// <summary>
	/// The four Black kinds below follow the same key pattern. Each keeps its own tally, and none
	/// is combined with another here.
	/// </summary>
	public int getAchievementDeleteBlackTemplar () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_DeleteBlock_BlackTemplar", 0);
		return retData;
	}
	public void setAchievementDeleteBlackTemplar (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_DeleteBlock_BlackTemplar", value);
	}
	
	public int getAchievementDeleteBlackMagician () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_DeleteBlock_BlackMagician", 0);
		return retData;
	}
	public void setAchievementDeleteBlackMagician (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_DeleteBlock_BlackMagician", value);
	}
	
	public int getAchievementDeleteBlackCleric () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_DeleteBlock_BlackCleric", 0);
		return retData;
	}
	public void setAchievementDeleteBlackCleric (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_DeleteBlock_BlackCleric", value);
	}
	
	public int getAchievementDeleteBlackCardinal () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_DeleteBlock_BlackCardinal", 0);
		return retData;
	}
	public void setAchievementDeleteBlackCardinal (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_DeleteBlock_BlackCardinal", value);
	}
	
	/// <summary>
	/// A single int with no suffix in its key. What the number means is decided by the callers, not
	/// here.
	/// </summary>
	public int getAchievementCharacter () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_Character", 0);
		return retData;
	}
	public void setAchievementCharacter (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_Character", value);
	}
	
	/// <summary>
	/// Read and written like the others, with 0 returned until a value has been stored.
	/// </summary>
	public int getAchievementHiddenStage () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_HiddenStage", 0);
		return retData;
	}
	public void setAchievementHiddenStage (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_HiddenStage", value);
	}
	
	/// <summary>
	/// Weapon keys add a Weapon_ segment that the method names leave out, for example
	/// Achievement_Weapon_Revolver for getAchievementRevolver.
	/// </summary>
	public int getAchievementRevolver () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_Weapon_Revolver", 0);
		return retData;
	}
	public void setAchievementRevolver (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_Weapon_Revolver", value);
	}
	
	public int getAchievementShotgun () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_Weapon_Shotgun", 0);
		return retData;
	}
	public void setAchievementShotgun (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_Weapon_Shotgun", value);
	}
	
	public int getAchievementRifle () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_Weapon_Rifle", 0);
		return retData;
	}
	public void setAchievementRifle (int value) {
		EncryptedPlayerPrefs.SetInt("Achievement_Weapon_Rifle", value);
	}
	
	/// <summary>
	/// Revolver, Shotgun, Rifle and Machinegun each keep a separate value, and nothing in this
	/// class sums them.
	/// </summary>
	public int getAchievementMachinegun () {
		int retData = 0;
		retData = EncryptedPlayerPrefs.GetInt("Achievement_Weapon_Machinegun", 0);
		return retData;
	}
	public void setAchievementMachinegun (int value) {
		// As with every setter, the previous value is discarded, so a read-modify-write by two
		// callers at once can lose one update.
		EncryptedPlayerPrefs.SetInt("Achievement_Weapon_Machinegun", value);
	}
}
