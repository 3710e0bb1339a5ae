/*
 * Checks two scripts directly, without loading a level: each test builds its objects by hand and
 * sends their messages itself.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
	[Fact]
	public void ViewportFollowsItsCorners()
	{
		GameObject.all.Clear();
		Camera cam = new GameObject("camera").AddComponent<Camera>();
		UIViewport viewport = cam.gameObject.AddComponent<UIViewport>();
		viewport.topLeft = new GameObject("topLeft").AddComponent<Transform>();
		viewport.topLeft.position = new Vector3(100, 500, 0);
		viewport.bottomRight = new GameObject("bottomRight").AddComponent<Transform>();
		viewport.bottomRight.position = new Vector3(300, 200, 0);
		viewport.fullSize = 2;
		cam.gameObject.SendMessage("Start");
		cam.gameObject.SendMessage("LateUpdate");
		// Because WorldToScreenPoint returns its input, the corners are pixels on the 800×600
		// screen: x is 100/800 = 0.125, y is 200/600, width is 200/800 = 0.25 and height is
		// 300/600 = 0.5.
		Assert.Equal(new Rect(0.125f, 200f / 600, 0.25f, 0.5f), cam.rect);
		Assert.Equal(1f, cam.orthographicSize);
	}

	[Fact]
	public void TiledSpriteReportsTiled()
	{
		Assert.Equal(UISlicedSprite.Type.Tiled, new UITiledSprite().type);
	}
}
