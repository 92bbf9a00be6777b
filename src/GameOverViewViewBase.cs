/*
 * Game-over view base that gets its view model through RequestViewModel, using the
 * PikachuGameController resolved from the container, and in Bind attaches the overridable
 * FinalScoreChanged and FinalLevelChanged handlers to the model's final score and level
 * properties, each only while its inspector flag is true.
 */
using UnityEngine;
using System;

/// <summary>
/// View class for game over page
/// </summary>
public class GameOverViewViewBase : PikachuGameViewBase
{
    #region Properties
    [UFToggleGroup("FinalScore")]
    [HideInInspector]
    [UFRequireInstanceMethod("FinalScoreChanged")]
    public Boolean _BindFinalScore = true;
    #endregion

    #region Properties
    [HideInInspector]
    [UFToggleGroup("FinalLevel")]
    [UFRequireInstanceMethod("FinalLevelChanged")]
    public Boolean _BindFinalLevel = true;
    #endregion


    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PikachuGameController>());
    }

    /// <summary>
    /// Empty here; a subclass overrides it to show the new final score.
    /// </summary>
    public virtual void FinalScoreChanged(System.Int32 value)
    {
    }

    public virtual void FinalLevelChanged(System.Int32 value)
    {
    }

    public override void Bind()
    {
        base.Bind();
        // Setting a flag to false before Bind runs skips that binding, so its handler is never
        // attached here.
        if(_BindFinalScore)
        {
            ViewBindings.BindProperty<System.Int32>(this, PikachuGame._FinalScoreProperty,FinalScoreChanged, true);
        }
        if(_BindFinalLevel)
        {
            ViewBindings.BindProperty<System.Int32>(this, PikachuGame._FinalLevelProperty,FinalLevelChanged, true);
        }
    }
}
