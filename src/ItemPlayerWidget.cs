/*
 * Shows one player in a list. Create positions the row and calls Init at once, so the hero flag
 * and PlayerInfo are stored before Unity runs Start. Start then fills the avatar, and for the hero
 * it also sets the name and color from GameSettings.
 */
using UnityEngine;

public class ItemPlayerWidget : AbstractWidget
{
    private Color heroColor = new UnityEngine.Color(1f, 0.8f, 0f);
    private bool isHero;
    private PlayerInfo playerInfo;

    public UISprite ࠚ;
    public UILabel ࢢ;
    public UILabel ࢠ;

    public override void Start()
    {
        base.Start();
        if (isHero)
        {
            ࠚ.spriteName = GameSettings.heroHead;
            ࢢ.text = GameSettings.heroName;
            ࢢ.color = heroColor;
            // Destroy on a component removes only that UILabel component, not its GameObject.
            Object.Destroy(ࢠ);
        }
        else
        {
            this.ࠚ.spriteName = playerInfo.avatar;
        }
    }

    public void Init(bool hero, PlayerInfo info)
    {
        this.isHero = hero;
        this.playerInfo = info;
    }

    public static GameObject Create(GameObject parent, int index, bool hero, PlayerInfo info)
    {
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/ItemPlayer"));
        go.transform.parent = parent.transform;
        // Rows step down 25 units, so index 2 sits at y -50.
        go.transform.localPosition = new Vector3(0f, -25 * index, 0f);
        go.transform.localScale = parent.transform.localScale;
        go.transform.localEulerAngles = parent.transform.localEulerAngles;
        go.GetComponent<ItemPlayerWidget>().Init(hero, info);
        return go;
    }

    /// <summary>
    /// Re-reads the hero's head and name from GameSettings after they change. It does nothing for
    /// other players.
    /// </summary>
    public void UpdateHeroInfo()
    {
        if (this.isHero)
        {
            this.ࠚ.spriteName = GameSettings.heroHead;
            this.ࢢ.text = GameSettings.heroName;
        }
    }
}
