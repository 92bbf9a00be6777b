/*
 * Holds the table's tiles in a collection, the way last matched or suggested, and a visibility
 * flag, with seven commands that WireCommands binds to the table controller.
 */
using UnityEngine;

public class PikachuTableViewModel : ViewModel
{
	/// <summary>
	/// The way shown on the table; Clean sets it to null, and Suggest keeps the old way when no
	/// pair matches.
	/// </summary>
	public P<MatchedWayViewModel> _MatchedWayProperty = new P<MatchedWayViewModel>();
	public P<System.Boolean> _IsVisibleProperty = new P<System.Boolean>();
	public ModelCollection<AnimalViewModel> _AnimalsProperty = new ModelCollection<AnimalViewModel>();

	public PikachuTableViewModel(Controller controller, bool initialize = true) : base(controller, initialize)
	{
	}

	public MatchedWayViewModel MatchedWay { get { return _MatchedWayProperty.Value; } set { _MatchedWayProperty.Value = value; } }
	public System.Boolean IsVisible { get { return _IsVisibleProperty.Value; } set { _IsVisibleProperty.Value = value; } }
	/// <summary>
	/// Only the getter exists, so the collection is changed in place by Clear and Add.
	/// </summary>
	public ModelCollection<AnimalViewModel> Animals { get { return _AnimalsProperty; } }

	public ICommand Generate { get; set; }
	public ICommand Shuffle { get; set; }
	public ICommand Clean { get; set; }
	public ICommand ActiveAllItems { get; set; }
	public ICommand Suggest { get; set; }
	public ICommand SetVisible { get; set; }
	public ICommand Restore { get; set; }

	protected override void WireCommands(Controller controller)
	{
		var c = (PikachuTableControllerBase) controller;
		// Generate and Restore cast their argument to Level and SavedGame; a wrong type throws
		// InvalidCastException.
		Generate = new Command(arg => c.Generate(this, (Level) arg));
		Shuffle = new Command(arg => c.Shuffle(this));
		Clean = new Command(arg => c.Clean(this));
		ActiveAllItems = new Command(arg => c.ActiveAllItems(this, (System.Boolean) arg));
		Suggest = new Command(arg => c.Suggest(this));
		SetVisible = new Command(arg => c.SetVisible(this, (System.Boolean) arg));
		Restore = new Command(arg => c.Restore(this, (SavedGame) arg));
	}
}
