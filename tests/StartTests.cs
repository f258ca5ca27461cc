using Xunit;

public class StartTests : SceneTest
{
	/// <summary>The example plays from the splash screen to a super attack's hit and ends.</summary>
	[Fact]
	public void TheStartRunsFromTheSplashScreenToTheFirstHit()
	{
		Assert.Equal(0, Program.Main());
		Assert.Contains("Current CloudState: Done", log);
		Assert.Contains("Loading scene Game", log);
	}
}
