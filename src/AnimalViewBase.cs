using UnityEngine;

[DiagramInfo("Pikachu")]
public abstract class AnimalViewBase : ViewBase
{
	public override System.Type ViewModelType { get { return typeof(AnimalViewModel); } }
	public AnimalViewModel Animal
	{ 
		get{ return (AnimalViewModel) this.ViewModelObject; } 
		set{ this.ViewModelObject = value; } 
	}

	public override ViewModel CreateModel()
	{
		// Needs AnimalController registered in the global container before this runs.
		return RequestViewModel( GameManager.Container.Resolve<AnimalController>() );
	}
	
	protected override void InitializeViewModel( ViewModel viewModel )
	{
		// Copies the four inspector values, overwriting the model's current ones.
		var myAnimal = (AnimalViewModel) viewModel; 
		myAnimal.Active = this._Active;
		myAnimal.Type = this._Type;
		myAnimal.Alive = this._Alive;
		myAnimal.IsChecked = this._IsChecked;
	}
	
	[HideInInspector][UFGroup("View Model Properties")] public bool _Active;
	[HideInInspector][UFGroup("View Model Properties")] public System.Int32 _Type;
	[HideInInspector][UFGroup("View Model Properties")] public Alive _Alive;
	[HideInInspector][UFGroup("View Model Properties")] public bool _IsChecked;
	/// <summary>
	/// Invokes the Die command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteDie()
	{		
		// Throws NullReferenceException when no Animal view model is bound.
		this.ExecuteCommand( Animal.Die );
	}
	
	/// <summary>
	/// Invokes the Check command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteCheck()
	{		
		this.ExecuteCommand( Animal.Check );
	}
	
	/// <summary>
	/// Invokes the Destroy command directly as defined by
	/// the view model.
	/// </summary>
	public virtual void ExecuteDestroy()
	{		
		this.ExecuteCommand( Animal.Destroy );
	}
	
}
