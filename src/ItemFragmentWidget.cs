/*
 * Loads the item-fragment prefab from Resources, parents it under the given object with the
 * parent's scale and rotation, and fills its icon sprite and description label. One Create
 * overload lays instances out in a five-column grid by index, and the other places the instance at
 * the parent's local origin.
 */
using UnityEngine;

public class ItemFragmentWidget : AbstractWidget
{
	public UISprite spIcon;
	public UILabel lbDescription;

	private void SetFragment(string icon, string description)
	{
		spIcon.spriteName = icon;
		lbDescription.text = description;
	}
	
	public static ItemFragmentWidget Create(GameObject parent, int index, string icon, string description)
	{
		GameObject ins = Instantiate(Resources.Load("Prefab/Component/ItemFragmentWidget")) as GameObject;
		ins.transform.parent = parent.transform;
		// Columns are 115 apart and rows 110 apart, using integer division, so index 7 gives
		// column 2 and row 1, which is x = -230 + 230 = 0 and y = 60 - 110 = -50.
		ins.transform.localPosition = new Vector3(-230 + index%5 * 115, 60 - 110 * (index/5), 0f);
		ins.transform.localScale = parent.transform.localScale;
		ins.transform.localEulerAngles = parent.transform.localEulerAngles;
		// SetFragment is private, but this static factory can call it because it belongs to the
		// same class.
		ins.GetComponent<ItemFragmentWidget>().SetFragment(icon, description);
		return  ins.GetComponent<ItemFragmentWidget>();
	}

	public static ItemFragmentWidget Create(GameObject parent, string icon, string description)
	{
		GameObject ins = Instantiate(Resources.Load("Prefab/Component/ItemFragmentWidget")) as GameObject;
		ins.transform.parent = parent.transform;
		ins.transform.localPosition = new Vector3(0f, 0f, 0f);
		ins.transform.localScale = parent.transform.localScale;
		ins.transform.localEulerAngles = parent.transform.localEulerAngles;
		ins.GetComponent<ItemFragmentWidget>().SetFragment(icon, description);
		return  ins.GetComponent<ItemFragmentWidget>();
	}

}
