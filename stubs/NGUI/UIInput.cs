// Stand-in for NGUI's UIInput: keeps its text; on submit it calls the method named in
// functionName on eventReceiver, as the prefab sets them. Nothing is drawn or typed.
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public string value = "";
    public GameObject eventReceiver;
    public string functionName = "OnSubmit";

    /// <summary>The keyboard's submit: the named message goes to the receiver.</summary>
    public void Submit()
    {
        if (eventReceiver != null) eventReceiver.SendMessage(functionName, value);
    }
}
