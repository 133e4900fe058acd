using UnityEngine;

/// <summary>
/// 商店按钮组: holds the rank button that a simple guide points at (the main screen's shop, the
/// garage's fragments).
/// </summary>
public class ShopButtonWidget : MonoBehaviour
{
    public AbstractWidget m_pRankBtn;
}
