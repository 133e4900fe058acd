/*
 * Drives the loading dialog. Start disables the store, level and car views, and Close enables all
 * three again before calling Remove, so Close should follow Start for those views to be restored.
 * Back only logs.
 */
using UnityEngine;

public class DialogLoadingController : AbstractController
{
    public DialogLoadingController()
    {
    }

    private void Awake()
    {
        
    }

    private void Start()
    {
        DisableStoreView();
        DisableLevelView();
        DisableCarView();
    }
	
	/**======================================================以下是方法DialogLoading.Close()======================================================*/
	public void Close()
	{
		 CloseInvoke();
	}

    protected void CloseInvoke()
    {
        EnableStoreView();
        EnableLevelView();
        EnableCarView();
        Remove();
    }
	
	/**======================================================以下是实现IController的相关接口======================================================*/
	public override void Back(GameObject gameObject)
	{
		Debug.Log("back");
	}
}
