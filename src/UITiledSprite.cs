/*
 * Sliced-sprite variant that reports Tiled as its type and changes nothing else.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UITiledSprite : UISlicedSprite
{
	public override Type type { get { return Type.Tiled; } }
}
