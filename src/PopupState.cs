/*
 * Enumerates popup states; None, being first, is the default zero value.
 */
using UnityEngine;

public enum PopupState
{
	None,
	Welcome,
	LevelUp,
	GameOver,
	ConfirmQuit,
	Paused,
	HighScores,
	Help,
	ConfirmShuffle,
	ConfirmSuggest,
	ConfirmMoreTime,
	PickLevel
}
