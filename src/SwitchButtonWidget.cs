using UnityEngine;

/// <summary>
/// 开关按钮: a tap turns the switch over, slides its knob and calls the on or off handler.
/// TurnOn and TurnOff show a state at once and call no handler.
/// </summary>
public class SwitchButtonWidget : AbstractWidget
{
    public SwitcherAnimationWidget knob;

    private UIEventListener.VoidDelegate onDelegate;
    private UIEventListener.VoidDelegate offDelegate;
    private bool isOn;

    public void InitDelegate(UIEventListener.VoidDelegate on, UIEventListener.VoidDelegate off)
    {
        onDelegate = on;
        offDelegate = off;
        SetDelegate(OnTap);
    }

    public void TurnOn()
    {
        isOn = true;
        knob.Init(true);
    }

    public void TurnOff()
    {
        isOn = false;
        knob.Init(false);
    }

    private void OnTap(GameObject go)
    {
        isOn = !isOn;
        if (isOn)
        {
            knob.On();
            onDelegate(go);
        }
        else
        {
            knob.Off();
            offDelegate(go);
        }
    }
}
