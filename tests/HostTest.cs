using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts share static state (GlobalVariable, the stand-in's objects), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the host's part in a test: each starts with no objects, input or scene, and with
/// GlobalVariable at its first values.</summary>
public abstract class HostTest
{
	static readonly Dictionary<FieldInfo, object> firstValues =
		typeof(GlobalVariable).GetFields(BindingFlags.Public | BindingFlags.Static).ToDictionary(f => f, f => f.GetValue(null));

	protected HostTest()
	{
		Player.Reset();
		foreach (var (field, value) in firstValues) field.SetValue(null, value);
	}

	protected static string Scene => SceneManager.GetActiveScene().name;

	protected static T Add<T>(string name = "object") where T : Component, new() => new GameObject(name).AddComponent<T>();

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++) Player.Frame();
	}

	protected static void Click(Component script) => script.gameObject.SendMessage("OnMouseDown");

	/// <summary>A left click held for one frame, then released for one.</summary>
	protected static void MouseClick()
	{
		Player.Press(0);
		Player.Frame();
		Player.Release(0);
		Player.Frame();
	}
}
