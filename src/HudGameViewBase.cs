/*
 * A heads-up view over the shared game view model: after the inherited bindings, it attaches up to
 * seven handlers, one per game property (score, heat point, left time, game state, level index,
 * sound flag, pause flag). Each attachment is gated by a matching _Bind field that defaults to
 * true and is hidden from the inspector; the handlers are empty virtuals for subclasses to
 * override.
 */
using UnityEngine;
using UnityEngine.UI;

public class HudGameViewBase : PikachuGameViewBase
{
	[HideInInspector][UFToggleGroup("Score")]
	[UFRequireInstanceMethod("ScoreChanged")]
	public bool _BindScore = true;
	[HideInInspector][UFToggleGroup("HeatPoint")]
	[UFRequireInstanceMethod("HeatPointChanged")]
	public bool _BindHeatPoint = true;
	[HideInInspector][UFToggleGroup("LeftTime")]
	[UFRequireInstanceMethod("LeftTimeChanged")]
	public bool _BindLeftTime = true;
	[HideInInspector][UFToggleGroup("GameState")]
	[UFRequireInstanceMethod("GameStateChanged")]
	public bool _BindGameState = true;
	[HideInInspector][UFToggleGroup("LevelIndex")]
	[UFRequireInstanceMethod("LevelIndexChanged")]
	public bool _BindLevelIndex = true;
	[HideInInspector][UFToggleGroup("SoundOn")]
	[UFRequireInstanceMethod("SoundOnChanged")]
	public bool _BindSoundOn = true;
	[HideInInspector][UFToggleGroup("IsPaused")]
	[UFRequireInstanceMethod("IsPausedChanged")]
	public bool _BindIsPaused = true;
	/// <summary>
	/// Resolves the game controller from the global container and asks it for the view model this
	/// view works on.
	/// </summary>
	public override ViewModel CreateModel()
	{
		return RequestViewModel( GameManager.Container.Resolve<PikachuGameController>() );
	}
	
	public virtual void ScoreChanged(System.Int32 value)
	{
	}
	
	public virtual void HeatPointChanged(System.Int32 value)
	{
	}
	
	public virtual void LeftTimeChanged(System.Int32 value)
	{
	}
	
	public virtual void GameStateChanged(GameState value)
	{
	}
	
	public virtual void LevelIndexChanged(System.Int32 value)
	{
	}
	
	public virtual void SoundOnChanged(System.Boolean value)
	{
	}
	
	public virtual void IsPausedChanged(System.Boolean value)
	{
	}
	
	public override void Bind()
	{
		base.Bind();
		// The toggles are checked independently, so any subset of handlers can be bound; with
		// every toggle off only the inherited bindings remain.
		if ( this._BindScore )
		{
			BindProperty( 
				PikachuGame._ScoreProperty,
				ScoreChanged );
		} 
		if ( this._BindHeatPoint )
		{
			BindProperty( 
				PikachuGame._HeatPointProperty,
				HeatPointChanged );
		} 
		if ( this._BindLeftTime )
		{
			BindProperty( 
				PikachuGame._LeftTimeProperty,
				LeftTimeChanged );
		} 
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
		if ( this._BindSoundOn )
		{
			BindProperty( 
				PikachuGame._SoundOnProperty,
				SoundOnChanged );
		} 
		if ( this._BindIsPaused )
		{
			BindProperty( 
				PikachuGame._IsPausedProperty,
				IsPausedChanged );
		}
	}
}
