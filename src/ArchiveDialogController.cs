using UnityEngine;

public class ArchiveDialogController : AbstractController
{
	private ArchiveDialogView _archiveDialogView;

	void Awake()
	{
		_archiveDialogView = this.GetComponent<ArchiveDialogView>();
		// Store and level views are disabled while the archive dialog is open.
		DisableStoreView();
		DisableLevelView();
	}

	public override void Back(GameObject go)
	{
		// Removes the dialog directly with no fade-out, once the views it disabled take taps again.
		EnableStoreView();
		EnableLevelView();
		Remove();
	}
}
