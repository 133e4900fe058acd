/*
 * Keeps the first count stars of the list and destroys the rest.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemStarListWidget : AbstractWidget
{
    public List<GameObject> dfx;

    void Awake()
    {
        AdaptView();
    }

    public override void Start()
	{
    }

    public void SetStarCount(int count)
    {
        // With 5 stars and count 3 it destroys entries 3 and 4. A count at or above the list size
        // destroys none, and a negative count makes indexing throw.
        for (int i = count; i < dfx.Count; i++)
        {
            Object.Destroy(dfx[i]);
        }
    }
}
