/*
 * Marks the first count medals as obtained and the rest as empty, or destroys the whole list when
 * count is zero or less.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemMedalListWidget : AbstractWidget
{
    public List<ItemMedalWidget> dev;

    void Awake()
    {
        AdaptView();
    }

    public override void Start()
	{
    }

    public void SetMedal(int count)
    {
        if (count > 0)
        {
            // count must not exceed the list's Count, or indexing throws.
            for (int i = 0; i < count; i++)
            {
                dev[i].SetStateGetted();
            }
            for (int j = count; j < dev.Count; j++)
            {
                dev[j].SetStateNull();
            }
        }
        else
        {
            Object.Destroy(gameObject);
        }
    }
}
