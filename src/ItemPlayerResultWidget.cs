/*
 * Shows one racer's row in a race result. Create places rows 40 apart from the top and calls
 * Setup, which fills rank, car icon, name, tag and time from the RaceRegister. Setup also keeps
 * the register, rank, time and selected level for the read-only properties. The player's row is
 * recolored, other rows lose ࢊ, and every row before the last destroys dfe. UpdateRecord shows or
 * destroys ࢊ and the dfd label.
 */
using UnityEngine;

public class ItemPlayerResultWidget : AbstractWidget
{
    public UILabel dey;
    public UISprite dez;
    public UILabel dfa;
    public UILabel dfb;
    public UILabel dfc;
    public GameObject ࢊ;
    public UILabel dfd;
    public GameObject dfe;

    private Color heroColor = new Color(1f, 1f, 1f);
    private bool resultFlag = true;
    private RaceRegister raceRegister;
    private LevelInfo levelInfo;
    private int rank;
    private float raceTime;

    public override void Start()
    {
        base.Start();
    }

    public void UpdateRecord(bool isRecord)
    {
        if (isRecord)
        {
            ࢊ.SetActive(true);
            dfd.gameObject.SetActive(true);
        }
        else
        {
            Object.Destroy(ࢊ);
            Object.Destroy(dfd.gameObject);
        }
    }

    private void Setup(RaceRegister register, int index, int count)
    {
        raceRegister = register;
        // The level is read at setup time, so Level keeps the level that was selected when the row
        // was made.
        levelInfo = LevelInfoManager.GetSelectedLevelInfo();
        // Rank is one-based: index 0 reads "1.".
        dey.text = index + 1 + ".";
        dez.spriteName = register.Data.CarIcon;
        dfa.text = register.Data.PlayerName;
        dfb.text = register.Data.Tag;
        if (register.Data.IsPlayer)
        {
            dey.color = heroColor;
            dfa.color = heroColor;
            dfb.color = heroColor;
            dfc.color = heroColor;
        }
        else
        {
            Object.Destroy(ࢊ);
        }

        float time = register.Time;
        // The time is shown only when its whole seconds are above 0. A time of 0.8 truncates to 0
        // and leaves the prefab text.
        if ((int)time > 0)
        {
            dfc.text = Utils.ConvertTime2String(time);
        }

        // With count 4, rows 0 to 2 destroy dfe and row 3 keeps it.
        if (index < count - 1)
        {
            Object.Destroy(dfe);
        }
        rank = index + 1;
        raceTime = time;
    }

    public static ItemPlayerResultWidget Create(GameObject parent, RaceRegister register, int index, int count)
    {
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/ItemPlayerResult"));
        go.transform.parent = parent.transform;
        // Index 0 sits at y 80 and index 3 at y -40.
        go.transform.localPosition = new Vector3(0f, 80 - 40 * index, 0f);
        go.transform.localScale = parent.transform.localScale;
        go.transform.localEulerAngles = parent.transform.localEulerAngles;

        go.GetComponent<ItemPlayerResultWidget>().Setup(register, index, count);
        return go.GetComponent<ItemPlayerResultWidget>();
    }

    public string NumberNOUsed
    {
        get
        {
            return GetRankCode(0);
        }
    }

    public string NumberSpurtUsed
    {
        get
        {
            return GetRankCode(0);
        }
    }

    public string NumberNormalBonus
    {
        get
        {
            return GetRankCode(0);
        }
    }

    /// <summary>
    /// Buckets a value: 0 gives "00", 1 to 3 gives "01", 4 to 9 gives "04", 10 to 19 gives "10",
    /// and anything higher gives "20". A negative value falls into the "01" branch.
    /// </summary>
    private string GetRankCode(int value)
    {
        if (value == 0)
        {
            return "00";
        }
        if (value <= 3)
        {
            return "01";
        }
        if (value <= 9)
        {
            return "04";
        }
        if (value <= 19)
        {
            return "10";
        }
        return "20";
    }

    public RaceRegister Register
    {
        get
        {
            return raceRegister;
        }
    }

    public int Rank
    {
        get
        {
            return rank;
        }
    }

    public float resultTime
    {
        get
        {
            return raceTime;
        }
    }

    public bool isPlayer
    {
        get
        {
            return resultFlag;
        }
    }

    /// <summary>
    /// The coins the racer picked up in the race.
    /// </summary>
    public int countCollectorItem
    {
        get
        {
            return raceRegister.Coins;
        }
    }

    public LevelInfo Level
    {
        get
        {
            return levelInfo;
        }
    }
}
