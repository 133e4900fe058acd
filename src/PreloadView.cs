/*
 * Shows the loading percentage: RefreshProgress writes the number followed by a percent sign, so
 * 45 becomes "45%".
 */
using UnityEngine;

public class PreloadView : AbstractView
{
    public UILabel mLabelLevel;
    public UILabel mLabelPrecent;
    public AudioClip soundBG;

    private void Awake()
    {
    }

    private void Start()
    {
    }

    public void RefreshProgress(int precent)
    {
        mLabelPrecent.text = precent + "%";
    }


}
