// THIS IS AN AUTO-GENERATED FILE. ANY CHANGES TO THIS FILE WILL BE LOST.
using System.ComponentModel;
using UnityEngine;

/// <summary>
/// Defines the <see cref="PikachuGame"/> to be used with the <see cref="PikachuGameController"/>.
/// </summary>
public class GameViewViewBase : PikachuGameViewBase
{

	#region constructors

	#endregion

	#region ViewController

	/// <summary>
	/// Creates a ViewModel instance.
	/// </summary>
	/// <returns>Returns the new ViewModel instance.</returns>
	public override ViewModel CreateModel()
	{
        // Resolving PikachuGameController from the container requires it to be registered before
        // the game view creates its model.
        return RequestViewModel(GameManager.Container.Resolve<PikachuGameController>());
    }

	#endregion

	#region Bindable Properties

	// GameState
	[UFToggleGroup("GameState")]
	[HideInInspector]
	[UFRequireInstanceMethod("GameStateChanged")]
	public bool _BindGameState = true;

	#endregion

	#region Bindable Method Stubs

	/// <summary>
	/// Implements ViewBinder.GameState.
	/// </summary>
	public virtual void GameStateChanged(GameState value)
	{
	}

	#endregion

	#region ViewBinder.cs

	/// <summary>
	/// Game state is bound only while _BindGameState is true, so clearing that flag stops
	/// GameStateChanged from being called.
	/// </summary>
	public override void Bind()
	{
		// The base binding runs first, before this view adds its own property binding.
		base.Bind();

		// Configure GameState
		if (_BindGameState)
			ViewBindings.BindProperty(this, PikachuGame._GameStateProperty, GameStateChanged);
	}

	#endregion
}
