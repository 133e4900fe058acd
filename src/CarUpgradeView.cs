using System;
using UnityEngine;

/// <summary>
/// 零件升级: the car's parts, each with its upgrade button, and a back button to the garage.
/// </summary>
public class CarUpgradeView : AbstractView
{
    public Part mu;
    public Part ࣈ;
    public AbstractWidget dia;

    [Serializable]
    public class Part
    {
        public AbstractWidget dgg;
    }

    private void Awake()
    {
        dia.SetDelegate(Back);
    }

    private void Back(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
