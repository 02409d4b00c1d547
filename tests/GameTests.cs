/*
 * Drives the game's levels as a player would, by taps, held keys and frames, then checks scores,
 * stored values, loaded level names and cell objects. Each test builds the levels and loads one
 * first, since Application.LoadLevel destroys every object. PlayerPrefs and Engine's clock are
 * static, so stored values last from test to test within the run.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The levels as examples/Play builds them, driven as a player does: taps, held keys, frames.
public class GameTests {
	/// <summary>
	/// Start runs only inside Engine.Frame, so tests that expect a cell call Frame first.
	/// </summary>
	static RandomNumber Begin(string button) {
		Play.Levels();
		Application.LoadLevel("main");
		Play.Click(button);
		return (RandomNumber)GameObject.Find("Main Camera").GetComponent(typeof(RandomNumber));
	}

	static bool Over() {
		return ((EndGame)GameObject.Find("Main Camera").GetComponent(typeof(EndGame))).endg;
	}

	/// <summary>
	/// Range(11, 34) yields the names 11 to 44, covering row and column digits 1 to 4; a name
	/// counts only while some object bears it, so a full 4x4 grid gives 16.
	/// </summary>
	static string[] Cells() {
		return Enumerable.Range(11, 34).Select(n => "" + n).Where(n => Play.Named(n).Length > 0).ToArray();
	}

	/// <summary>
	/// The first Frame lets a cell appear, and the last gives the game a frame to act on the ended
	/// round.
	/// </summary>
	static void ScoreOneThenEnd() {
		Engine.Frame();
		Play.Click(Cells()[0]);
		Play.Click("blok");
		Engine.Frame();
	}

	[Theory]
	[InlineData("Fast", 0.2f)]
	[InlineData("Normal", 0.3f)]
	[InlineData("Special", 0.4f)]
	public void MenuClearsTheModeAndAButtonStoresItsOwn(string button, float mode) {
		PlayerPrefs.SetFloat("GameMode", 0.4f);
		Play.Levels();
		Application.LoadLevel("main");
		Assert.Equal(0, PlayerPrefs.GetFloat("GameMode"));
		Play.Click(button);
		Assert.Equal(mode, PlayerPrefs.GetFloat("GameMode"));
		Assert.Equal("1", Application.loadedLevelName);
	}

	[Fact]
	public void CellsSpawnOneAWaitApartUntilTheFullGridEndsTheRound() {
		RandomNumber spawner = Begin("Fast");
		Engine.Frame();
		Assert.Single(Cells());
		Engine.Run(0.25);
		Assert.Equal(2, Cells().Length);
		Engine.Run(5);
		Assert.True(Over());
		Assert.Equal(16, spawner.onArea);
		foreach (string cell in Cells()) {
			// For cell 23, row 2 and column 3 give x = 100 + 612*2 = 1324 and y = -712; three
			// layers sorted by z sit at -2, -1 and 0, and only the one at 0 has eksilt set.
			int row = cell[0] - '0', column = cell[1] - '0';
			GameObject[] layers = Play.Named(cell).OrderBy(o => o.transform.position.z).ToArray();
			Assert.InRange(layers.Length, 1, 3);
			for (int i = 0; i < layers.Length; i++) {
				Assert.Equal(100 + 612 * (column - 1), layers[i].transform.position.x);
				Assert.Equal(-(100 + 612 * (row - 1)), layers[i].transform.position.y);
				Assert.Equal(i - layers.Length + 1, layers[i].transform.position.z);
				Assert.Equal(i == layers.Length - 1, ((TapSettings)layers[i].GetComponent(typeof(TapSettings))).eksilt);
			}
		}
		Assert.Equal(16, Cells().Length);
	}

	[Fact]
	public void EveryFiveSecondsTheWaitDrops() {
		RandomNumber spawner = Begin("Special");
		Engine.Run(5.1);
		// Special starts at 0.4; 5.1 s is 255 frames of 0.02 s, and bekle is checked to 4 decimal
		// places.
		Assert.Equal(0.35f, spawner.bekle, 4);
	}

	[Fact]
	public void AtOrBelowFiveHundredthsTheWaitDropsAThousandthMore() {
		RandomNumber spawner = Begin("Special");
		Engine.Frame();
		// Set after the first Frame, so Start has already run.
		spawner.bekle = 0.05f;
		Engine.Run(5.1);
		// 0.05, less 0.05 and a further 0.001, gives -0.001.
		Assert.Equal(-0.001f, spawner.bekle, 4);
	}

	[Fact]
	public void ATapScoresAndRemovesTheNearestLayerAndTheLastFreesTheCell() {
		RandomNumber spawner = Begin("Special");
		string cell;
		while ((cell = Cells().FirstOrDefault(c => Play.Named(c).Length > 1)) == null)
			Engine.Frame();
		int layers = Play.Named(cell).Length, filled = spawner.onArea;
		float nearest = Play.Named(cell).Min(o => o.transform.position.z);
		Play.Click(cell);
		Assert.Equal("1", Play.Text("Score"));
		Assert.Equal(layers - 1, Play.Named(cell).Length);
		Assert.DoesNotContain(Play.Named(cell), o => o.transform.position.z == nearest);
		Assert.Equal(filled, spawner.onArea);
		while (Play.Named(cell).Length > 0)
			Play.Click(cell);
		Assert.Equal("" + layers, Play.Text("Score"));
		Assert.Equal(filled - 1, spawner.onArea);
	}

	[Fact]
	public void OnceTheRoundHasEndedATapNeitherScoresNorRemoves() {
		Begin("Normal");
		Engine.Frame();
		Play.Click("blok");
		string cell = Cells()[0];
		int layers = Play.Named(cell).Length;
		Play.Click(cell);
		Assert.Equal("0", Play.Text("Score"));
		Assert.Equal(layers, Play.Named(cell).Length);
	}

	[Fact]
	public void TappingTheBackgroundEndsTheRoundAndHidesIt() {
		Begin("Normal");
		Play.Click("blok");
		Assert.True(Over());
		Engine.Frame();
		Assert.Equal(-100, GameObject.Find("blok").transform.position.z);
	}

	[Fact]
	public void TheBestIsShownAtTheStartAndStoredWhenBeaten() {
		Begin("Special");
		Assert.Equal("0", Play.Text("HScore"));
		ScoreOneThenEnd();
		Assert.Equal(1, PlayerPrefs.GetInt("HighScoreS"));
	}

	[Fact]
	public void EachModeKeepsItsOwnBestAndALowerScoreLeavesIt() {
		// Both bests are set here so the shown best is known whatever earlier tests stored.
		PlayerPrefs.SetInt("HighScoreF", 7);
		PlayerPrefs.SetInt("HighScoreN", 5);
		Begin("Normal");
		Assert.Equal("5", Play.Text("HScore"));
		ScoreOneThenEnd();
		Assert.Equal(5, PlayerPrefs.GetInt("HighScoreN"));
		Assert.Equal(7, PlayerPrefs.GetInt("HighScoreF"));
	}

	[Fact]
	public void AnotherModeShowsNoBest() {
		Play.Levels();
		PlayerPrefs.SetFloat("GameMode", 0.5f);
		Application.LoadLevel("1");
		Assert.Equal("", Play.Text("HScore"));
	}

	[Fact]
	public void RestartPlaysTheSameModeAgain() {
		Begin("Fast");
		Play.Click("Restart");
		// The Restart tap loads level re, which moves on to 1 within one frame.
		Assert.Equal("re", Application.loadedLevelName);
		Engine.Frame();
		Assert.Equal("1", Application.loadedLevelName);
		Assert.Equal(0.2f, PlayerPrefs.GetFloat("GameMode"));
	}

	[Fact]
	public void EscapeGoesBackToTheMenu() {
		Begin("Normal");
		Play.Hold(KeyCode.Escape);
		Assert.Equal("main", Application.loadedLevelName);
	}

	[Fact]
	public void WSavesAScreenshotAtFourTimesTheScreen() {
		Begin("Normal");
		File.Delete("Screenshot.png");
		Play.Hold(KeyCode.W);
		byte[] png = File.ReadAllBytes("Screenshot.png");
		// The PNG signature's first four bytes; the width is the big-endian int at bytes 16 to 19,
		// and 320*4 = 1280 = 5*256 + 0 fits in its last two.
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, png.Take(4));
		Assert.Equal(Engine.width * 4, png[18] * 256 + png[19]);
	}

	[Fact]
	public void ATapRemovesTheTitle() {
		Play.Levels();
		Application.LoadLevel("main");
		Play.Click("Title");
		Assert.Empty(Play.Named("Title"));
	}
}
