/*
 * A base controller for the play-service view model: it builds empty view models bound to itself,
 * routes generic initialization to the abstract InitializeMyPlayService, and leaves each command
 * as an empty virtual for subclasses.
 */
using UnityEngine;

public abstract class MyPlayServiceControllerBase : Controller
{
	public override ViewModel CreateEmpty()
	{
		return new MyPlayServiceViewModel(this, true);
	}

	public virtual MyPlayServiceViewModel CreateMyPlayService()
	{
		return (MyPlayServiceViewModel) Create();
	}

	public abstract void InitializeMyPlayService(MyPlayServiceViewModel myPlayService);

	/// <summary>
	/// Casts before forwarding, so a view model of another type throws InvalidCastException.
	/// </summary>
	public override void Initialize(ViewModel viewModel)
	{
		InitializeMyPlayService((MyPlayServiceViewModel) viewModel);
	}

	[Inject("PikachuGame")]
	public PikachuGameViewModel PikachuGame { get; set; }

	[Inject]
	public PikachuGameController PikachuGameController { get; set; }

	public virtual void SignIn(MyPlayServiceViewModel myPlayService)
	{
	}

	public virtual void SignOut(MyPlayServiceViewModel myPlayService)
	{
	}

	public virtual void ReportScore(MyPlayServiceViewModel myPlayService, int arg)
	{
	}

	public virtual void ReportLevel(MyPlayServiceViewModel myPlayService, int arg)
	{
	}

	public virtual void OpenLeaderBoard(MyPlayServiceViewModel myPlayService)
	{
	}

	/// <summary>
	/// A call whose argument is typed MyPlayServiceViewModel picks this empty overload, not
	/// Initialize(ViewModel).
	/// </summary>
	public virtual void Initialize(MyPlayServiceViewModel myPlayService)
	{
	}
}
