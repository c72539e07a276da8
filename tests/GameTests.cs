/*
 * Drives MainScene frame by frame through the engine's static loop and checks the game's scripts
 * by their label texts, positions, enabled flags and the saved high-score file. The constructor
 * clears all static engine state, points PlayerPrefs at a fresh temporary file and registers the
 * scene builder, so each test starts from an empty scene. The helpers press the tap for one frame,
 * fetch the single active component of a type, drop bare colliders that trigger contacts on the
 * next frame, and play a whole round touching chosen coins.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps its state in statics: one test at a time, each from an empty scene.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {

	public GameTests () {
		Engine.Reset ();
		// A fresh file per test keeps high scores from leaking between tests; Reset keeps this
		// path and only drops the cached values.
		PlayerPrefs.path = Path.Combine (Path.GetTempPath (), Path.GetRandomFileName ());
		Application.scenes["MainScene"] = Program.MainScene;
	}

	static void Tap () {
		Engine.Frame (Engine.step, true);
	}

	static T Find<T> () where T : Object {
		// Single throws unless exactly one active component of that type exists, so a missing or
		// doubled object fails the test here.
		return Object.FindObjectsOfType<T> ().Single ();
	}

	/// <summary>
	/// A collider with no script: placed within 1 unit of the player, it sends OnTriggerEnter2D to
	/// both on the next frame.
	/// </summary>
	static GameObject Thing (string tag, Vector3 position) {
		GameObject thing = new GameObject (tag);
		thing.tag = tag;
		thing.transform.position = position;
		thing.AddComponent<BoxCollider2D> ();
		return thing;
	}

	// A round of MainScene in which the player touches the coins at these x, then waits out of the
	// enemies' way until just before 30 s.
	static void PlayRound (params float[] coins) {
		Application.LoadLevel ("MainScene");
		Tap ();
		Transform player = Find<HiScore> ().transform;
		foreach (float x in coins) {
			player.position = new Vector3 (x, 0, 0);
			Engine.Frame (Engine.step);
		}
		player.position = new Vector3 (5, -5, 0);
		Engine.Run (29.8f);
	}

	[Fact]
	public void TimerCountsDownFromTheTapAndHidesAtTheEnd () {
		Application.LoadLevel ("MainScene");
		GameTimer timer = Find<GameTimer> ();
		// Runs Start without moving the clock, so the full 30 s shows before the tap.
		Engine.Frame (0);
		Assert.Equal ("Time Left: 30", timer.text.text);
		Tap ();
		Engine.Run (10);
		Assert.Equal ("Time Left: 20", timer.text.text);
		Engine.Run (20);
		Assert.False (timer.inGameTimer.activeInHierarchy);
	}

	[Fact]
	public void PromptShowsUntilTheTap () {
		Application.LoadLevel ("MainScene");
		Engine.Frame (0);
		Assert.Equal ("Tap to Start!", Find<TapToStart> ().text.text);
		Tap ();
		Assert.Equal (" ", Find<TapToStart> ().text.text);
	}

	[Fact]
	public void PlayerMovesWithTheAxesUntilTheRoundIsOver () {
		Application.LoadLevel ("MainScene");
		Input.axes["Horizontal"] = 1;
		Transform player = Find<PlayerMove> ().transform;
		Engine.Run (1);
		// Before any tap the player already moves: 50 frames × 1 × 5 × 0.02 = 5, compared to 2
		// decimals.
		Assert.Equal (5, player.position.x, 2);
		Tap ();
		Engine.Run (31);
		float x = player.position.x;
		Engine.Run (1);
		Assert.Equal (x, player.position.x);
	}

	[Fact]
	public void CoinAddsTenEnemyWipesAndTheScoreHidesAtTheEnd () {
		Application.LoadLevel ("MainScene");
		Tap ();
		CoinPoints points = Find<CoinPoints> ();
		// Placed on the player, so the next frame's contact reaches CoinPoints.
		Thing ("Coin", points.transform.position);
		Engine.Frame (Engine.step);
		Assert.Equal ("Score: 10", points.text.text);
		Thing ("Enemy", points.transform.position);
		Engine.Frame (Engine.step);
		Assert.Equal ("Score: 0", points.text.text);
		Engine.Run (30);
		Assert.False (points.pointsGUI.activeInHierarchy);
	}

	[Fact]
	public void EnemyTouchStunsAndBlinksThePlayerForAWhileButNotAfterTheRound () {
		Application.LoadLevel ("MainScene");
		Tap ();
		HitByEnemy hit = Find<HitByEnemy> ();
		// Out of the pooled enemies' way, and hit a while after the tap.
		hit.transform.position = new Vector3 (5, -5, 0);
		Engine.Run (0.7f);
		GameObject enemy = Thing ("Enemy", hit.transform.position);
		Engine.Frame (Engine.step);
		// Turning the enemy off drops the pair from the remembered contacts, so turning it on
		// beside the player later counts as a new contact.
		enemy.SetActive (false);
		Assert.True (hit.isHit);
		Assert.True (hit.audioSource.isPlaying);
		Engine.Run (0.15f);
		Assert.False (hit.rend.enabled);
		Assert.False (hit.playerMove.enabled);
		Assert.False (hit.boxCollider.enabled);
		Engine.Run (0.7f);
		Assert.False (hit.playerMove.enabled);
		Engine.Run (0.8f);
		Assert.True (hit.rend.enabled);
		Assert.True (hit.playerMove.enabled);
		Assert.True (hit.boxCollider.enabled);

		// Past the round's end, a fresh contact must neither stun the player nor turn its collider
		// off.
		Engine.Run (30);
		enemy.transform.position = hit.transform.position;
		enemy.SetActive (true);
		Engine.Frame (Engine.step);
		Assert.False (hit.boxCollider.enabled);
		Assert.False (hit.isHit);
	}

	[Fact]
	public void PoolSpawnsAtItsPositionOnlyWhileAnEnemyIsFree () {
		GameObject negaBot = new GameObject ("NegaBot");
		negaBot.SetActive (false);
		negaBot.AddComponent<Renderer> ();
		GameObject spawner = new GameObject ("Spawner");
		spawner.transform.position = new Vector3 (3, 4, 0);
		spawner.AddComponent<EnemyObjectPool> ().negaBot = negaBot;
		// The only Renderer in the scene is the template's, so Find sees just the active pooled
		// copy once it has spawned.
		Engine.Run (7.1f);
		Transform enemy = Find<Renderer> ().transform;
		Assert.Equal (new Vector3 (3, 4, 0), enemy.position);
		enemy.position = new Vector3 (0, 0, 0);
		// The copy was never turned off, so the pool has no free enemy and leaves it where it was
		// moved.
		Engine.Run (7.1f);
		Assert.Equal (new Vector3 (0, 0, 0), Find<Renderer> ().transform.position);
	}

	[Fact]
	public void EnemiesMoveRightOrDownUntilTheirRoundIsOver () {
		Transform right = new GameObject ("Right").AddComponent<EnemyMove> ().transform;
		Transform down = new GameObject ("Down").AddComponent<EnemyMoveFront> ().transform;
		// And one from a pool, which is off at the tap.
		GameObject negaBot = new GameObject ("NegaBot");
		negaBot.SetActive (false);
		negaBot.AddComponent<EnemyMoveFront> ();
		new GameObject ("Spawner").AddComponent<EnemyObjectPool> ().negaBot = negaBot;
		Tap ();
		// The tap frame plus 49 more is 50 frames, one second of motion.
		Engine.Run (0.98f);
		Assert.InRange (right.position.x, 4.99f, 7.01f);
		Assert.Equal (-5, down.position.y, 2);
		Engine.Run (29.1f);
		// The inactive template is not found and the pooled copy was made after the down mover, so
		// Last is the copy.
		Transform pooled = Object.FindObjectsOfType<EnemyMoveFront> ().Last ().transform;
		Vector3 rightEnd = right.position, downEnd = down.position, pooledEnd = pooled.position;
		Engine.Run (1);
		Assert.Equal (rightEnd, right.position);
		Assert.Equal (downEnd, down.position);
		Assert.Equal (pooledEnd, pooled.position);
	}

	[Fact]
	public void EnemyTurnsOffAfterItsLifetimeFreshOnEachReuse () {
		GameObject enemy = new GameObject ("NegaBot");
		enemy.AddComponent<EnemyDestroy> ();
		Engine.Run (4.9f);
		Assert.True (enemy.activeInHierarchy);
		Engine.Run (0.2f);
		Assert.False (enemy.activeInHierarchy);
		enemy.SetActive (true);
		Engine.Run (3);
		// Off and on again restarts the lifetime, so it is still on 6 s after the first reuse.
		enemy.SetActive (false);
		enemy.SetActive (true);
		Engine.Run (3);
		Assert.True (enemy.activeInHierarchy);
		Engine.Run (2.1f);
		Assert.False (enemy.activeInHierarchy);
	}

	[Fact]
	public void ResultsShowTheRoundsScoreAfterTheRound () {
		PlayRound (2);
		Assert.Equal (" ", Find<OverlayGamePoints> ().text.text);
		// HiScore writes nothing until the results, so its text is still null.
		Assert.Null (Find<HiScore> ().text.text);
		Assert.Equal (" ", Find<YouCouldDoBetter> ().text.text);
		Assert.DoesNotContain (Object.FindObjectsOfType<Renderer> (), r => r.gameObject.name == "Overlay(Clone)");
		Engine.Run (0.7f);
		Assert.Equal ("Score: 10", Find<OverlayGamePoints> ().text.text);
		Assert.Equal ("Hi-Score: 10", Find<HiScore> ().text.text);
		Assert.Equal ("You Could Do Better Than That!", Find<YouCouldDoBetter> ().text.text);
		Assert.Contains (Object.FindObjectsOfType<Renderer> (), r => r.gameObject.name == "Overlay(Clone)");
	}

	[Fact]
	public void BestScoreIsSavedAndOnlyABetterOneReplacesIt () {
		PlayRound (2, -2);
		Engine.Run (1);
		// Save writes one key=value line per stored value.
		Assert.Equal ("HighScore=20", File.ReadAllText (PlayerPrefs.path).Trim ());
		// The file stays; the next round reads 20 back from it.
		Engine.Reset ();
		PlayRound (2);
		Engine.Run (1);
		Assert.Equal ("HighScore=20", File.ReadAllText (PlayerPrefs.path).Trim ());
		Assert.Equal ("Hi-Score: 20", Find<HiScore> ().text.text);
	}

	[Fact]
	public void TapAfterTheResultsReloadsMainScene () {
		Application.LoadLevel ("MainScene");
		Tap ();
		PlayAgain playAgain = Find<PlayAgain> ();
		Engine.Run (32.4f);
		Tap ();
		// Mid-results the tap must not reload the scene yet.
		Assert.Same (playAgain, Find<PlayAgain> ());
		Engine.Run (0.1f);
		Assert.Equal ("Tap to Play Again!", playAgain.text.text);
		Tap ();
		// This frame runs Start on the rebuilt scene's scripts, which set the prompt again.
		Engine.Frame (Engine.step);
		Assert.NotSame (playAgain, Find<PlayAgain> ());
		Assert.Equal ("Tap to Start!", Find<TapToStart> ().text.text);
		Assert.Single (Object.FindObjectsOfType<HiScore> ());
	}
}
