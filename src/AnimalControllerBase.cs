/*
 * Base for the tile controller: CreateEmpty builds the tile model, Initialize casts it for the
 * subclass hook, and the tile actions are empty virtual methods that the subclass overrides.
 */
using UnityEngine;

public abstract class AnimalControllerBase : Controller
{
	public override ViewModel CreateEmpty()
	{
		return new AnimalViewModel(this, true);
	}

	public virtual AnimalViewModel CreateAnimal()
	{
		return (AnimalViewModel) Create();
	}

	public abstract void InitializeAnimal(AnimalViewModel animal);

	public override void Initialize(ViewModel viewModel)
	{
		InitializeAnimal((AnimalViewModel) viewModel);
	}

	/// <summary>
	/// Resolved by the name PikachuGame; the subclass reads its Table and adds to its Score here.
	/// </summary>
	[Inject("PikachuGame")]
	public PikachuGameViewModel PikachuGame { get; set; }

	[Inject]
	public MatchedWayController MatchedWayController { get; set; }

	public virtual void Die(AnimalViewModel animal)
	{
	}

	public virtual void Check(AnimalViewModel animal)
	{
	}

	public virtual void Destroy(AnimalViewModel animal)
	{
	}
}
