/*
 * Every frame, copies a UIWidget's draw-call render queue plus an offset onto this renderer's
 * shared material, using this object's widget when none is assigned.
 */
using UnityEngine;

internal class SZUIRenderQueueToWidget : MonoBehaviour {
	
	public UIWidget widget;
	public bool runOnlyOnce;
	public int rendererQOffset = 3000;
	
	void Update () {
		
		Renderer thisRender = this.renderer;
		
		if (null == widget)
		{
			widget = this.GetComponent<UIWidget>();
		}
		
		if (null != widget && null != widget.drawCall && null != thisRender)
		{
			
			int newRenderQueue = widget.drawCall.renderQueue + rendererQOffset;
			if (newRenderQueue > 0)
			{
				thisRender.sharedMaterial.renderQueue = newRenderQueue;
			}
		
		}
		
		// In edit mode it keeps updating even with runOnlyOnce set.
		if (runOnlyOnce && Application.isPlaying)
		{
			this.enabled = false;
		}
	}
}
