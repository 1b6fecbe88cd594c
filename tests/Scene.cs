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
}
