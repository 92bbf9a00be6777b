/*
 * Holds one tile's state in property wrappers, each read and written through a plain property. It
 * also holds three commands, which WireCommands binds to the tile controller's Die, Check and
 * Destroy with this model as the argument.
 */
using UnityEngine;

public class AnimalViewModel : ViewModel
{
	public P<System.Boolean> _ActiveProperty = new P<System.Boolean>();
	public P<System.Int32> _TypeProperty = new P<System.Int32>();
	public P<Alive> _AliveProperty = new P<Alive>();
	public P<System.Boolean> _IsCheckedProperty = new P<System.Boolean>();
	public P<VectorTable> _PositionProperty = new P<VectorTable>();

	public AnimalViewModel(Controller controller, bool initialize = true) : base(controller, initialize)
	{
	}

	public System.Boolean Active { get { return _ActiveProperty.Value; } set { _ActiveProperty.Value = value; } }
	public System.Int32 Type { get { return _TypeProperty.Value; } set { _TypeProperty.Value = value; } }
	/// <summary>
	/// Steps from Alive to Dying when a pair is removed, then to Dead when the view destroys the
	/// tile.
	/// </summary>
	public Alive Alive { get { return _AliveProperty.Value; } set { _AliveProperty.Value = value; } }
	public System.Boolean IsChecked { get { return _IsCheckedProperty.Value; } set { _IsCheckedProperty.Value = value; } }
	public VectorTable Position { get { return _PositionProperty.Value; } set { _PositionProperty.Value = value; } }

	public ICommand Die { get; set; }
	public ICommand Check { get; set; }
	public ICommand Destroy { get; set; }

	protected override void WireCommands(Controller controller)
	{
		// Throws InvalidCastException if the controller is not an AnimalControllerBase.
		var c = (AnimalControllerBase) controller;
		Die = new Command(arg => c.Die(this));
		Check = new Command(arg => c.Check(this));
		Destroy = new Command(arg => c.Destroy(this));
	}
}
