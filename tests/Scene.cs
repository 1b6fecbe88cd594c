using UnityEngine;
using Xunit;

// The scripts and the engine stand-in hold static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Scene
{
	/// <summary>
	/// Each test starts from an empty scene with no touches.
	/// </summary>
	public static void Clear()
	{
		Application.LoadLevel(0);
		Input.touches = new Touch[0];
	}

	public static string Controller(GameObject card)
	{
		return card.GetComponent<Animator>().runtimeAnimatorController.name;
	}
}
