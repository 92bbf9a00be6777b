/*
 * A popup view that, after the inherited bindings, wires the game's level bonus property to an
 * overridable handler when _BindLevelBonus is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelUpPopupViewBase : PikachuGameViewBase
{
	[HideInInspector][UFToggleGroup("LevelBonus")]
	[UFRequireInstanceMethod("LevelBonusChanged")]
	public bool _BindLevelBonus = true;
	public override ViewModel CreateModel()
	{
		return RequestViewModel( GameManager.Container.Resolve<PikachuGameController>() );
	}
	
	public virtual void LevelBonusChanged(LevelBonus value)
	{
	}
	
	public override void Bind()
	{
		base.Bind();
		if ( this._BindLevelBonus )
		{
			BindProperty( 
				PikachuGame._LevelBonusProperty,
				LevelBonusChanged );
		}
	}
}
