/*
 * Models one reward in the consumption benefit list: its amount, its currency word and its display
 * text. It remembers in PlayerPrefs whether the reward was claimed. The constructor reads that
 * flag once, and Obtain credits the amount in diamonds or coins, writes the flag and then calls
 * the given callback.
 */
using System.Collections.Generic;

using UnityEngine;

public class ConsumptionBenefit
{
    private int id;
    private int price;
    private string cost;
    private int posterId;
    private string posterStr;
    private int payloadStrId;
    private bool obtained;
    private string prefsKey;
	private string przKey;
    private static Dictionary<string, int> TYPE_MAPPING;

    public ConsumptionBenefit(int id, int posterId, string posterStr, string przKey, int price, string cost, int payloadStrId)
    {
        this.id = id;
        this.price = price;
        this.posterStr = posterStr;
        this.posterId = posterId;
        this.cost = cost;
        this.payloadStrId = payloadStrId;
		this.przKey = przKey;
        // The key is the prefix plus the id; for example, id 3 gives "ConsumptionBenefit3", so two
        // rewards with the same id would share one flag.
        this.prefsKey = "ConsumptionBenefit" + id;
        // Only a stored 1 counts as claimed; a missing key reads as 0.
        this.obtained = PlayerPrefs.GetInt(this.prefsKey, 0) == 1;
    }

    public int Id { get { return id; } }

    public int Price { get { return price; } }

    public string Cost { get { return cost; } }

    public int PosterId { get { return posterId; } }

    public string PosterStr { get { return posterStr; } }

    public bool Obtained { get { return obtained; } }

    public string PayloadDesc
    {
        get
        {
            // The i18n text receives posterId as {0}.
            return string.Format(i18n.GetString(payloadStrId), posterId);
        }
    }

    public string PayloadPrice
    {
        get
        {
            return przKey;
        }
    }

    public void Obtain(UIEventListener.VoidDelegate del)
    {
        string strCost = cost;
        if (null != strCost)
        {
            // The mapping is built once, on the first Obtain, and shared by every reward.
            if (null == TYPE_MAPPING)
            {
                Dictionary<string, int> mapping = new Dictionary<string, int>(2);
                mapping.Add("diamond", 0);
                mapping.Add("coin", 1);
                TYPE_MAPPING = mapping;
            }

            int cost_type;
            // For example, price 5000 with cost "coin" maps to 1 and adds 5000 coins. A null cost,
            // or a word not in the mapping, adds nothing, but the reward is still marked obtained.
            if (TYPE_MAPPING.TryGetValue(strCost, out cost_type))
            {
                switch (cost_type)
                {
                    case 0:
                        GameSettings.AddCountDiamond(price);
                        break;
                    case 1:
                        GameSettings.AddCountCoin(price);
                        break;
                }
            }
        }
        obtained = true;
        PlayerPrefs.SetInt(prefsKey, 1);
        // The flag is saved before the callback runs; del must be non-null.
        del(null);
    }
}
