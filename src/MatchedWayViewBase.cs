// THIS IS AN AUTO-GENERATED FILE. ANY CHANGES TO THIS FILE WILL BE LOST.
using System;
using UnityEngine;

/// <summary>
/// Defines the <see cref="MatchedWay"/> to be used with the <see cref="MatchedWayController"/>.
/// </summary>
[DiagramInfo("Pikachu")]
public abstract class MatchedWayViewBase : ViewBase
{

	#region constructors

	/// <summary>
	/// The constructor is protected because the class is abstract and only a concrete view deriving
	/// from it can be created.
	/// </summary>
	protected MatchedWayViewBase()
	{
	}

	#endregion

	#region ViewBase

	/// <summary>
	/// Defines the type of ViewModel to be used with this view controller.
	/// </summary>
	public override System.Type ViewModelType { get { return typeof(MatchedWayViewModel); } }
	#endregion

	#region ViewBinder.cs

	/// <summary>
	/// Assigns or retrieves the ViewModel to be used with this control.
	/// </summary>
	public MatchedWayViewModel MatchedWay { get { return (MatchedWayViewModel)ViewModelObject; } set { ViewModelObject = value; } }
	#endregion

	#region ViewController

	/// <summary>
	/// Creates a ViewModel instance.
	/// </summary>
	/// <returns>Returns the new ViewModel instance.</returns>
	public override ViewModel CreateModel()
	{
        // The view model is requested through the controller resolved from the game container, so
        // a MatchedWayController has to be registered there before this view creates its model.
        return RequestViewModel(GameManager.Container.Resolve<MatchedWayController>());
    }

	/// <summary>
	/// Left empty on purpose, so a matched way view sets no starting values on a new view model.
	/// </summary>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
	}

	#endregion
}
