/*
 * Once started, resets the scroll position of the UIDraggablePanel that must sit on its direct
 * parent.
 */
using UnityEngine;

public class ItemHelpGridWidget : AbstractWidget
{
    public ItemHelpGridWidget()
    {
    }

    public override void Start()
    {
        base.Start();
        transform.parent.GetComponent<UIDraggablePanel>().ResetPosition();
    }
}
