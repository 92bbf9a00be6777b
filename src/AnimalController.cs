using System.Linq;
using UnityEngine;

public class AnimalController : AnimalControllerBase
{
	public override void InitializeAnimal(AnimalViewModel animal)
	{
	}

	/// <summary>
	/// Unchecks a checked tile, checks a first tile, and with another tile checked removes the pair
	/// when a way joins them or else moves the check to this tile.
	/// </summary>
	public override void Check(AnimalViewModel animal)
	{
		base.Check(animal);
		var table = PikachuGame.Table;
		var other = table.Animals.FirstOrDefault(a => a.IsChecked);
		if (animal.IsChecked || other == null)
		{
			animal.IsChecked = !animal.IsChecked;
			return;
		}
		var way = MatchedWayController.FindWay(table, other, animal);
		if (way == null)
		{
			other.IsChecked = false;
			animal.IsChecked = true;
			return;
		}
		table.MatchedWay = way;
		ExecuteCommand(other.Die);
		ExecuteCommand(animal.Die);
		PikachuGame.Score += 10;
		if (!table.Animals.Any(a => a.Alive == Alive.Alive))
		{
			ExecuteCommand(PikachuGame.PassedLevel);
		}
	}

	public override void Die(AnimalViewModel animal)
	{
		base.Die(animal);
		animal.Alive = Alive.Dying;
		animal.IsChecked = false;
	}

	public override void Destroy(AnimalViewModel animal)
	{
		base.Destroy(animal);
		animal.Alive = Alive.Dead;
		animal.Active = false;
	}
}
