/*
 * A popup view over the shared game view model that binds the best score and best level index to
 * overridable handlers, each gated by its own toggle.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScorePopupViewBase : PikachuGameViewBase
{
	[HideInInspector][UFToggleGroup("BestScore")]
	[UFRequireInstanceMethod("BestScoreChanged")]
	public bool _BindBestScore = true;
	[HideInInspector][UFToggleGroup("BestLevelIndex")]
	[UFRequireInstanceMethod("BestLevelIndexChanged")]
	public bool _BindBestLevelIndex = true;
	public override ViewModel CreateModel()
	{
		return RequestViewModel( GameManager.Container.Resolve<PikachuGameController>() );
	}
	
	public virtual void BestScoreChanged(System.Int32 value)
	{
	}
	
	public virtual void BestLevelIndexChanged(System.Int32 value)
	{
	}
	
	public override void Bind()
	{
		// The inherited binding runs first; each toggle then decides alone whether its handler is
		// attached, so switching one off leaves the other bound.
		base.Bind();
		if ( this._BindBestScore )
		{
			BindProperty( 
				PikachuGame._BestScoreProperty,
				BestScoreChanged );
		} 
		if ( this._BindBestLevelIndex )
		{
			BindProperty( 
				PikachuGame._BestLevelIndexProperty,
				BestLevelIndexChanged );
		}
	}
}
