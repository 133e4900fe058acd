/*
 * Lays out a horizontal row of dimmed sprites and marks one of them with the selected sprite. Init
 * has to run before SetIndex, because SetIndex works through the list that Init builds.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemIndexWidget:AbstractWidget {
	public UIAtlas atlas;
	public string normalSprite;
	public string selectedSprite;
	const float disabledIndexAlpha = 0.3f;

	List<UISprite> mainIndexes;

	void Awake ()
	{
		this.AdaptView ();
	}

	public override void Start ()
	{
	}

	public void Init (int count, int center, int depth)
	{
		this.mainIndexes = new List<UISprite> ();
		// Both dimensions come from the normal sprite in the atlas, and every created sprite is
		// drawn at four times that size.
		int spriteWidth = atlas.GetSprite (normalSprite).width;
		int spriteHeight = atlas.GetSprite (normalSprite).height;
		for (int i = 0; i < count; i++) {
			UISprite sprite = NGUITools.AddSprite (this.gameObject, this.atlas, this.normalSprite);
			sprite.transform.localPosition = new Vector3 (Utils.GetPositionOfList (i, count, center), 0, 0);
			sprite.depth = depth;
			sprite.height = spriteHeight * 4;
			sprite.width = spriteWidth * 4;
			// SetIndex only swaps sprite names and never changes this alpha.
			sprite.alpha = disabledIndexAlpha;
			this.mainIndexes.Add (sprite);
		}
	}


	public void SetIndex (int index)
	{
		foreach (UISprite indexSprite in this.mainIndexes) {
			indexSprite.spriteName = normalSprite;
		}
		// The index is clamped into range, so with a count of 5, an index of -2 selects 0 and an
		// index of 9 selects 4.
		if (index < 0) {
			index = 0;
		}

		if (index >= this.mainIndexes.Count) {
			index = this.mainIndexes.Count - 1;
		}
		this.mainIndexes [index].spriteName = selectedSprite;
	}
}
