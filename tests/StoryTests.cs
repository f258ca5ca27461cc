/*
 * Plays the intro and season-end stories by hand. A test loads a scene holding a StoryController
 * and steps the engine once so the story starts. It then fires the transition's animation event
 * itself through Swap, so showing a scene and leaving the story both wait on that call. Shown
 * reads the first three children of the story object. The tests compare which child is active, the
 * active scene and the level the GameManager holds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The intro and season-end stories, in the example's Intro and Menu scenes.</summary>
public class StoryTests : SceneTest
{
	/// <summary>
	/// Set by LoadIntro or by the season-end test, and read by the helpers.
	/// </summary>
	StoryController story;
	Animator transition;

	void LoadIntro(int progress = 0)
	{
		SaveOnDevice(new PlayerData { progress = progress });
		SceneManager.LoadScene("Intro");
		story = Find<StoryController>();
		transition = story.GetComponent<Animator>();
		// One short step lets the story start its music and the Transition animation.
		Engine.Step(0.02f);
	}

	/// <summary>The transition's animation event that swaps the scenes.</summary>
	void Swap()
	{
		Engine.Send(story.gameObject, "OnAnimPlayCurrentScene");
	}

	/// <summary>Shows scene 0, then steps past the last scene.</summary>
	void PlayThrough()
	{
		Swap();
		// Three steps forward from scene 0 go past the last of the three children, and the final
		// Swap does the leaving.
		for (int i = 0; i < 3; i++)
		{
			story.LoadNextScene();
			Swap();
		}
	}

	bool[] Shown()
	{
		Transform t = story.transform;
		return new[] { t.GetChild(0).gameObject.activeSelf, t.GetChild(1).gameObject.activeSelf, t.GetChild(2).gameObject.activeSelf };
	}

	[Fact]
	public void TheStoryStartsItsMusicAndShowsSceneZeroWhenTheTransitionPlays()
	{
		LoadIntro();
		Assert.Equal("event:/BGM/MarchLoop", AudioManager.Instance.currentBGM);
		Assert.Equal(new[] { "Transition" }, transition.played);
		Assert.Equal(new[] { false, false, false }, Shown());
		Swap();
		Assert.Equal(new[] { true, false, false }, Shown());
	}

	[Fact]
	public void NextAndPreviousStepThroughTheScenesAndTapsDuringATransitionAreIgnored()
	{
		LoadIntro();
		Swap();
		// Going back from scene 0 plays the error sound and starts no transition.
		story.LoadPreviousScene();
		Assert.Contains("Sound: event:/UI/Error", log);
		Assert.Single(transition.played);

		// The second Next lands during the transition the first one started, so only one step is
		// taken and scene 1 shows.
		story.LoadNextScene();
		story.LoadNextScene();
		Swap();
		Assert.Equal(new[] { false, true, false }, Shown());
		// In the same way, two Previous taps step back only once, to scene 0.
		story.LoadPreviousScene();
		story.LoadPreviousScene();
		Swap();
		Assert.Equal(new[] { true, false, false }, Shown());
	}

	[Theory]
	[InlineData(0, "Game")]
	[InlineData(1, "Menu")]
	public void SteppingPastTheLastSceneEndsTheIntroInTheGameForANewPlayerElseInTheMenu(int progress, string next)
	{
		LoadIntro(progress);
		PlayThrough();
		Assert.Equal(next, SceneManager.GetActiveScene().name);
		// A new player also gets level C0L1; a player with progress has no level set.
		Assert.Equal(progress == 0 ? "C0L1" : null, GameManager.Instance.GetCurrentLevelData()?.name);
	}

	[Fact]
	public void SkipEndsTheIntroAtOnce()
	{
		LoadIntro();
		// Skip leaves for Game at once, without waiting for a transition event.
		story.Skip();
		Assert.Equal("Game", SceneManager.GetActiveScene().name);
		Assert.Equal("C0L1", GameManager.Instance.GetCurrentLevelData().name);
	}

	[Fact]
	public void TheSeasonEndStoryLeavesForTheMenu()
	{
		SceneManager.LoadScene("Menu");
		// The season-end story is switched on in the Menu canvas and then played through like the
		// intro.
		GameObject.Find("Canvas").transform.Find("SeasonEndStory").gameObject.SetActive(true);
		story = Find<StoryController>();
		Engine.Step(0.02f);
		PlayThrough();
		Assert.Contains("Transition to Menu", log);
		Assert.Null(GameManager.Instance.GetCurrentLevelData());
	}

	[Theory]
	[InlineData(0, "Game")]
	[InlineData(2, "Menu")]
	public void TheIntrosLoadLevelEventMakesTheSameChoice(int progress, string next)
	{
		LoadIntro(progress);
		// The Intro's LoadLevel event picks Game or Menu by progress, the same choice as stepping
		// past the end.
		Engine.Send(Find<Intro>().gameObject, "LoadLevel");
		Assert.Equal(next, SceneManager.GetActiveScene().name);
		Assert.Equal(progress == 0 ? "C0L1" : null, GameManager.Instance.GetCurrentLevelData()?.name);
	}
}
