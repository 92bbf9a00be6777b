/*
 * Base for the game controller: CreateEmpty builds the game model and Initialize casts it for
 * InitializePikachuGame. The table and service controllers are injected, and each game action is
 * an empty virtual method that the subclass overrides, run through the commands that
 * PikachuGameViewModel wires.
 */
using UnityEngine;

public abstract class PikachuGameControllerBase : Controller
{
	public override ViewModel CreateEmpty()
	{
		return new PikachuGameViewModel(this, true);
	}

	public virtual PikachuGameViewModel CreatePikachuGame()
	{
		return (PikachuGameViewModel) Create();
	}

	public abstract void InitializePikachuGame(PikachuGameViewModel pikachuGame);

	public override void Initialize(ViewModel viewModel)
	{
		InitializePikachuGame((PikachuGameViewModel) viewModel);
	}

	/// <summary>
	/// The subclass uses these to create the table and service models when the game model is
	/// initialized.
	/// </summary>
	[Inject]
	public PikachuTableController PikachuTableController { get; set; }

	[Inject]
	public MyPlayServiceController MyPlayServiceController { get; set; }

	public virtual void NewGame(PikachuGameViewModel pikachuGame)
	{
	}

	/// <summary>
	/// The argument is the level index to start from; NewGame passes 0.
	/// </summary>
	public virtual void NewGameFrom(PikachuGameViewModel pikachuGame, System.Int32 arg)
	{
	}

	public virtual void Quit(PikachuGameViewModel pikachuGame)
	{
	}

	public virtual void OpenPopup(PikachuGameViewModel pikachuGame, PopupState arg)
	{
	}

	public virtual void PassedLevel(PikachuGameViewModel pikachuGame)
	{
	}

	public virtual void NextLevel(PikachuGameViewModel pikachuGame)
	{
	}

	public virtual void GameOver(PikachuGameViewModel pikachuGame)
	{
	}

	public virtual void UseSuggest(PikachuGameViewModel pikachuGame)
	{
	}

	public virtual void UseShuffle(PikachuGameViewModel pikachuGame)
	{
	}

	public virtual void UseMoreTime(PikachuGameViewModel pikachuGame)
	{
	}

	public virtual void ToggleSound(PikachuGameViewModel pikachuGame)
	{
	}

	public virtual void Paused(PikachuGameViewModel pikachuGame)
	{
	}

	public virtual void Resume(PikachuGameViewModel pikachuGame)
	{
	}
}
