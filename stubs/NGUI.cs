// A small working replacement for the NGUI widget classes that the game's scripts call.
using System;
using UnityEngine;

public class UISlicedSprite : MonoBehaviour
{
	public enum Type
	{
		Sliced,
		Tiled,
	}

	public virtual Type type { get { return Type.Sliced; } }
}

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISlider : MonoBehaviour
{
	float mValue;

	/// <summary>
	/// Called with the new value whenever the value changes, as when the thumb is dragged.
	/// </summary>
	public Action<float> onValueChange;

	public float sliderValue
	{
		get
		{
			return mValue;
		}
		set
		{
			if (mValue == value) return;
			mValue = value;
			if (onValueChange != null) onValueChange(value);
		}
	}
}

public class UIEventListener : MonoBehaviour
{
	public Action<GameObject> onClick;

	void OnClick ()
	{
		if (onClick != null) onClick(gameObject);
	}

	public static UIEventListener Get (GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return listener != null ? listener : go.AddComponent<UIEventListener>();
	}
}

static public class NGUITools
{
	static public void SetActive (GameObject go, bool state)
	{
		go.SetActive(state);
	}
}
