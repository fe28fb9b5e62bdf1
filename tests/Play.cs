using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test is a fresh run of the example host, driven by its typed lines.
/// </summary>
public abstract class Play
{
	protected readonly StringWriter output = new StringWriter ();
	readonly Host host;

	protected Play ()
	{
		Console.SetOut (output);
		host = new Host ();
	}

	protected void Run (params string[] lines)
	{
		foreach (string line in lines) host.Run (line);
	}

	protected static string Scene { get { return Engine.Levels[Application.loadedLevel].name; } }

	/// <summary>The first object of that name in the loaded scene, shown or hidden.</summary>
	protected static GameObject Find (string name) { return Engine.Objects.First (o => o.name == name); }

	protected static float Yaw { get { return Find ("FPSmain").transform.eulerAngles.y; } }
}
