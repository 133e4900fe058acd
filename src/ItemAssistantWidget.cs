using UnityEngine;

/// <summary>
/// 引导助手: the assistant beside a guide's mask, and the chat bubble it types its line into.
/// </summary>
public class ItemAssistantWidget : AbstractWidget
{
    /// <summary>
    /// Seconds the assistant takes to type one character.
    /// </summary>
    public const float CHAR_TIME = 0.1f;

    public GameObject assistant;
    public GameObject chatBubble;
    public UILabel labelChat;
    private string chat;

    /// <summary>
    /// Seconds of typing so far; below 0 when the line is all shown.
    /// </summary>
    private float typed = -1f;

    void Update()
    {
        if (typed >= 0f)
        {
            typed += Time.deltaTime;
            int count = System.Math.Min(chat.Length, (int)(typed / CHAR_TIME));
            labelChat.text = chat.Substring(0, count);
            if (count == chat.Length)
            {
                typed = -1f;
            }
        }
    }

    /// <summary>
    /// Shows the bubble and types text into it; returns the seconds the typing takes. With
    /// immediately the whole line shows at once.
    /// </summary>
    public float PrintChat(string text, bool immediately)
    {
        chat = text;
        ShowChat();
        labelChat.text = string.Empty;
        typed = 0f;
        if (immediately)
        {
            PrintChatImmediately();
            return 0f;
        }
        return text.Length * CHAR_TIME;
    }

    /// <summary>
    /// Ends the typing of the chat line: the whole line shows at once.
    /// </summary>
    public void PrintChatImmediately()
    {
        typed = -1f;
        labelChat.text = chat;
    }

    public void HideChat()
    {
        chatBubble.SetActive(false);
    }

    public void ShowChat()
    {
        chatBubble.SetActive(true);
    }

    public void HideAssistant()
    {
        assistant.SetActive(false);
    }

    public void ShowAssistant()
    {
        assistant.SetActive(true);
    }

    /// <summary>
    /// The simple guides pass isSimple true; no caller gives a position. The assistant's parts are
    /// drawn above depth.
    /// </summary>
    public static ItemAssistantWidget Create(GameObject parent, int depth, string text, bool isSimple = false, Vector3? position = null)
    {
        GameObject go = (GameObject)Instantiate(Resources.Load("Prefab/Component/ItemAssistant"));
        go.transform.parent = parent.transform;
        go.transform.localScale = parent.transform.localScale;
        foreach (UIWidget part in go.GetComponentsInChildren<UIWidget>(true))
        {
            part.depth += depth + 1;
        }
        ItemAssistantWidget widget = go.GetComponent<ItemAssistantWidget>();
        widget.chat = text;
        widget.labelChat.text = text;
        return widget;
    }
}
