using UnityEngine;

/// <summary>
/// View class for pick level page
/// </summary>
public class PickLevelViewViewBase : PikachuGameViewBase
{
    public override ViewModel CreateModel()
    {
        // The model is requested through the shared PikachuGameController resolved from the game
        // container.
        return RequestViewModel(GameManager.Container.Resolve<PikachuGameController>());
    }

    public override void Bind()
    {
        base.Bind();
    }
}
