/*
 * Shows the first-purchase offer with buy and cancel buttons and the coin and diamond balances,
 * filled from GameSettings at Awake.
 */
using UnityEngine;

public class FirstConsumptionView : AbstractView
{
    public ImageButtonWidget btnConsumption;

    public ImageButtonWidget btnCancel;

    public UILabel lbCoin;
    public UILabel lbDiamond;
    // Use this for initialization
    void Awake()
    {
        lbCoin.text = GameSettings.countCoin.ToString();
        lbDiamond.text = GameSettings.countDiamond.ToString();
    }

    public void SetDelegate(UIEventListener.VoidDelegate del1, UIEventListener.VoidDelegate del2)
    {
        btnConsumption.SetDelegate(del1);
        btnCancel.SetDelegate(del2);
    }

    /// <summary>
    /// The GameObject parameter is ignored; the signature fits VoidDelegate, so this can serve as a
    /// button or refresh callback.
    /// </summary>
    public void OnChanged(GameObject unused)
    {
        lbCoin.text = GameSettings.countCoin.ToString();
        lbDiamond.text = GameSettings.countDiamond.ToString();
    }
}
