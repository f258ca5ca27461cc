using UnityEngine;
using Xunit;

// The engine stand-in is one world shared by the whole process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty world with the example's scenes registered.</summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Engine.Reset();
		Scenes.Register();
	}
}
