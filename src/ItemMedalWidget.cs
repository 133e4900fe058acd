/*
 * Switches a medal between an obtained look and an empty look. Each setter destroys the object the
 * other one shows, so only one of the two calls can be made per medal.
 */
using UnityEngine;

public class ItemMedalWidget : AbstractWidget
{
    public GameObject ࡌ;
    public GameObject ࡢ;

    void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void SetStateGetted()
    {
        Object.Destroy(ࡌ);
        ࡢ.SetActive(true);
    }

    public void SetStateNull()
    {
        Object.Destroy(ࡢ);
        ࡌ.SetActive(true);
    }
}
