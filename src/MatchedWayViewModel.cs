using UnityEngine;

public class MatchedWayViewModel : ViewModel
{
	/// <summary>
	/// The way's cells in order from one tile to the other, corners included.
	/// </summary>
	public ModelCollection<VectorTable> _PointsProperty = new ModelCollection<VectorTable>();

	public MatchedWayViewModel(Controller controller, bool initialize = true) : base(controller, initialize)
	{
	}

	public ModelCollection<VectorTable> Points { get { return _PointsProperty; } }
}
