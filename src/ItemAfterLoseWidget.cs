/*
 * A row widget with a title, reward text and an amount label, whose two Init overloads set the
 * click delegate and texts.
 */
using UnityEngine;

public class ItemAfterLoseWidget : AbstractWidget {
    public UILabel itemTitle_;
    public UILabel reward_;
    public UISprite coin_;
    public UILabel fishFoodAmount_;
    private void Awake() {
        AdaptView();
    }
    public override void Start() {
    }

    public void Init(UIEventListener.VoidDelegate action, string itemtitle_, string reward_, int fishFoodAmount_) {
        SetDelegate(action);
        this.itemTitle_.text = itemtitle_;
        this.reward_.text = reward_;

        this.fishFoodAmount_.text = fishFoodAmount_.ToString();
    }
    public void Init(UIEventListener.VoidDelegate action, string itemtitle_, string reward_, string label) {
        SetDelegate(action);
        this.itemTitle_.text = itemtitle_;
        this.reward_.text = reward_;

        // The text overload removes the coin sprite and moves the label to x = 0, keeping its y,
        // so the label sits where coin and amount were.
        Object.Destroy(this.coin_.gameObject);
        this.fishFoodAmount_.transform.localPosition = new Vector3(0, this.fishFoodAmount_.transform.localPosition.y, 0);

        this.fishFoodAmount_.text = label;
    }

}
