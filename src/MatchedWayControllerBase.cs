/*
 * Base for the way controller: CreateEmpty builds the way model and Initialize casts it for the
 * subclass hook InitializeMatchedWay.
 */
using UnityEngine;

public abstract class MatchedWayControllerBase : Controller
{
	public override ViewModel CreateEmpty()
	{
		return new MatchedWayViewModel(this, true);
	}

	public virtual MatchedWayViewModel CreateMatchedWay()
	{
		return (MatchedWayViewModel) Create();
	}

	public abstract void InitializeMatchedWay(MatchedWayViewModel matchedWay);

	public override void Initialize(ViewModel viewModel)
	{
		InitializeMatchedWay((MatchedWayViewModel) viewModel);
	}
}
