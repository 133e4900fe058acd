using UnityEngine;

/// <summary>
/// 商店按钮组: holds the rank button that the simple main guide points at.
/// </summary>
public class ShopButtonWidget : MonoBehaviour
{
    public AbstractWidget m_pRankBtn;
}
