/*
 * Base for the table controller: CreateEmpty builds the table model and Initialize casts it for
 * the subclass hook. The tile and way controllers are injected for dealing tiles and finding ways,
 * and each table action is an empty virtual method that the subclass overrides.
 */
using UnityEngine;

public abstract class PikachuTableControllerBase : Controller
{
	public override ViewModel CreateEmpty()
	{
		return new PikachuTableViewModel(this, true);
	}

	public virtual PikachuTableViewModel CreatePikachuTable()
	{
		return (PikachuTableViewModel) Create();
	}

	public abstract void InitializePikachuTable(PikachuTableViewModel pikachuTable);

	public override void Initialize(ViewModel viewModel)
	{
		InitializePikachuTable((PikachuTableViewModel) viewModel);
	}

	[Inject]
	public AnimalController AnimalController { get; set; }

	[Inject]
	public MatchedWayController MatchedWayController { get; set; }

	/// <summary>
	/// Takes the Level whose rows, columns and type count the subclass deals from.
	/// </summary>
	public virtual void Generate(PikachuTableViewModel pikachuTable, Level arg)
	{
	}

	public virtual void Shuffle(PikachuTableViewModel pikachuTable)
	{
	}

	public virtual void Clean(PikachuTableViewModel pikachuTable)
	{
	}

	public virtual void ActiveAllItems(PikachuTableViewModel pikachuTable, System.Boolean arg)
	{
	}

	public virtual void Suggest(PikachuTableViewModel pikachuTable)
	{
	}

	public virtual void SetVisible(PikachuTableViewModel pikachuTable, System.Boolean arg)
	{
	}

	public virtual void Restore(PikachuTableViewModel pikachuTable, SavedGame arg)
	{
	}
}
