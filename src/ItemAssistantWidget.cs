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

    /// <summary>
    /// The simple guides pass isSimple true.
    /// </summary>
    public static ItemAssistantWidget Create(GameObject parent, int depth, string text, bool isSimple = false)
    {
        GameObject go = new GameObject("ItemAssistant");
        go.transform.parent = parent.transform;
        ItemAssistantWidget widget = go.AddComponent<ItemAssistantWidget>();
        widget.labelChat = go.AddComponent<UILabel>();
        widget.labelChat.depth = depth + 1;
        widget.chat = text;
        return widget;
    }
}
