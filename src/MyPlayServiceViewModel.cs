/*
 * Holds the play service's sign-in state, best score and best level, sync flags and a message,
 * each kept in a wrapper and read and written through a plain property. It also holds six
 * commands, which WireCommands binds to the service controller with this model passed along.
 */
using UnityEngine;

public class MyPlayServiceViewModel : ViewModel
{
	public P<AuthenticateState> _StateProperty = new P<AuthenticateState>();
	public P<System.Boolean> _IsSyncScoreProperty = new P<System.Boolean>();
	public P<System.Int32> _BestScoreProperty = new P<System.Int32>();
	public P<System.Boolean> _IsSyncLevelProperty = new P<System.Boolean>();
	public P<System.Int32> _BestLevelProperty = new P<System.Int32>();
	public P<System.String> _MessageProperty = new P<System.String>();

	public MyPlayServiceViewModel(Controller controller, bool initialize = true) : base(controller, initialize)
	{
	}

	/// <summary>
	/// The console host prints this as Service after each line.
	/// </summary>
	public AuthenticateState State { get { return _StateProperty.Value; } set { _StateProperty.Value = value; } }
	public System.Boolean IsSyncScore { get { return _IsSyncScoreProperty.Value; } set { _IsSyncScoreProperty.Value = value; } }
	public System.Int32 BestScore { get { return _BestScoreProperty.Value; } set { _BestScoreProperty.Value = value; } }
	public System.Boolean IsSyncLevel { get { return _IsSyncLevelProperty.Value; } set { _IsSyncLevelProperty.Value = value; } }
	public System.Int32 BestLevel { get { return _BestLevelProperty.Value; } set { _BestLevelProperty.Value = value; } }
	public System.String Message { get { return _MessageProperty.Value; } set { _MessageProperty.Value = value; } }

	public ICommand SignIn { get; set; }
	public ICommand SignOut { get; set; }
	public ICommand ReportScore { get; set; }
	public ICommand ReportLevel { get; set; }
	public ICommand OpenLeaderBoard { get; set; }
	public ICommand Initialize { get; set; }

	protected override void WireCommands(Controller controller)
	{
		// The controller must derive from MyPlayServiceControllerBase, or this cast throws
		// InvalidCastException.
		var c = (MyPlayServiceControllerBase) controller;
		SignIn = new Command(arg => c.SignIn(this));
		SignOut = new Command(arg => c.SignOut(this));
		// ReportScore and ReportLevel unbox their argument as int, so the caller must pass a boxed
		// Int32; PikachuGameController passes BestScore and BestLevelIndex.
		ReportScore = new Command(arg => c.ReportScore(this, (System.Int32) arg));
		ReportLevel = new Command(arg => c.ReportLevel(this, (System.Int32) arg));
		OpenLeaderBoard = new Command(arg => c.OpenLeaderBoard(this));
		Initialize = new Command(arg => c.Initialize(this));
	}
}
