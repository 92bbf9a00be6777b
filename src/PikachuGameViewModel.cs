/*
 * Holds the whole game's state for the views: level, clock, score, heat points, popup, sound and
 * pause flags, best records, final results and the bonus, plus the table and play service models
 * it references. Each value sits in a property wrapper and is read and written through a plain
 * property. Thirteen commands are bound to the game controller by WireCommands, and controllers
 * also execute some of them, such as PassedLevel from AnimalController.
 */
using UnityEngine;

public class PikachuGameViewModel : ViewModel
{
	public P<System.Int32> _LevelIndexProperty = new P<System.Int32>();
	public P<GameState> _GameStateProperty = new P<GameState>();
	/// <summary>
	/// Seconds left in the level; StartLevel sets it to the level's time, and UseMoreTime adds 30
	/// for each heat point spent.
	/// </summary>
	public P<System.Int32> _LeftTimeProperty = new P<System.Int32>();
	public P<System.Int32> _TotalTimeProperty = new P<System.Int32>();
	public P<PikachuTableViewModel> _TableProperty = new P<PikachuTableViewModel>();
	public P<System.Int32> _ScoreProperty = new P<System.Int32>();
	/// <summary>
	/// Helpers spend one point each; a new game starts at 3, and each passed level adds 1.
	/// </summary>
	public P<System.Int32> _HeatPointProperty = new P<System.Int32>();
	public P<PopupState> _CurrentPopupProperty = new P<PopupState>();
	public P<System.Boolean> _SoundOnProperty = new P<System.Boolean>();
	public P<System.Boolean> _IsPausedProperty = new P<System.Boolean>();
	public P<System.Int32> _BestScoreProperty = new P<System.Int32>();
	/// <summary>
	/// A count of levels passed at best, not an index: passing index 2 stores 3.
	/// </summary>
	public P<System.Int32> _BestLevelIndexProperty = new P<System.Int32>();
	public P<MyPlayServiceViewModel> _MyPlayServiceProperty = new P<MyPlayServiceViewModel>();
	/// <summary>
	/// FinalScore and FinalLevel are set only by GameOver, from Score and LevelIndex.
	/// </summary>
	public P<System.Int32> _FinalScoreProperty = new P<System.Int32>();
	public P<System.Int32> _FinalLevelProperty = new P<System.Int32>();
	/// <summary>
	/// Set by PassedLevel to the reward just added to Score and HeatPoint.
	/// </summary>
	public P<LevelBonus> _LevelBonusProperty = new P<LevelBonus>();

	public PikachuGameViewModel(Controller controller, bool initialize = true) : base(controller, initialize)
	{
	}

	/// <summary>
	/// Passed to Level.ForIndex, which caps it at the last level, so indexes past 3 replay that
	/// level.
	/// </summary>
	public System.Int32 LevelIndex { get { return _LevelIndexProperty.Value; } set { _LevelIndexProperty.Value = value; } }
	public GameState GameState { get { return _GameStateProperty.Value; } set { _GameStateProperty.Value = value; } }
	public System.Int32 LeftTime { get { return _LeftTimeProperty.Value; } set { _LeftTimeProperty.Value = value; } }
	public System.Int32 TotalTime { get { return _TotalTimeProperty.Value; } set { _TotalTimeProperty.Value = value; } }
	public PikachuTableViewModel Table { get { return _TableProperty.Value; } set { _TableProperty.Value = value; } }
	public System.Int32 Score { get { return _ScoreProperty.Value; } set { _ScoreProperty.Value = value; } }
	public System.Int32 HeatPoint { get { return _HeatPointProperty.Value; } set { _HeatPointProperty.Value = value; } }
	/// <summary>
	/// PopupState.None means no popup; StartLevel, Resume and each helper set it.
	/// </summary>
	public PopupState CurrentPopup { get { return _CurrentPopupProperty.Value; } set { _CurrentPopupProperty.Value = value; } }
	public System.Boolean SoundOn { get { return _SoundOnProperty.Value; } set { _SoundOnProperty.Value = value; } }
	/// <summary>
	/// Paused sets it and hides the table; Resume and a new game clear it.
	/// </summary>
	public System.Boolean IsPaused { get { return _IsPausedProperty.Value; } set { _IsPausedProperty.Value = value; } }
	public System.Int32 BestScore { get { return _BestScoreProperty.Value; } set { _BestScoreProperty.Value = value; } }
	public System.Int32 BestLevelIndex { get { return _BestLevelIndexProperty.Value; } set { _BestLevelIndexProperty.Value = value; } }
	public MyPlayServiceViewModel MyPlayService { get { return _MyPlayServiceProperty.Value; } set { _MyPlayServiceProperty.Value = value; } }
	public System.Int32 FinalScore { get { return _FinalScoreProperty.Value; } set { _FinalScoreProperty.Value = value; } }
	public System.Int32 FinalLevel { get { return _FinalLevelProperty.Value; } set { _FinalLevelProperty.Value = value; } }
	public LevelBonus LevelBonus { get { return _LevelBonusProperty.Value; } set { _LevelBonusProperty.Value = value; } }

	public ICommand NewGame { get; set; }
	public ICommand NewGameFrom { get; set; }
	public ICommand Quit { get; set; }
	public ICommand OpenPopup { get; set; }
	public ICommand PassedLevel { get; set; }
	public ICommand NextLevel { get; set; }
	public ICommand GameOver { get; set; }
	public ICommand UseSuggest { get; set; }
	public ICommand UseShuffle { get; set; }
	public ICommand UseMoreTime { get; set; }
	public ICommand ToggleSound { get; set; }
	public ICommand Paused { get; set; }
	public ICommand Resume { get; set; }

	protected override void WireCommands(Controller controller)
	{
		// The controller must derive from PikachuGameControllerBase, or this cast throws
		// InvalidCastException.
		var c = (PikachuGameControllerBase) controller;
		NewGame = new Command(arg => c.NewGame(this));
		// NewGameFrom and OpenPopup unbox their argument, so callers must pass a boxed Int32 and a
		// PopupState; any other type throws InvalidCastException.
		NewGameFrom = new Command(arg => c.NewGameFrom(this, (System.Int32) arg));
		Quit = new Command(arg => c.Quit(this));
		OpenPopup = new Command(arg => c.OpenPopup(this, (PopupState) arg));
		PassedLevel = new Command(arg => c.PassedLevel(this));
		NextLevel = new Command(arg => c.NextLevel(this));
		GameOver = new Command(arg => c.GameOver(this));
		UseSuggest = new Command(arg => c.UseSuggest(this));
		UseShuffle = new Command(arg => c.UseShuffle(this));
		UseMoreTime = new Command(arg => c.UseMoreTime(this));
		ToggleSound = new Command(arg => c.ToggleSound(this));
		Paused = new Command(arg => c.Paused(this));
		Resume = new Command(arg => c.Resume(this));
	}
}
