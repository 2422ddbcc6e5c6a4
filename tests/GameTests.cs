/*
 * Tests the game end to end through its console commands. Each test's constructor points console
 * output at a new StringWriter and runs Main with empty input, which builds the title level and
 * returns; commands then go through Example.Run. Run returns everything written since the test
 * began, so Contains checks also match text printed by earlier commands. Tests read and set
 * statics such as Status.punts and Time.timeScale between commands. Application.Load itself resets
 * neither Time.time, Time.timeScale nor the Random sequence.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Each test starts the program as Main does, on the title screen, and types commands.
public class GameTests {
	StringWriter output = new StringWriter();

	public GameTests() {
		System.Console.SetOut(output);
		System.Console.SetIn(new StringReader(""));
		Example.Main();
	}

	string Run(params string[] commands) {
		foreach (string c in commands) Example.Run(c);
		return output.ToString();
	}

	/// <summary>
	/// Looks only at Application.level, so templates built with prefab set are never found.
	/// </summary>
	static GameObject[] Named(string name) { return Application.level.Where(g => g.name == name).ToArray(); }

	static float Aux() { return GameObject.FindWithTag("player").GetComponent<Status>().aux; }

	[Fact]
	public void TitleShowsPlayWhichLoadsTheGame() {
		// Main built the title without running a frame, so one frame is needed before any GUI line
		// is printed.
		Assert.Contains("GUI [Bomb Castle Deffense] <PLAY>", Run("wait 1"));
		Assert.True(Screen.showCursor);
		// Application.LoadLevel takes effect only at the end of a frame, so the castle exists as
		// soon as the click frame ends.
		Run("click PLAY");
		Assert.Single(Named("castle"));
		Assert.Contains("unknown command: jump", Run("jump"));
	}

	[Fact]
	public void HudShowsNuclearBombsAndAuxFollowsTheScore() {
		Assert.Contains("GUI [Bombes Nuclears: 2]", Run("click PLAY", "wait 1"));
		Status.punts = 300;
		foreach (float aux in new[] { 0.03f, 0.06f, 0.3f, 0.3f }) {
			Run("wait 1");
			Assert.Equal(aux, Aux());
		}
	}

	[Fact]
	public void PStopsAndStartsTime() {
		Assert.Contains("PAUSE", Run("click PLAY", "key P"));
		Assert.Equal(0, Time.timeScale);
		// 160 frames at 0.02 s make 3.2 s; an enemy of size 1 resting on the ground top at y 0
		// sits at y 0.5.
		Run("key P", "wait 160");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0.5f, GameObject.FindWithTag("enemy").transform.position.y, 3);
	}

	[Fact]
	public void MouseTurnsTheCannonUpTo30Degrees() {
		Run("click PLAY", "mouse -1");
		Assert.False(Screen.showCursor);
		Assert.Equal(7.2f, Named("cannon")[0].transform.rotation.z, 3);
		Run("mouse -10");
		Assert.Equal(30, Named("cannon")[0].transform.rotation.z, 3);
		Run("mouse 20");
		Assert.Equal(-30, Named("cannon")[0].transform.rotation.z, 3);
	}

	[Fact]
	public void ScoreScreenShowsTheScoreAndRetryOrQuit() {
		Application.LoadLevel(2);
		Status.punts = 35;
		// LoadLevel(2) waits for the end of the first frame, so the score screen is drawn only in
		// the second.
		Assert.Contains("GUI [La teva puntuacio es: 35] <RETRY> <QUIT>", Run("wait 2"));
		Run("click RETRY");
		Assert.Single(Named("castle"));
		Application.LoadLevel(2);
		Run("wait 1", "click QUIT");
		Assert.Single(Named("title"));
	}

	[Fact]
	public void GizmosMarkSpawnersRedAndTheDeathLineGreen() {
		string shown = Run("click PLAY", "gizmos");
		Assert.Contains("wire cube RGB(1, 0, 0) at (-12, 1, 0) size (1, 1, 5)", shown);
		Assert.Contains("wire cube RGB(1, 0, 0) at (-12, 5, 0) size (1, 4, 5)", shown);
		Assert.Contains("wire cube RGB(0, 1, 0) at (7, 4, 0) size (1, 8, 5)", shown);
	}

	[Fact]
	public void HoldingFire1ChargesAndReleasingFiresOnceASecond() {
		Assert.Contains("along (0, 7, 0)", Run("click PLAY", "wait 50", "fire 20"));
		CanonShoot shoot = Named("cannon")[0].GetComponent<CanonShoot>();
		Assert.Equal(5, shoot.velocitat);
		Assert.Single(Named("bala"));
		Run("fire 10");
		Assert.Equal(6, shoot.velocitat);
		Assert.Contains("along (0, 15, 0)", Run("wait 50", "fire 200"));
		Run("wait 50", "key P", "fire 1");
		// Run with no commands just returns the output, so this counts the ray lines of the whole
		// test, not only those of the last commands.
		Assert.Equal(2, Run().Split("ray ").Length - 1);
	}

	[Fact]
	public void BombsHitEnemiesAndFlyingEnemies() {
		Run("click PLAY", "mouse -10", "wait 100");
		GameObject enemy = GameObject.FindWithTag("enemy"), flyenemy = GameObject.FindWithTag("flyenemy");
		Run("fire 105", "wait 150");
		Assert.Equal(15, Status.punts);
		Assert.False(enemy);
		Assert.False(flyenemy);
	}

	[Fact]
	public void LandedBombBlinksFasterThenExplodes() {
		Run("click PLAY", "wait 50", "fire 10", "wait 90");
		GameObject bala = Named("bala")[0];
		Assert.Equal(new Vector3(10, 0.25f, 0).ToString(), bala.transform.position.ToString());
		var flips = new System.Collections.Generic.List<int>();
		// Records each frame on which the bomb's colour changes, until an explosion object joins
		// the level; a last gap shorter than the first means the blinking sped up.
		for (int frame = 0; Named("explosion").Length == 0; frame++) {
			Color before = bala.renderer.material.color;
			Run("wait 1");
			if (!before.Equals(bala.renderer.material.color)) flips.Add(frame);
		}
		Assert.True(flips[1] - flips[0] > flips[flips.Count - 1] - flips[flips.Count - 2]);
		Assert.False(bala);
		Run("wait 10");
		Assert.Empty(Named("explosion"));
	}

	[Fact]
	public void NuclearBombClearsEveryEnemyWhileBombsLast() {
		Run("click PLAY", "wait 530", "key Space");
		Assert.Equal(1, Status.bombes);
		Assert.Equal("(0, 10, 0)", Named("nuclear")[0].transform.position.ToString());
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("enemy");
		GameObject flyenemy = GameObject.FindWithTag("flyenemy");
		Assert.True(enemies.Length > 1);
		Run("wait 100");
		Assert.All(enemies, enemy => Assert.False(enemy));
		Assert.False(flyenemy);
		Run("key Space", "wait 60", "key Space");
		Assert.Equal(0, Status.bombes);
		Assert.Single(Named("nuclear"));
	}

	[Fact]
	public void EnemiesLandAndWalkFasterAndComeMoreOftenAsTheScoreGrows() {
		Status.punts = 50;
		Run("click PLAY", "wait 160");
		Assert.Equal(0, Status.punts);
		GameObject enemy = GameObject.FindWithTag("enemy");
		Assert.Equal(0.5f, enemy.transform.position.y, 3);
		float x = enemy.transform.position.x;
		Run("wait 10");
		// 10 frames are 0.2 s, so 0.1 units means 0.5 units per second at score 0; below, 1.1
		// units means 5.5 per second at score 1000.
		Assert.Equal(x + 0.1f, enemy.transform.position.x, 3);
		Run("wait 65");
		Assert.Single(GameObject.FindGameObjectsWithTag("enemy"));
		Status.punts = 1000;
		Run("wait 2");
		x = enemy.transform.position.x;
		Run("wait 10");
		Assert.Equal(x + 1.1f, enemy.transform.position.x, 3);
		Application.LoadLevel(1);
		Run("wait 2");
		Status.punts = 1000;
		Run("wait 223");
		Assert.True(GameObject.FindGameObjectsWithTag("enemy").Length >= 3);
	}

	[Fact]
	public void FlyingEnemiesFlyTowardTheCastleBetween3And8() {
		Run("click PLAY", "wait 130");
		Transform flyenemy = GameObject.FindWithTag("flyenemy").transform;
		float x = flyenemy.position.x;
		Run("wait 10");
		// 0.3 units in 0.2 s is 1.5 units per second toward the castle; the y checks below expect
		// 0.1 units per 0.2 s back toward the band from 3 to 8.
		Assert.Equal(x + 0.3f, flyenemy.position.x, 3);
		flyenemy.position.y = 1;
		Run("wait 10");
		Assert.Equal(1.1f, flyenemy.position.y, 3);
		flyenemy.position.y = 9;
		Run("wait 10");
		Assert.Equal(8.9f, flyenemy.position.y, 3);
	}

	[Fact]
	public void AFlyingEnemyAtTheDeathLineEndsTheGameAndFire1ShowsTheScore() {
		Assert.DoesNotContain("GAMEOVER", Run("click PLAY", "wait 700"));
		Assert.Contains("GAMEOVER", Run("wait 50"));
		Assert.Equal(0, Time.timeScale);
		Status.punts = 25;
		Assert.Contains("GUI [La teva puntuacio es: 25] <RETRY> <QUIT>", Run("fire 1", "wait 1"));
		Status.bombes = 0;
		Run("click RETRY", "wait 160");
		Assert.Equal(2, Status.bombes);
		Assert.Equal(0.5f, GameObject.FindWithTag("enemy").transform.position.y, 3);
	}

	[Fact]
	public void AGroundEnemyAtTheDeathLineEndsTheGameToo() {
		Run("click PLAY", "wait 130");
		// The death line starts at x 6.5 and the enemy's half-width is 0.5, so contact comes at x
		// 6, half a unit away; at the 0.5 units per second of the walking test, that takes about
		// 50 of the 60 frames.
		GameObject.FindWithTag("enemy").transform.position.x = 5.5f;
		Assert.Contains("GAMEOVER", Run("wait 60"));
	}
}
