using UnityEngine;

/// <summary>
/// Moves the object out of the screen by positionOffSetOut and back to where it stood.
/// </summary>
public class SwitchWidget : MonoBehaviour
{
    public Vector3 positionOffSetOut;
    private Vector3 positionIn;

    private void Awake()
    {
        positionIn = transform.localPosition;
    }

    public void In()
    {
        transform.localPosition = positionIn;
    }

    public void Out()
    {
        transform.localPosition = positionIn + positionOffSetOut;
    }
}
