/*
 * Keys for the values the game controller keeps in PlayerPrefs.
 */
using UnityEngine;

public static class PreferenceIds
{
	public const string IS_SOUND_ON = "IS_SOUND_ON";
	public const string BEST_SCORE = "BEST_SCORE";
	public const string BEST_LEVEL_INDEX = "BEST_LEVEL_INDEX";
}
