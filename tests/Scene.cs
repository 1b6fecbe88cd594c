using UnityEngine;
using Xunit;

// The scripts and the engine stand-in hold static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What a scene file would hold for the tests: each test starts from an empty scene.
/// </summary>
public static class Scene
{
	public static void Clear()
	{
		Application.LoadLevel(0);
		Input.touches = new Touch[0];
	}

	public static Touch Touch(float x, float y, TouchPhase phase, int fingerId = 0)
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

	public static GUITexture Button(string name, Rect pixelInset)
	{
		GUITexture texture = new GameObject(name).AddComponent<GUITexture>();
		texture.pixelInset = pixelInset;
		return texture;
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

	public static string Controller(GameObject card)
	{
		return card.GetComponent<Animator>().runtimeAnimatorController.name;
	}
}
