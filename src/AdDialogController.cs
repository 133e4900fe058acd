/*
 * Disables the store and level views while this dialog exists, and re-enables them before removing
 * the dialog on Back.
 */
using UnityEngine;

public class AdDialogController : AbstractController
{
	private AdDialogView _adDialogView;

	void Awake()
	{
		_adDialogView = this.GetComponent<AdDialogView>();
		DisableStoreView();
		DisableLevelView();
	}

	public override void Back(GameObject go)
	{
		EnableStoreView();
		EnableLevelView();
		Remove();
	}
}
