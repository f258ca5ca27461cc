/*
 * Loads the example scenes and drives the shared Engine clock to check timed scene hand-offs, UI
 * components that resize or inset themselves after load, and helpers that rotate, arrange or
 * animate objects. Each timed test brackets a delay: it runs just short of it, asserts, then runs
 * past it and asserts again. The last test spawns a shield from the "Effects" pool and checks that
 * despawning hands the same instance back on the next spawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PathologicalGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The splash screen and the layout and motion helpers, in the example's scenes.</summary>
public class HelpersTests : SceneTest
{
	[Fact]
	public void SplashscreenLoadsThePreloaderAfterAFifthOfASecond()
	{
		SceneManager.LoadScene("Splashscreen");
		// 0.16 s is still short of the 0.2 s hand-off, and the next 0.1 s takes the clock to 0.26
		// s, past it.
		Engine.Run(0.16f);
		Assert.Equal("Splashscreen", SceneManager.GetActiveScene().name);
		Engine.Run(0.1f);
		Assert.Equal("Preloader", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void CanvasFitterTakesTheCanvasWidthAfterItsDelay()
	{
		SceneManager.LoadScene("Menu");
		LayoutElement layout = Object.FindObjectOfType<CanvasFitter>().GetComponent<LayoutElement>();
		// At 0.04 s the width is still its initial 0. By 0.1 s the delay has passed and
		// preferredWidth equals the Menu canvas's width of 1080.
		Engine.Run(0.04f);
		Assert.Equal(0f, layout.preferredWidth);
		Engine.Run(0.06f);
		Assert.Equal(1080f, layout.preferredWidth);
	}

	[Fact]
	public void IPhoneXFitterInsetsItsRectByItsMargins()
	{
		SceneManager.LoadScene("Menu");
		// One 0.02 s step lets the fitter apply its margins before the offsets are read. offsetMin
		// is (left, bottom) and offsetMax is (right, top) as negative values, so (-12, -44) pulls
		// the right and top edges in by 12 and 44.
		Engine.Step(0.02f);
		RectTransform rect = Object.FindObjectOfType<IPhoneXFitter>().GetComponent<RectTransform>();
		Assert.Equal(new Vector2(10f, 34f), rect.offsetMin);
		Assert.Equal(new Vector2(-12f, -44f), rect.offsetMax);
	}

	[Fact]
	public void MaskEnablerTurnsItsMaskOn()
	{
		SceneManager.LoadScene("Menu");
		Assert.True(Object.FindObjectOfType<MaskEnabler>().GetComponent<RectMask2D>().enabled);
	}

	[Fact]
	public void PatternArrangerPlacesSixteenCopiesInACircle()
	{
		SceneManager.LoadScene("Menu");
		PatternArranger arranger = Object.FindObjectOfType<PatternArranger>();
		arranger.Arrange();
		// The clones are taken in the order FindObjectsOfType returns them, and the index check
		// below expects that order to follow placement.
		List<Transform> stars = Object.FindObjectsOfType<Transform>().Where(t => t.name == "Star(Clone)").ToList();
		Assert.Equal(16, stars.Count);
		for (int i = 0; i < 16; i++)
		{
			// Copies sit 22.5° apart (360 / 16) on a 6.5 radius and step clockwise. For example, i
			// = 0 gives (0, 6.5), straight above the arranger, and i = 4 gives -90° and an offset
			// of (6.5, 0), to its right.
			double angle = -22.5 * i * Math.PI / 180.0;
			Vector3 expected = arranger.transform.position + new Vector3((float)(-Math.Sin(angle) * 6.5), (float)(Math.Cos(angle) * 6.5), 0f);
			Assert.True(Vector3.Distance(expected, stars[i].position) < 1e-3f, i + ": " + stars[i].position);
		}
	}

	[Theory]
	[InlineData(1f)]
	[InlineData(0f)]
	public void RotatorSpinsByRealTimeWhateverTheTimeScale(float timeScale)
	{
		SceneManager.LoadScene("Menu");
		// With timeScale 0, motion that reads scaled time would stop, so a full 30° turn in one
		// second shows that the rotator uses unscaled time.
		Time.timeScale = timeScale;
		Transform planet = Object.FindObjectOfType<Rotator>().transform;
		Engine.Run(1f);
		// 30 degrees a second about z turns the up axis to (-sin 30, cos 30).
		Vector3 up = planet.up;
		Assert.Equal(30.0, Math.Atan2(-up.x, up.y) * 180.0 / Math.PI, 2);
	}

	[Fact]
	public void PodPilotDancesAndReschedulesWhileActive()
	{
		SceneManager.LoadScene("Menu");
		// Seeding Random makes the chosen dance and the gaps between dances repeatable.
		UnityEngine.Random.InitState(7);
		Animator anim = Object.FindObjectOfType<PodPilot>().anim;
		Engine.Step(0.02f);
		Assert.Single(anim.played);
		Assert.Contains(anim.played[0], new[] { "LeftDance", "RightDance" });
		Engine.Run(10f);
		int dances = anim.played.Count;
		Assert.True(dances > 4, dances.ToString());
		// Deactivating for 3 s and then reactivating for 5 s adds no dances, so the dance schedule
		// does not carry on across the deactivation.
		anim.gameObject.SetActive(false);
		Engine.Run(3f);
		anim.gameObject.SetActive(true);
		Engine.Run(5f);
		Assert.Equal(dances, anim.played.Count);
	}

	[Fact]
	public void ShieldShowsUpdatesAndDespawnsItsLabelThroughTheEffectsPool()
	{
		SceneManager.LoadScene("Game");
		Transform pod = new GameObject("Pod").transform;
		pod.position = new Vector3(1f, 2f, 0f);
		Shield shield = PoolManager.Pools["Effects"].Spawn("Shield", Vector3.zero, Quaternion.identity).GetComponent<Shield>();
		shield.InitializeShield(pod, 12);
		Assert.Equal(pod.position, shield.transform.position);
		Assert.Equal("12", shield.shieldValueLabel.text);
		shield.UpdateShield(7);
		Assert.Equal("7", shield.shieldValueLabel.text);
		// Despawning deactivates the shield and returns it to the pool, which is why the next
		// Spawn hands back the very same transform.
		shield.DespawnShield();
		Assert.False(shield.gameObject.activeSelf);
		Assert.Same(shield.transform, PoolManager.Pools["Effects"].Spawn("Shield", Vector3.zero, Quaternion.identity));
	}
}
