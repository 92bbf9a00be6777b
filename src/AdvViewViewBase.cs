/*
 * A view over the shared game view model that forwards changes of the game state, pause flag and
 * current popup to overridable handlers; each handler is wired only when its inspector toggle is
 * set, and all three toggles default to on.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdvViewViewBase : PikachuGameViewBase
{
	[HideInInspector][UFToggleGroup("GameState")]
	[UFRequireInstanceMethod("GameStateChanged")]
	public bool _BindGameState = true;
	[HideInInspector][UFToggleGroup("IsPaused")]
	[UFRequireInstanceMethod("IsPausedChanged")]
	public bool _BindIsPaused = true;
	[HideInInspector][UFToggleGroup("CurrentPopup")]
	[UFRequireInstanceMethod("CurrentPopupChanged")]
	public bool _BindCurrentPopup = true;
	public override ViewModel CreateModel()
	{
		return RequestViewModel( GameManager.Container.Resolve<PikachuGameController>() );
	}
	
	/// <summary>
	/// Empty by default; a subclass overrides it to react to game state changes.
	/// </summary>
	public virtual void GameStateChanged(GameState value)
	{
	}
	
	public virtual void IsPausedChanged(System.Boolean value)
	{
	}
	
	public virtual void CurrentPopupChanged(PopupState value)
	{
	}
	
	public override void Bind()
	{
		// The inherited bindings are set up before these three are added.
		base.Bind();
		if ( this._BindGameState )
		{
			BindProperty( 
				PikachuGame._GameStateProperty,
				GameStateChanged );
		} 
		if ( this._BindIsPaused )
		{
			BindProperty( 
				PikachuGame._IsPausedProperty,
				IsPausedChanged );
		} 
		if ( this._BindCurrentPopup )
		{
			BindProperty( 
				PikachuGame._CurrentPopupProperty,
				CurrentPopupChanged );
		}
	}
}
