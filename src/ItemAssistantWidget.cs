using UnityEngine;

/// <summary>
/// 引导助手: the assistant's chat line shown over a guide's mask.
/// </summary>
public class ItemAssistantWidget : AbstractWidget
{
    private UILabel labelChat;
    private string chat;

    /// <summary>
    /// Ends the typing of the chat line: the whole line shows at once.
    /// </summary>
    public void PrintChatImmediately()
    {
        labelChat.text = chat;
    }

    public void HideChat()
    {
        labelChat.enabled = false;
    }

    /// <summary>
    /// The simple guides pass isSimple true; a position, when given, places the assistant.
    /// </summary>
    public static ItemAssistantWidget Create(GameObject parent, int depth, string text, bool isSimple = false, Vector3? position = null)
    {
        GameObject go = new GameObject("ItemAssistant");
        go.transform.parent = parent.transform;
        if (null != position)
        {
            go.transform.localPosition = position.Value;
        }
        ItemAssistantWidget widget = go.AddComponent<ItemAssistantWidget>();
        widget.labelChat = go.AddComponent<UILabel>();
        widget.labelChat.depth = depth + 1;
        widget.chat = text;
        return widget;
    }
}
