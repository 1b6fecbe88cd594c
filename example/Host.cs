using UnityEngine;

/// <summary>
/// What the touch screen and a scene file would give the scripts: touches, frames, GUITexture
/// buttons and carousel cards.
/// </summary>
public static class Host
{
	public static Touch TouchAt(float x, float y, TouchPhase phase, int fingerId = 0)
	{
		return new Touch { position = new Vector2(x, y), phase = phase, fingerId = fingerId };
	}

	/// <summary>
	/// Runs one frame with these touches.
	/// </summary>
	public static void Frame(params Touch[] touches)
	{
		Input.touches = touches;
		Engine.Frame();
	}

	/// <summary>
	/// A GUITexture with a blank texture at this rect on screen.
	/// </summary>
	public static GUITexture Button(string name, Rect pixelInset)
	{
		GUITexture button = new GameObject(name).AddComponent<GUITexture>();
		button.pixelInset = pixelInset;
		button.texture = new Texture2D((int)pixelInset.width, (int)pixelInset.height);
		return button;
	}

	/// <summary>
	/// Cards under one parent in this sibling order, each with a stopped Animator whose starting
	/// controller is the named one.
	/// </summary>
	public static GameObject[] Cards(params (string name, string controller)[] cards)
	{
		Transform parent = new GameObject("Cards").transform;
		GameObject[] objects = new GameObject[cards.Length];
		for (int i = 0; i < cards.Length; i++)
		{
			objects[i] = new GameObject(cards[i].name);
			objects[i].transform.SetParent(parent);
			Animator animator = objects[i].AddComponent<Animator>();
			animator.enabled = false;
			animator.runtimeAnimatorController = Resources.Load(cards[i].controller) as RuntimeAnimatorController;
		}
		return objects;
	}
}
