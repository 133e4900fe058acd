using UnityEngine;

/// <summary>
/// 输掉界面: the screen after a lost race, with its treasure button, which the loss guide hides
/// while the assistant talks.
/// </summary>
public class AfterLoseView : AbstractView
{
    public AbstractWidget btnTreasure;
}
