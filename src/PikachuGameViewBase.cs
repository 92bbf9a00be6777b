using UnityEngine;

[DiagramInfo("Pikachu")]
public abstract class PikachuGameViewBase : ViewBase
{
	/// <summary>
	/// Same string as the key the scene manager registers the game view model under.
	/// </summary>
	public override string DefaultIdentifier { get { return "PikachuGame"; } }
	public override System.Type ViewModelType { get { return typeof(PikachuGameViewModel); } }
	public PikachuGameViewModel PikachuGame
	{ 
		// Throws InvalidCastException if the bound view model is of another type.
		get{ return (PikachuGameViewModel) this.ViewModelObject; } 
		set{ this.ViewModelObject = value; } 
	}

	public override ViewModel CreateModel()
	{
		// Resolves through the global GameManager.Container, so the scene manager's Setup must
		// have registered the controller first.
		return RequestViewModel( GameManager.Container.Resolve<PikachuGameController>() );
	}
	
	protected override void InitializeViewModel( ViewModel viewModel )
	{
		// Overwrites every listed property with the inspector value, including ones the controller
		// may already have set.
		var myPikachuGame = (PikachuGameViewModel) viewModel; 
		myPikachuGame.LevelIndex = this._LevelIndex;
		myPikachuGame.GameState = this._GameState;
		myPikachuGame.LeftTime = this._LeftTime;
		myPikachuGame.TotalTime = this._TotalTime;
		// A referenced view whose model is not a PikachuTableViewModel yields null here, not an
		// exception.
		myPikachuGame.Table = this._Table == null ? null : this._Table.ViewModelObject as PikachuTableViewModel;
		myPikachuGame.Score = this._Score;
		myPikachuGame.HeatPoint = this._HeatPoint;
		myPikachuGame.CurrentPopup = this._CurrentPopup;
		myPikachuGame.SoundOn = this._SoundOn;
		myPikachuGame.IsPaused = this._IsPaused;
		myPikachuGame.BestScore = this._BestScore;
		myPikachuGame.BestLevelIndex = this._BestLevelIndex;
		// Same null rule as Table: a missing view or a model of another type gives null.
		myPikachuGame.MyPlayService = this._MyPlayService == null ? null : this._MyPlayService.ViewModelObject as MyPlayServiceViewModel;
		myPikachuGame.FinalScore = this._FinalScore;
		myPikachuGame.FinalLevel = this._FinalLevel;
	}
	
	[HideInInspector][UFGroup("View Model Properties")] public int _LevelIndex;
	[HideInInspector][UFGroup("View Model Properties")] public GameState _GameState;
	[HideInInspector][UFGroup("View Model Properties")] public int _LeftTime;
	[HideInInspector][UFGroup("View Model Properties")] public int _TotalTime;
	[HideInInspector][UFGroup("View Model Properties")] public ViewBase _Table;
	[HideInInspector][UFGroup("View Model Properties")] public int _Score;
	[HideInInspector][UFGroup("View Model Properties")] public int _HeatPoint;
	[HideInInspector][UFGroup("View Model Properties")] public PopupState _CurrentPopup;
	[HideInInspector][UFGroup("View Model Properties")] public bool _SoundOn;
	[HideInInspector][UFGroup("View Model Properties")] public bool _IsPaused;
	[HideInInspector][UFGroup("View Model Properties")] public int _BestScore;
	[HideInInspector][UFGroup("View Model Properties")] public int _BestLevelIndex;
	[HideInInspector][UFGroup("View Model Properties")] public ViewBase _MyPlayService;
	[HideInInspector][UFGroup("View Model Properties")] public int _FinalScore;
	[HideInInspector][UFGroup("View Model Properties")] public int _FinalLevel;
	/// <summary>
	/// Invokes the NewGame command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteNewGame()
	{		
		// If no view model is bound, reading PikachuGame.NewGame throws NullReferenceException.
		// The same applies to every Execute method below.
		this.ExecuteCommand( PikachuGame.NewGame );
	}
	
	/// <summary>
	/// Invokes the NewGameFrom command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteNewGameFrom( System.Int32 arg )
	{		
		// The level value is passed through unchecked.
		this.ExecuteCommand( PikachuGame.NewGameFrom, arg );
	}
	
	/// <summary>
	/// Invokes the Quit command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteQuit()
	{		
		this.ExecuteCommand( PikachuGame.Quit );
	}
	
	/// <summary>
	/// Invokes the OpenPopup command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteOpenPopup( PopupState arg )
	{		
		// The popup value goes to the command as is, with no check against the current popup.
		this.ExecuteCommand( PikachuGame.OpenPopup, arg );
	}
	
	/// <summary>
	/// Invokes the PassedLevel command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecutePassedLevel()
	{		
		this.ExecuteCommand( PikachuGame.PassedLevel );
	}
	
	/// <summary>
	/// Invokes the NextLevel command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteNextLevel()
	{		
		this.ExecuteCommand( PikachuGame.NextLevel );
	}
	
	/// <summary>
	/// Invokes the GameOver command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteGameOver()
	{		
		this.ExecuteCommand( PikachuGame.GameOver );
	}
	
	/// <summary>
	/// Invokes the UseSuggest command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteUseSuggest()
	{		
		this.ExecuteCommand( PikachuGame.UseSuggest );
	}
	
	/// <summary>
	/// Invokes the UseShuffle command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteUseShuffle()
	{		
		this.ExecuteCommand( PikachuGame.UseShuffle );
	}
	
	/// <summary>
	/// Invokes the UseMoreTime command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteUseMoreTime()
	{		
		this.ExecuteCommand( PikachuGame.UseMoreTime );
	}
	
	/// <summary>
	/// Invokes the ToggleSound command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteToggleSound()
	{		
		this.ExecuteCommand( PikachuGame.ToggleSound );
	}
	
	/// <summary>
	/// Invokes the Paused command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecutePaused()
	{		
		this.ExecuteCommand( PikachuGame.Paused );
	}
	
	/// <summary>
	/// Invokes the Resume command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteResume()
	{		
		this.ExecuteCommand( PikachuGame.Resume );
	}
	
}
