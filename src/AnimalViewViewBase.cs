// THIS IS AN AUTO-GENERATED FILE. ANY CHANGES TO THIS FILE WILL BE LOST.
using System;
using UnityEngine;

/// <summary>
/// Defines the <see cref="Animal"/> to be used with the <see cref="AnimalController"/>.
/// </summary>
public class AnimalViewViewBase : AnimalViewBase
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
        // The tile's view model comes from the AnimalController resolved from the container, so
        // that controller has to be registered before any tile is created.
        return RequestViewModel(GameManager.Container.Resolve<AnimalController>());
    }

	#endregion

	#region Bindable Properties

	// IsChecked
	[HideInInspector]
	[UFRequireInstanceMethod("IsCheckedChanged")]
	[UFToggleGroup("IsChecked")]
	public bool _BindIsChecked = true;

	// Position
	[UFRequireInstanceMethod("PositionChanged")]
	[HideInInspector]
	[UFToggleGroup("Position")]
	public bool _BindPosition = true;

	// Type
	[HideInInspector]
	[UFRequireInstanceMethod("TypeChanged")]
	[UFToggleGroup("Type")]
	public bool _BindType = true;

	// Alive
	[UFRequireInstanceMethod("AliveChanged")]
	[HideInInspector]
	[UFToggleGroup("Alive")]
	public bool _BindAlive = true;

	#endregion

	#region Bindable Method Stubs

	/// <summary>
	/// Implements ViewBinder.IsChecked.
	/// </summary>
	public virtual void IsCheckedChanged(bool value)
	{
	}

	/// <summary>
	/// Implements ViewBinder.Position.
	/// </summary>
	public virtual void PositionChanged(VectorTable value)
	{
	}

	/// <summary>
	/// Implements ViewBinder.Type.
	/// </summary>
	public virtual void TypeChanged(int value)
	{
	}

	/// <summary>
	/// Implements ViewBinder.Alive.
	/// </summary>
	public virtual void AliveChanged(Alive value)
	{
	}

	#endregion

	#region ViewBinder.cs

	/// <summary>
	/// Each flag controls one binding, so a cleared flag leaves its handler uncalled, for example
	/// when _BindAlive is false AliveChanged never runs.
	/// </summary>
	public override void Bind()
	{
		// The base bindings run first, and the four tile properties are then bound in order:
		// selection, position, kind and whether the tile is still on the board.
		base.Bind();

		// Configure IsChecked
		if (_BindIsChecked)
			ViewBindings.BindProperty(this, Animal._IsCheckedProperty, IsCheckedChanged);
		
		// Configure Position
		if (_BindPosition)
			ViewBindings.BindProperty(this, Animal._PositionProperty, PositionChanged);
		
		// Configure Type
		if (_BindType)
			ViewBindings.BindProperty(this, Animal._TypeProperty, TypeChanged);
		
		// Configure Alive
		if (_BindAlive)
			ViewBindings.BindProperty(this, Animal._AliveProperty, AliveChanged);
	}

	#endregion
}
