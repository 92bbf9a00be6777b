/*
 * A view over the shared game view model that passes game state, level index and current popup
 * changes to overridable handlers, each wired only if its toggle is on.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupsManagerViewViewBase : PikachuGameViewBase
{
	[HideInInspector][UFToggleGroup("GameState")]
	[UFRequireInstanceMethod("GameStateChanged")]
	public bool _BindGameState = true;
	[HideInInspector][UFToggleGroup("LevelIndex")]
	[UFRequireInstanceMethod("LevelIndexChanged")]
	public bool _BindLevelIndex = true;
	[HideInInspector][UFToggleGroup("CurrentPopup")]
	[UFRequireInstanceMethod("CurrentPopupChanged")]
	public bool _BindCurrentPopup = true;
	public override ViewModel CreateModel()
	{
		return RequestViewModel( GameManager.Container.Resolve<PikachuGameController>() );
	}
	
	public virtual void GameStateChanged(GameState value)
	{
	}
	
	public virtual void LevelIndexChanged(System.Int32 value)
	{
	}
	
	public virtual void CurrentPopupChanged(PopupState value)
	{
	}
	
	public override void Bind()
	{
		// The inherited bindings come first; the three toggles are then checked independently, and
		// all of them default to true.
		base.Bind();
		if ( this._BindGameState )
		{
			BindProperty( 
				PikachuGame._GameStateProperty,
				GameStateChanged );
		} 
		if ( this._BindLevelIndex )
		{
			BindProperty( 
				PikachuGame._LevelIndexProperty,
				LevelIndexChanged );
		} 
		if ( this._BindCurrentPopup )
		{
			BindProperty( 
				PikachuGame._CurrentPopupProperty,
				CurrentPopupChanged );
		}
	}
}
