/*
 * Keeps the player's preferences, progress and currencies in Unity PlayerPrefs behind a lazily
 * created shared instance. The object holds no fields, so every read and write goes straight to
 * PlayerPrefs. True/false flags are stored by key presence: SetBool writes a string to turn a flag
 * on and deletes the key to turn it off, and GetBool checks only HasKey. Integer values read as 0
 * when their key is absent. Per-level, per-item and per-purchase keys are built by appending the
 * given name to a fixed prefix. Coin changes raise a CoinsChangeEvent, while gem changes raise
 * none.
 */
using UnityEngine;
using System;

public class PlayerSettings
{
	private const string NUMBER_OF_PLAYS_KEY = "PLAYER_SETTINGS.NUMBER_OF_PLAYS";
	private const string SOUND_MUTE_KEY = "PLAYER_SETTINGS.MUTE.SOUND";
	private const string MUSIC_MUTE_KEY = "PLAYER_SETTINGS.MUTE.MUSIC";
	private const string UNLOCK_ALL_QUESTS_KEY = "PLAYER_SETTINGS.UNLOCK_ALL_QUESTS";
	private const string GEMS_KEY = "PLAYER_SETTINGS.GEMS";
	private const string COINS_KEY = "PLAYER_SETTINGS.COINS";
	private const string ADS_DISABLED_KEY = "PLAYER_SETTINGS.ADS_DISABLED";
	
	private static PlayerSettings instance;
	public static PlayerSettings Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new PlayerSettings();
			}
			return instance;
		}
	}
	
	public void Reset ()
	{
		// DeleteAll clears every PlayerPrefs key, including any written outside this class.
		PlayerPrefs.DeleteAll ();
	}
	
	// MUSIC
	public bool MusicEnabled
	{
		get
		{
			// Music is stored as a mute flag, so a fresh install with no key reads as enabled.
			return !GetBool(MUSIC_MUTE_KEY);
		}
		set
		{
			SetBool(MUSIC_MUTE_KEY, !value);
		}
	}
	
	// SOUND EFX
	public bool SoundEnabled
	{
		get
		{
			return !GetBool(SOUND_MUTE_KEY);
		}
		set
		{
			SetBool(SOUND_MUTE_KEY, !value);
		}
	}
	
	// ADS
	public bool IsAdsDisabled
	{
		get
		{
			// Unlike music and sound, this flag is stored directly, so ads are enabled by default.
			return GetBool(ADS_DISABLED_KEY);
		}
		set
		{
			SetBool(ADS_DISABLED_KEY, value);
		}
	}
	
	// GEMS
	public int Gems
	{
		get
		{
			if (PlayerPrefs.HasKey(GEMS_KEY))
			{
				return PlayerPrefs.GetInt(GEMS_KEY);
			}
			return 0;
		}
	}
	public void AwardGems(int number)
	{
		PlayerPrefs.SetInt(GEMS_KEY, Gems + number);
	}
	public void SpendGems(int number, Action onComplete, Action onFailure)
	{
		// With 10 gems, SpendGems(12) calls onFailure and leaves 10, while SpendGems(10) stores 0
		// and then calls onComplete. The branch that runs invokes its callback directly, so that
		// callback must not be null.
		if (Gems >= number)
		{
			PlayerPrefs.SetInt(GEMS_KEY, Gems - number);
			onComplete();
		}
		else
		{
			onFailure();
		}
	}
	
	// COINS
	public int Coins
	{
		get
		{
			if (PlayerPrefs.HasKey(COINS_KEY))
			{
				return PlayerPrefs.GetInt(COINS_KEY);
			}
			return 0;
		}
	}
	/// positive for pickup
	/// negative for spent
	public void PickupCoins (int n)
	{
		// The total is not floored, so a negative n can push it below zero.
		PlayerPrefs.SetInt(COINS_KEY, Coins + n);
		Events.instance.Raise(new CoinsChangeEvent());
	}
	/// positive for pickup
	/// negative for spent
	public void SpendCoins(int n)
	{
		// This adds n just as PickupCoins does, so a spend must pass a negative value: with 50
		// coins, SpendCoins(-20) stores 30.
		PlayerPrefs.SetInt(COINS_KEY, Coins + n);
		Events.instance.Raise(new CoinsChangeEvent());
	}
	
	// NUMBER OF PLAYS
	public int NumberOfPlays
	{
		get
		{
			if (PlayerPrefs.HasKey(NUMBER_OF_PLAYS_KEY))
			{
				return PlayerPrefs.GetInt(NUMBER_OF_PLAYS_KEY);
			}
			return 0;
		}
	}
	public void IncrementNumberOfPlays ()
	{
		PlayerPrefs.SetInt(NUMBER_OF_PLAYS_KEY, NumberOfPlays + 1);
	}
	
	// Quests
	public void UnlockAllQuests ()
	{
		SetBool(UNLOCK_ALL_QUESTS_KEY, true);
	}
	public bool IsLevelUnlocked (string level)
	{
		// Either the level's own flag or the global unlock-all flag unlocks the level, and nothing
		// here clears the global flag.
		return GetBool ("LEVEL_UNLOCKED." + level) || GetBool (UNLOCK_ALL_QUESTS_KEY);
	}
	public void UnlockLevel(string level)
	{
		SetBool("LEVEL_UNLOCKED." + level, true);
	}
	public bool HasCompletedLevel (string level)
	{
		return GetBool ("LEVEL_COMPLETED." + level);
	}
	public void CompleteLevel (string level)
	{
		SetBool ("LEVEL_COMPLETED." + level, true);
	}
	
	public void SetHighScore (string level, int score)
	{
		// This overwrites without comparing, so callers decide whether a new score beats the
		// stored one.
		PlayerPrefs.SetInt (LevelHighScoreKey (level), score);
	}
	public int GetHighScore (string level)
	{
		if (HasHighScore (level))
		{
			return PlayerPrefs.GetInt (LevelHighScoreKey (level));
		}
		return 0;
	}
	public bool HasHighScore (string level)
	{
		return PlayerPrefs.HasKey (LevelHighScoreKey (level));
	}
	/// <summary>
	/// Builds the high score key for the level.
	/// </summary>
	/// <returns>
	/// The score key.
	/// </returns>
	/// <param name='level'>
	/// Level.
	/// </param>
	private string LevelHighScoreKey (string level)
	{
		return "LEVEL_HIGHSCORE." + level;
	}
	
	// IAP
	public void PurchaseProduct(string sku)
	{
		SetBool("PURCHASED." + sku, true);
	}
	public bool HasPurchased(string sku)
	{
		return GetBool("PURCHASED." + sku);
	}
	
	public void UnlockOutfit(string characterName)
	{
		SetBool("UNLOCKED_OUTFIT." + characterName, true);
	}
	public bool HasUnlockedOutfit(string characterName)
	{
		return GetBool("UNLOCKED_OUTFIT." + characterName);
	}
	
	/// <summary>
	/// Gets the manifestation currently set for the given item.
	/// </summary>
	/// <returns>
	/// The manifestation for item.
	/// </returns>
	/// <param name='itemName'>
	/// Item name.
	/// </param>
	public int GetManifestationForItem (string itemName)
	{
		// For itemName "hat" the key is "ITEM_MANIFESTATION.hat".
		string key = "ITEM_MANIFESTATION." + itemName;
		if (PlayerPrefs.HasKey(key))
		{
			return PlayerPrefs.GetInt(key);
		}
		return 0;
	}
	/// <summary>
	/// Sets the manifestation for item.
	/// </summary>
	/// <param name='itemName'>
	/// Item name.
	/// </param>
	/// <param name='manifestation'>
	/// Manifestation.
	/// </param>
	public void SetManifestationForItem(string itemName, int manifestation)
	{
		string key = "ITEM_MANIFESTATION." + itemName;
		PlayerPrefs.SetInt(key, manifestation);
	}
	
	public void ViewHint (string hint)
	{
		SetBool("VIEWED_HINT." + hint, true);
	}
	public bool HasViewedHint (string hint)
	{
		return GetBool("VIEWED_HINT." + hint);
	}
	
	
	private bool GetBool (string key)
	{
		// Presence alone means true, and the stored string is never compared.
		return PlayerPrefs.HasKey (key);
	}
	private void SetBool (string key, bool isOn)
	{
		if (isOn)
		{
			PlayerPrefs.SetString (key, "on");
		}
		else
		{
			// Deleting the key instead of storing a false value is what makes a later GetBool
			// return false.
			PlayerPrefs.DeleteKey (key);
		}
	}
}
