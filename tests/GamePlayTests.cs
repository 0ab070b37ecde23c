/*
 * Plays the GamePlay scene through Game and checks both what is shown and the static state the
 * scripts share: the score, lives, gem total, the GameOver and GetReady flags, and Pause. Each
 * test calls Game.Start first, which also empties PlayerPrefs, and the assembly runs tests one at
 * a time because these statics are shared. "wait S" runs round(S × 60) frames of 1/60 s each.
 * Game.Shoot and Game.Bottom put a bullet on a target or zombies on the bottom wall, so hits need
 * no aiming.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GamePlayTests {

	/// <summary>
	/// Each property finds a scene object on every use and reads a prefab from its component, so it
	/// works only while GamePlay is loaded.
	/// </summary>
	static GameObject Zombie { get { return Game.Find<MoveZombie>("MoveZombie").zombies[0]; } }
	static GameObject Heart { get { return Game.Find<HeartController>("HeartController").heart_powerup; } }
	static GameObject Skull { get { return Game.Find<HeartController>("HeartController").skull; } }
	static GameObject Gem { get { return Game.Find<GreenGemController>("GreenGemController").gem; } }

	static int Ads (string output) {
		return output.Split('\n').Count(line => line.Contains("interstitial"));
	}

	[Fact]
	public void GetReadyThenGoThenPlayBegins () {
		Game.Start("GamePlay");
		// The times add up: 1 s, then 2.5 s, then 3.7 s after the start.
		Game.Run("wait 1");
		Assert.True(Game.Shown("get ready") && !Game.Shown("go"));
		Game.Run("wait 1.5");
		Assert.True(Game.Shown("go") && !Game.Shown("get ready"));
		Assert.False(GetReady.ready);
		Game.Run("wait 1.2");
		Assert.False(Game.Shown("go"));
		Assert.True(GetReady.ready);
	}

	[Fact]
	public void TheAimFollowsThePointerAndLooksAtIt () {
		Game.Start("GamePlay");
		// The pointer is placed at (120, 600) counted from the bottom, and the aim reaches (-1.5,
		// 2.5) within a second. Because forward stays (0, 0, 1), any turn the aim makes is about
		// z.
		Game.Run("move 120 200", "wait 1");
		Transform aim = GameObject.Find("Aim").transform;
		Assert.Equal(-1.5f, aim.position.x, 3);
		Assert.Equal(2.5f, aim.position.y, 3);
		Assert.Equal(Vector3.forward, aim.rotation * Vector3.forward);
	}

	[Fact]
	public void TheCannonTurnsToThePointerAndATapAfterGoFiresFromThePivot () {
		Game.Start("GamePlay");
		Transform cannon = GameObject.Find("Cannon").transform;
		// Pixel (480, 744) is at the right edge, 56 pixels up, so the cannon's local right ends up
		// along world x.
		Game.Run("move 480 744");
		Assert.Equal(1f, cannon.TransformDirection(Vector2.right).x, 3);
		// Click 240 0 is at the top middle, so the one bullet flies straight up at 8 units per
		// second, and after the click's frame it is near y -3.7.
		Game.Run("wait 3.5", "click 240 0");
		Rigidbody2D bullet = Game.All("bullet(Clone)").Single().rigidbody2D;
		Assert.Equal(8f, bullet.velocity.y, 3);
		Assert.Equal(0f, bullet.transform.position.x, 3);
		Assert.InRange(bullet.transform.position.y, -3.8f, -3.6f);
	}

	[Fact]
	public void NoFiringBeforeGoWhilePausedOrAfterGameOver () {
		Game.Start("GamePlay");
		// The click at 3 s comes before go. The Escape at 3.6 s pauses the game, so the click
		// after it fires nothing until the next Escape resumes play.
		Game.Run("wait 3", "click 240 0", "wait 0.6", "key Escape", "click 240 0");
		Assert.Empty(Game.All("bullet(Clone)"));
		Game.Run("key Escape", "click 240 0");
		Assert.Single(Game.All("bullet(Clone)"));
		// Three zombies take all three lives, and with no gems the game ends, after which clicks
		// fire nothing.
		Game.Bottom(3);
		Game.Run("wait 1.5", "click 240 0");
		Assert.True(GameOver.gameover);
		Assert.Empty(Game.All("bullet(Clone)"));
	}

	[Fact]
	public void TheWallsRemoveBullets () {
		Game.Start("GamePlay");
		// One shot goes up and one goes toward the lower left. A wall removes one of them by 4.2 s
		// and the other by 5.0 s.
		Game.Run("wait 3.6", "click 240 0", "click 0 744");
		Assert.Equal(2, Game.All("bullet(Clone)").Length);
		Game.Run("wait 0.6");
		Assert.Single(Game.All("bullet(Clone)"));
		Game.Run("wait 0.8");
		Assert.Empty(Game.All("bullet(Clone)"));
	}

	[Fact]
	public void ZombiesFallAfterGoAndTheLevelTextShowsAtItsScore () {
		Game.Start("GamePlay");
		Game.Run("wait 3.4");
		Assert.DoesNotContain(Player.Scene(), o => o.tag == "zombie");
		Game.Run("wait 1.1");
		GameObject zombie = Player.Scene().Single(o => o.tag == "zombie");
		Assert.True(zombie.rigidbody2D.velocity.y < 0);

		// The score is static, so setting it directly brings up the level 2 text without playing.
		Score.score = 600;
		Game.Run("wait 0.1");
		Assert.True(Game.Shown("level 2"));
		Game.Run("wait 1.5");
		Assert.False(Game.Shown("level 2"));
	}

	[Theory]
	[InlineData(0, new[] { 0, 1, 2 })]
	[InlineData(250, new[] { 0, 1, 2, 3 })]
	[InlineData(3500, new[] { 1, 2, 3, 4 })]
	[InlineData(17000, new[] { 2, 3, 4, 6, 8, 9, 10 })]
	[InlineData(30000, new[] { 2, 3, 4, 6, 8, 9, 10 })]
	public void TheScoreChoosesTheZombies (int score, int[] zombies) {
		// Until never stops early because the condition returns false, so it runs all 1200 frames.
		// The condition runs before Until destroys zombies, so each spawned name is recorded first
		// and no life is lost. For example, score 3500 must produce zombie1 to zombie4 at least
		// once each.
		Game.Start("GamePlay");
		Game.Run("wait 3.6");
		Score.score = score;
		HashSet<string> spawned = new HashSet<string>();
		Game.Until(() => { spawned.UnionWith(Player.Scene().Where(o => o.tag == "zombie").Select(o => o.name)); return false; }, 20);
		Assert.NotEmpty(spawned);
		Assert.Subset(new HashSet<string>(zombies.Select(i => "zombie" + i + "(Clone)")), spawned);
	}

	[Fact]
	public void AShotGemAddsToTheTotalWithAnExplosionAndAGemAtTheBottomVanishes () {
		Game.Start("GamePlay");
		Assert.True(Game.Until(() => Game.All("gem(Clone)").Any(g => g.rigidbody2D.velocity.y < 0), 240));
		GameObject gem = Game.Spawn(Gem, 0, 2);
		Game.Shoot(gem);
		string output = Game.Run("wait 0.1", "show");
		// A destroyed object tests false. The shot raises the gem total from 0 to 1, both in Score
		// and in PlayerPrefs.
		Assert.False(gem);
		Assert.Equal(1, Score.totalgem);
		Assert.Equal(1, PlayerPrefs.GetInt("Total Gem"));
		Assert.Contains("Gem Text: 1x", output);
		Assert.Contains("explosion(Clone)", output);
		Assert.Contains("sound: gem", output);

		// A gem at the bottom wall vanishes without adding to the total.
		GameObject low = Game.Spawn(Gem, 0, -5.5f);
		Game.Run("wait 0.1");
		Assert.False(low);
		Assert.Equal(1, Score.totalgem);
	}

	[Fact]
	public void HeartsShowTheLivesHeartsFallWhileALifeIsMissingSkullsFallToo () {
		Game.Start("GamePlay");
		// While all three lives remain, no heart falls for 20 s, so Until gives false. After a
		// shot skull takes a life, a heart does fall.
		Assert.False(Game.Until(() => Game.All("heart(Clone)").Any(), 20));
		Assert.True(Game.Until(() => Game.All("skull(Clone)").Any(), 30));
		Game.Shoot(Game.Spawn(Skull, 0, 2));
		Game.Run("wait 0.1");
		Assert.Equal(2, HeartController.lives);
		Assert.True(!Game.Shown("heart1") && Game.Shown("heart2") && Game.Shown("heart3"));
		Assert.True(Game.Until(() => Game.All("heart(Clone)").Any(), 60));
	}

	/// <summary>
	/// A zombie at the bottom takes lives from 3 to 2. A shot heart at 3 lives adds nothing. A
	/// skull at the bottom wall costs nothing, because only zombies cost a life there.
	/// </summary>
	[Fact]
	public void ShotZombiesScoreAZombieAtTheBottomCostsALifeAShotHeartGivesOneBackAShotSkullCostsOne () {
		Game.Start("GamePlay");
		Game.Run("wait 0.1");
		Game.Shoot(Game.Spawn(Zombie, 0, 2));
		Game.Bottom(1);
		Assert.Equal(10, Score.score);
		Assert.Equal(2, HeartController.lives);
		Game.Shoot(Game.Spawn(Heart, 0, 2));
		Game.Run("wait 0.1");
		Assert.Equal(3, HeartController.lives);
		Game.Shoot(Game.Spawn(Heart, 0, 2));
		Game.Spawn(Skull, 1, -5.5f);
		Game.Run("wait 0.1");
		Assert.Equal(3, HeartController.lives);
		Game.Shoot(Game.Spawn(Skull, 0, 2));
		Game.Run("wait 0.1");
		Assert.Equal(2, HeartController.lives);
	}

	[Fact]
	public void ALifeIsLostOnlyWhileTheGameIsOn () {
		Game.Start("GamePlay");
		// The total must be set before the first frame, since Score.Start reads it then. With a
		// gem, losing three lives starts the countdown, during which lives stay at 0.
		PlayerPrefs.SetInt("Total Gem", 1);
		Game.Run("wait 0.1");
		Game.Bottom(3);
		Assert.True(GameOver.preGameOver);
		Game.Bottom(1);
		Assert.Equal(0, HeartController.lives);
		Game.Run("wait 3.5");
		Assert.True(GameOver.gameover);
		Game.Shoot(Game.Spawn(Skull, 0, 2));
		Game.Bottom(1);
		Assert.Equal(0, HeartController.lives);
	}

	[Fact]
	public void WithGemsACountdownOffersToContinueForOneGem () {
		// The countdown shows 3, then 2, then 1. Click 240 540 spends one of the two gems and
		// restores three lives.
		Game.Start("GamePlay");
		PlayerPrefs.SetInt("Total Gem", 2);
		Game.Run("wait 0.1");
		Game.Bottom(3);
		Game.Run("wait 0.5");
		Assert.True(Game.Shown("use gems") && Game.Shown("3"));
		Game.Run("wait 1");
		Assert.True(Game.Shown("2") && !Game.Shown("3"));
		Game.Run("wait 1");
		Assert.True(Game.Shown("1") && !Game.Shown("2"));
		string output = Game.Run("click 240 540", "wait 1.5", "show");
		Assert.Equal(1, Score.totalgem);
		Assert.Equal(1, PlayerPrefs.GetInt("Total Gem"));
		Assert.Equal(3, HeartController.lives);
		Assert.Contains("Gem Text: 1x", output);
		Assert.False(Game.Shown("use gems") || Game.Shown("1") || GameOver.gameover || GameOver.preGameOver);
	}

	[Fact]
	public void TheCountdownEndsInGameOverAndWithoutGemsTheGameIsOverAtOnce () {
		// The unused gem stays. Game.Start clears PlayerPrefs again, so the second game has no
		// gems and ends at once.
		Game.Start("GamePlay");
		PlayerPrefs.SetInt("Total Gem", 1);
		Game.Run("wait 0.1");
		Game.Bottom(3);
		Game.Run("wait 3");
		Assert.False(GameOver.gameover);
		Game.Run("wait 0.5");
		Assert.True(GameOver.gameover && Game.Shown("game over"));
		Assert.Equal(1, Score.totalgem);

		Game.Start("GamePlay");
		Game.Run("wait 0.1");
		Game.Bottom(3);
		Assert.True(GameOver.gameover && Game.Shown("game over") && !Game.Shown("use gems"));
	}

	[Fact]
	public void AfterGameOverRestartPlaysAgainAndMenuOrEscapeGoToTheMenuWithAnAd () {
		// Restart at (240, 300) reloads GamePlay at the end of the click's frame. Menu at (240,
		// 500) and Escape after game over each load Menu with exactly one ad.
		Game.Start("GamePlay");
		Game.Run("wait 3.6");
		Game.Bottom(3);
		Game.Run("click 240 300", "wait 0.1");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.True(!GameOver.gameover && !GetReady.ready && !Game.Shown("game over"));
		Assert.Equal(3, HeartController.lives);

		Game.Bottom(3);
		Assert.Equal(1, Ads(Game.Run("click 240 500")));
		Assert.Equal("Menu", Application.loadedLevelName);

		Game.Start("GamePlay");
		Game.Run("wait 0.1");
		Game.Bottom(3);
		Assert.Equal(1, Ads(Game.Run("key Escape")));
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void OneAdOncePastTwoHundredAndTheBestScoreIsStored () {
		Game.Start("GamePlay");
		Game.Run("wait 0.1");
		Score.score = 200;
		Assert.Equal(0, Ads(Game.Bottom(3) + Game.Run("wait 1")));
		Assert.Equal(200, PlayerPrefs.GetInt("Best"));

		Game.Run("click 240 300", "wait 0.1");
		Score.score = 250;
		Assert.Equal(1, Ads(Game.Bottom(3) + Game.Run("wait 1")));
		Assert.Equal(250, PlayerPrefs.GetInt("Best"));

		Game.Run("click 240 300", "wait 0.1");
		Score.score = 120;
		Game.Bottom(3);
		Assert.Equal(250, PlayerPrefs.GetInt("Best"));
	}

	[Fact]
	public void EscapeStopsAndResumesThePlay () {
		// With timeScale 0, each frame's deltaTime is 0, so physics moves nothing during the 2 s
		// wait.
		Game.Start("GamePlay");
		Game.Run("wait 4.1", "key Escape");
		Assert.True(Pause.isPaused);
		Assert.Equal(0f, Time.timeScale);
		Transform zombie = Player.Scene().First(o => o.tag == "zombie").transform;
		float y = zombie.position.y;
		Game.Run("wait 2");
		Assert.Equal(y, zombie.position.y);
		Game.Run("key Escape", "wait 0.1");
		Assert.False(Pause.isPaused);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(zombie.position.y < y);
	}
}
