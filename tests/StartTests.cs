using System.Collections.Generic;
using System.Linq;
using Xunit;

public class StartTests
{
	// Boot runs the registrations and lays out the menu; the name pop-up is answered, Play clicked, and the game
	// level counts down 3, 2, 1 on the player's message text and starts the first wave.
	[Fact]
	public void PlayCountsDownAndStartsTheFirstWave()
	{
		Play.Game();
		var shows = new List<string>();
		for (int i = 0; i < 40; i++)
		{
			Program.Command("run 10");
			shows.Add(Program.Show());
		}

		Assert.All(shows, s => Assert.StartsWith("level: " + GameStrings.GameLevel, s));
		foreach (var n in new[] { "3", "2", "1" })
			Assert.Contains(shows, s => s.Contains("text " + GameStrings.MessageTextName + ": " + n));
		Assert.Contains(shows, s => s.Contains("sound: CountDown2Sound"));
		Assert.Equal(1, GameManager.Instance.EnemiesManager.WaveCount);
		Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType<EnemyHitReceiver>());
	}
}
