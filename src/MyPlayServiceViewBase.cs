using UnityEngine;

[DiagramInfo("Pikachu")]
public abstract class MyPlayServiceViewBase : ViewBase
{
	public override System.Type ViewModelType { get { return typeof(MyPlayServiceViewModel); } }
	public MyPlayServiceViewModel MyPlayService
	{ 
		get{ return (MyPlayServiceViewModel) this.ViewModelObject; } 
		set{ this.ViewModelObject = value; } 
	}

	public override ViewModel CreateModel()
	{
		// Resolves the concrete MyPlayServiceController, not the abstract base, so that subclass
		// must be registered.
		return RequestViewModel( GameManager.Container.Resolve<MyPlayServiceController>() );
	}
	
	protected override void InitializeViewModel( ViewModel viewModel )
	{
		// Copies all six values. A null _Message is copied as null.
		var myMyPlayService = (MyPlayServiceViewModel) viewModel; 
		myMyPlayService.State = this._State;
		myMyPlayService.IsSyncScore = this._IsSyncScore;
		myMyPlayService.BestScore = this._BestScore;
		myMyPlayService.IsSyncLevel = this._IsSyncLevel;
		myMyPlayService.BestLevel = this._BestLevel;
		myMyPlayService.Message = this._Message;
	}
	
	[HideInInspector][UFGroup("View Model Properties")] public AuthenticateState _State;
	[HideInInspector][UFGroup("View Model Properties")] public bool _IsSyncScore;
	[HideInInspector][UFGroup("View Model Properties")] public int _BestScore;
	[HideInInspector][UFGroup("View Model Properties")] public bool _IsSyncLevel;
	[HideInInspector][UFGroup("View Model Properties")] public int _BestLevel;
	[HideInInspector][UFGroup("View Model Properties")] public string _Message;
	/// <summary>
	/// Invokes the SignIn command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteSignIn()
	{		
		this.ExecuteCommand( MyPlayService.SignIn );
	}
	
	/// <summary>
	/// Invokes the SignOut command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteSignOut()
	{		
		this.ExecuteCommand( MyPlayService.SignOut );
	}
	
	/// <summary>
	/// Invokes the ReportScore command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteReportScore( System.Int32 arg )
	{		
		// The score goes through unchanged to the controller's ReportScore int argument.
		this.ExecuteCommand( MyPlayService.ReportScore, arg );
	}
	
	/// <summary>
	/// Invokes the ReportLevel command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteReportLevel( System.Int32 arg )
	{		
		// The level goes through unchanged in the same way.
		this.ExecuteCommand( MyPlayService.ReportLevel, arg );
	}
	
	/// <summary>
	/// Invokes the OpenLeaderBoard command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteOpenLeaderBoard()
	{		
		this.ExecuteCommand( MyPlayService.OpenLeaderBoard );
	}
	
	/// <summary>
	/// Invokes the Initialize command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteInitialize()
	{		
		// Runs the Initialize command, which is separate from InitializeViewModel above.
		this.ExecuteCommand( MyPlayService.Initialize );
	}
	
}
