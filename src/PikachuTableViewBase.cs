using UnityEngine;

[DiagramInfo("Pikachu")]
public abstract class PikachuTableViewBase : ViewBase
{
	public override System.Type ViewModelType { get { return typeof(PikachuTableViewModel); } }
	public PikachuTableViewModel PikachuTable
	{ 
		get{ return (PikachuTableViewModel) this.ViewModelObject; } 
		set{ this.ViewModelObject = value; } 
	}

	public override ViewModel CreateModel()
	{
		// Needs PikachuTableController registered in the global container.
		return RequestViewModel( GameManager.Container.Resolve<PikachuTableController>() );
	}
	
	protected override void InitializeViewModel( ViewModel viewModel )
	{
		var myPikachuTable = (PikachuTableViewModel) viewModel; 
		// Yields null when no view is set or its model is not a MatchedWayViewModel.
		myPikachuTable.MatchedWay = this._MatchedWay == null ? null : this._MatchedWay.ViewModelObject as MatchedWayViewModel;
		myPikachuTable.IsVisible = this._IsVisible;
	}
	
	[HideInInspector][UFGroup("View Model Properties")] public ViewBase _MatchedWay;
	[HideInInspector][UFGroup("View Model Properties")] public bool _IsVisible;
	/// <summary>
	/// Invokes the Generate command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteGenerate( Level arg )
	{		
		// The Level argument is forwarded unchecked and may be null.
		this.ExecuteCommand( PikachuTable.Generate, arg );
	}
	
	/// <summary>
	/// Invokes the Shuffle command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteShuffle()
	{		
		this.ExecuteCommand( PikachuTable.Shuffle );
	}
	
	/// <summary>
	/// Invokes the Clean command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteClean()
	{		
		this.ExecuteCommand( PikachuTable.Clean );
	}
	
	/// <summary>
	/// Invokes the ActiveAllItems command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteActiveAllItems( bool arg )
	{		
		// The flag goes straight to ActiveAllItems. This is a separate command from SetVisible
		// below, which backs IsVisible.
		this.ExecuteCommand( PikachuTable.ActiveAllItems, arg );
	}
	
	/// <summary>
	/// Invokes the Suggest command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteSuggest()
	{		
		this.ExecuteCommand( PikachuTable.Suggest );
	}
	
	/// <summary>
	/// Invokes the SetVisible command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteSetVisible( System.Boolean arg )
	{		
		this.ExecuteCommand( PikachuTable.SetVisible, arg );
	}
	
	/// <summary>
	/// Invokes the Restore command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteRestore( SavedGame arg )
	{		
		// The SavedGame argument is forwarded unchanged, so a null reaches the command as null.
		this.ExecuteCommand( PikachuTable.Restore, arg );
	}
	
}
