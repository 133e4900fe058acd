/*
 * Places a guide marker beside an existing UI element and routes the marker's click to a given
 * delegate. Create instantiates the ItemGuide prefab from Resources as a sibling of the origin,
 * copies the parent's scale and rotation, sets root depth and collider size, then hands off to
 * Init. When a label ID is given, Init adds the sound, halo effect, pointer, depth offsets,
 * localized label, decoration placement and click delegate; when it is null, Init strips the
 * pointer and decoration instead. AdjustPosition later nudges both parts, and ParentObject returns
 * the origin so handlers can reach the element behind a marker.
 */
using System.Text;
using UnityEngine;
using Cyrivan;

public class ItemGuideWidget : AbstractWidget
{
    /// <summary>
    /// Origin element passed to Init and read back through ParentObject, e.g. by ResultRewardGuide
    /// to reach the treasure widget behind a clicked marker.
    /// </summary>
    private GameObject m_ObjParent;

	public GameObject Prefab;
    public UIWidget Decoration;
    public UILabel Label;
    public UISprite Arrow;

    /// <summary>
    /// Decoration offsets relative to the marker; diagonal cases add two of them, e.g. UP_RIGHT
    /// gives (0,100,0)+(-220,-1,0) = (-220,99,0). These are mutable statics, so changing one
    /// affects every later marker.
    /// </summary>
    public static Vector3 POSITION_DECORATION_UP = new Vector3(0, 100f, 0);
    public static Vector3 POSITION_DECORATION_DOWN = new Vector3(0, -109f, 0);
    public static Vector3 POSITION_DECORATION_LEFT = new Vector3(-220f, -1f, 0f);
    public static Vector3 POSITION_DECORATION_RIGHT = new Vector3(200f, -1f, 0f);

    public override void Start()
    {
        // When the parent widget already has needScale set, this widget turns its own off before
        // base.Start runs. A parent transform is required, which Create always sets.
        AbstractWidget widget = this.gameObject.transform.parent.GetComponent<AbstractWidget>();
        if(null != widget && widget.needScale)
        {
            this.needScale = false;
        }
        base.Start();
    }

    public ItemGuideWidget Init(GameObject parent, int depth, UIWidget OriginPic, int decorate, int? labelID, UIEventListener.VoidDelegate eventDelegate)
    {
		m_ObjParent = parent;

        if(null != labelID)
        {
            // The clip is copied only when the origin has a UIPlaySound, and this object must
            // carry its own UIPlaySound to receive it.
            if(parent.GetComponent<UIPlaySound>())
            {
                this.gameObject.GetComponent<UIPlaySound>().audioClip = parent.GetComponent<UIPlaySound>().audioClip;
            }

            // 显示光效
            ParticleConstant.ShowEffectHaloNew(this.gameObject, parent.transform, null, OriginPic);

			// Depths are raised by depth rather than set, so the prefab's own ordering of pointer,
			// decoration, label and arrow is kept above the guide layer; e.g. a pointer at 2 with
			// depth 50 ends at 52.
			this.Prefab.GetComponent<UIWidget>().depth += depth;
            this.Prefab.transform.parent = this.gameObject.transform;
            this.Prefab.transform.localPosition = new Vector3(15f, -20f, 0f);
            this.Prefab.transform.localEulerAngles = new Vector3(0f, 0, 0f);
            this.Prefab.transform.localScale = new Vector3(1f, 1f, 1f);

            this.Decoration.depth += depth;
            this.Label.depth += depth;
            this.Arrow.depth += depth;
            this.Label.text = i18n.GetString((int)labelID);

            // The pivot names the decoration edge placed on the offset: UP pins its bottom at
            // y=100 so it sits above, while RIGHT pins its right edge at (-220,-1). Unlisted
            // values keep the prefab position and only center the pivot.
            switch (decorate)
            {
                case (int)DecorateEnum.NONE:
                    this.Decoration.gameObject.SetActive(false);
                    break;
                case (int)DecorateEnum.UP:
                    this.Decoration.pivot = UIWidget.Pivot.Bottom;
                    this.Decoration.transform.localPosition = POSITION_DECORATION_UP;
                    break;
                case (int)DecorateEnum.DOWN:
                    this.Decoration.pivot = UIWidget.Pivot.Top;
                    this.Decoration.transform.localPosition = POSITION_DECORATION_DOWN;
                    break;
                case (int)DecorateEnum.RIGHT:
                    this.Decoration.pivot = UIWidget.Pivot.Right;
                    this.Decoration.transform.localPosition = POSITION_DECORATION_LEFT;
                    break;
                case (int)DecorateEnum.LEFT:
                    this.Decoration.pivot = UIWidget.Pivot.Left;
                    this.Decoration.transform.localPosition = POSITION_DECORATION_RIGHT;
                    break;
                case (int)DecorateEnum.UP_RIGHT:
                    this.Decoration.pivot = UIWidget.Pivot.Bottom;
                    this.Decoration.transform.localPosition = POSITION_DECORATION_UP + POSITION_DECORATION_LEFT;
                    break;
                case (int)DecorateEnum.UP_LEFT:
                    this.Decoration.pivot = UIWidget.Pivot.Bottom;
                    this.Decoration.transform.localPosition = POSITION_DECORATION_UP + POSITION_DECORATION_RIGHT;
                    break;
                case (int)DecorateEnum.DOWN_RIGHT:
                    this.Decoration.pivot = UIWidget.Pivot.Top;
                    this.Decoration.transform.localPosition = POSITION_DECORATION_DOWN + POSITION_DECORATION_LEFT;
                    break;
                case (int)DecorateEnum.DOWN_LEFT:
                    this.Decoration.pivot = UIWidget.Pivot.Top;
                    this.Decoration.transform.localPosition = POSITION_DECORATION_DOWN + POSITION_DECORATION_RIGHT;
                    break;
                default:
                    this.Decoration.pivot = UIWidget.Pivot.Center;
                    break;
            }

            // The click delegate is set only on the labelled path.
            this.SetDelegate(eventDelegate);
        }
        else
        {
            // With no label ID only the pointer and decoration are destroyed; the label, arrow and
            // collider stay.
            Destroy(this.Prefab.gameObject);
            Destroy(this.Decoration.gameObject);
        }

        return this;
    }

    // panel 深度变化,item重新改变位置
    public void AdjustPosition(Vector3[] Offsets)
    {
        // Offsets needs at least two entries: index 0 shifts the pointer, index 1 the decoration,
        // both added to their current positions.
        this.Prefab.transform.localPosition += Offsets[0];
        this.Decoration.transform.localPosition += Offsets[1];
    }

    public static ItemGuideWidget Create(GameObject origin,Vector3 vPosition, int depth, Vector3 b_size, UIWidget OriginPic, int decorate, int? labelID, UIEventListener.VoidDelegate eventDelegate)
    {
        GameObject Node = (GameObject)Instantiate(Resources.Load("Prefab/Component/ItemGuide"));
        // The marker becomes a sibling of origin, so origin must have a parent.
        GameObject parent = origin.transform.parent.gameObject;
        Node.transform.parent = parent.transform;
        Node.transform.localPosition = vPosition;
        Node.transform.localScale = parent.transform.localScale;
        Node.transform.localEulerAngles = parent.transform.localEulerAngles;

        // The root widget gets depth directly, while Init adds the same depth to the child
        // widgets.
        Node.GetComponent<UIWidget>().depth = depth;
        Node.GetComponent<BoxCollider>().size = b_size;

        return Node.GetComponent<ItemGuideWidget>().Init(origin,depth,OriginPic,decorate, labelID, eventDelegate);
    }
    public GameObject ParentObject
    {
        get
        {
            return m_ObjParent;
        }
    }
}
