/*
 * xUnit tests that drive Player's scene frame by frame and check the game's rules through its
 * components' fields, texts and messages. The tests run one at a time because Player, the scene
 * and Input are static, and each test starts with Player.Load. Run turns seconds into 0.1 s
 * frames. Shoot brings a fresh scene past the clapper with the camera held still at the origin,
 * where the actor is in frame. Some tests set fields or send messages directly to skip ahead.
 */
using System;
using System.Linq;
using HutongGames.PlayMaker;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the player's scene: Player.Load(), then frames of 0.1 s.
public class GameTests {
	static CameraView View => Player.Cam.GetComponent<CameraView>();
	static Transform Cam => Player.Cam.transform;
	static Color CrossHair => GameObject.Find("CrossHair").GetComponent<Image>().color;

	static void Run (float seconds) {
		// Ten frames a second, so Run(1) is ten frames and Run(0.1f) is one.
		for (int i = 0; i < seconds * 10; i++) Player.Frame(0.1f);
	}

	// The clapper has closed; the camera stays where the test puts it.
	static void Shoot () {
		Player.Load();
		Run(5.5f);
		// With CameraBehaviour off, nothing moves the camera from the positions the test sets. The
		// next frame sends the trigger for the actor at the origin.
		Player.Cam.GetComponent<CameraBehaviour>().enabled = false;
		Cam.position = new Vector3(0, 0, 0);
		Run(0.1f);
	}

	[Fact]
	public void ClapperClosesAtItsSpeedThenStartsTheShoot () {
		Player.Load();
		Run(4.5f);
		Assert.False(View.GameRunning);
		Run(1);
		Assert.True(View.GameRunning);
	}

	[Fact]
	public void CameraMovesOnlyInTheShootWithinItsBounds () {
		Player.Load();
		Input.axes["Horizontal"] = Input.axes["Vertical"] = 1;
		Run(4.5f);
		Assert.Equal(0f, Cam.position.x);
		Run(1.5f);
		// The camera is expected to stop at 6, its bound, on both axes.
		Assert.Equal(new Vector3(6, 6, 0), Cam.position);
		Player.Cam.GetComponent<CameraBehaviour>().RanChangeY = 0;
		Input.axes["Vertical"] = -1;
		Run(2);
		Assert.Equal(-0.84f, Cam.position.y);
	}

	[Fact]
	public void InFrameScoreRisesOutOfFrameTapeDropsFaster () {
		Shoot();
		float score = View.Score;
		Run(1);
		Assert.Equal(score + 1, View.Score, 3);
		// At x 5 the actor, at the origin, is 5 away, beyond the box of 3, so it leaves frame.
		Cam.position = new Vector3(5, 0, 0);
		Run(0.1f);
		float stock = View.Stock;
		Run(1);
		Assert.Equal(stock - 1.4f, View.Stock, 3);
		Assert.NotNull(GameObject.Find("Arrows"));
		Assert.Equal(Color.red, CrossHair);
		Cam.position = new Vector3(0, 0, 0);
		Run(0.2f);
		Assert.Null(GameObject.Find("Arrows"));
		Assert.Equal(Color.black, CrossHair);
	}

	[Fact]
	public void PastTenTheMikeDipsAndDrainsTapeUntilReturn () {
		Shoot();
		View.Score = 10.5f;
		Run(5);
		Assert.True(View.BoomMike);
		Assert.NotNull(GameObject.Find("ReturnKey"));
		float stock = View.Stock;
		Run(1);
		Assert.Equal(stock - 6, View.Stock, 3);
		Input.keyDown = KeyCode.Return;
		Run(0.1f);
		Assert.False(View.BoomMike);
		Assert.Equal(Quaternion.identity, Player.Boom.transform.rotation);
	}

	[Fact]
	public void FoleyPlaysOncePastTwentyFiveStabPhasePastFifty () {
		Player.Load();
		View.Score = 26;
		Run(0.1f);
		var audio = Player.Cam.GetComponent<AudioSource>();
		Assert.True(audio.isPlaying && audio.clip == View.Foley && !View.StabPhase);
		audio.clip = null;
		View.Score = 51;
		Run(0.1f);
		Assert.True(audio.clip == null && View.StabPhase);
	}

	[Theory]
	[InlineData(100, 50, "Oscars")]
	[InlineData(60, 0, "pretty decent")]
	[InlineData(20, 0, "straigh to video")]
	[InlineData(10, 0, "laugh at")]
	public void ShootEndsOnFullScoreOrNoTapeWithItsVerdict (float score, float stock, string verdict) {
		Shoot();
		var end = GameObject.Find("EndGameText");
		// Found before deactivating, since Find skips inactive objects. The assert below needs the
		// game to turn it back on.
		end.SetActive(false);
		// Sends the difference, so the score and tape reach the row's values through the game's
		// own messages.
		Player.Cam.BroadcastMessage("AddPoints", score - View.Score);
		Player.Cam.BroadcastMessage("StockLoss", stock - View.Stock);
		Run(0.2f);
		Assert.True(!View.GameRunning && end.activeSelf && end.GetComponent<Text>().enabled);
		Assert.Contains(verdict, end.GetComponent<Text>().text);
		Assert.InRange(View.Score, 0, 100);
		Assert.InRange(View.Stock, 0, 100);
	}

	[Fact]
	public void UiShowsScoreTapeAndAnIconForEachTenFeet () {
		Player.Load();
		View.Score = 42.4f;
		View.Stock = 35;
		Run(0.1f);
		Assert.Equal("Metascore=  42", GameObject.Find("ScoreText").GetComponent<Text>().text);
		Assert.Equal("Tape=35ft", GameObject.Find("StockText").GetComponent<Text>().text);
		Assert.Equal(4, Enumerable.Range(1, 10).Count(i => GameObject.Find("Tape" + i) != null));
		Player.UI.BroadcastMessage("Foley");
		Assert.True(Player.UI.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void MikeBecomingVisibleHoldsTheBoom () {
		Player.Load();
		View.Score = 11;
		Run(1);
		Player.Mike.BroadcastMessage("OnBecameVisible");
		var held = Player.Boom.transform.rotation;
		Run(1);
		Assert.NotEqual(Quaternion.identity, held);
		Assert.Equal(held, Player.Boom.transform.rotation);
	}

	[Fact]
	public void GroundTileMakesTheNextAtStartAndGoesAtEnd () {
		Player.Load();
		for (int i = 0; i < 2; i++) {
			Run(i == 0 ? 6 : 20);
			var tiles = GameObject.Scene.Where(g => g.GetComponent<GroundMovement>() != null);
			// Both times, one tile is expected at -1 and the next 20 further on, the x scale Load
			// gives the ground.
			Assert.Equal(new[] { -1.0, 19.0 }, tiles.Select(g => Math.Round(g.transform.position.x, 1)));
		}
	}

	[Fact]
	public void WorldShakesByNoMoreThanItsAmount () {
		Player.Load();
		Run(60);
		var moved = GameObject.Find("World").transform.position;
		// The lower bound demands some movement, and the upper one the ShakeAmmount of 0.01 set in
		// Load.
		Assert.InRange(Math.Abs(moved.x), 1e-9, 0.01);
		Assert.InRange(Math.Abs(moved.y), 1e-9, 0.01);
	}

	[Fact]
	public void ActorsBoundFollowsGroundedGlobal () {
		Player.Load();
		// This global lives in the static stub store, which Load does not reset.
		FsmVariables.GlobalVariables.GetFsmInt("Grounded").Value = 1;
		Run(0.1f);
		Assert.Equal(1, Player.Actor.GetComponent<getbound>().zPlus);
	}

	[Fact]
	public void CameraView2FollowsActorAndReturnSendsMikeBack () {
		Player.Load();
		var view2 = Player.Cam.AddComponent<CameraView2>();
		view2.BoomAxis = Player.Boom;
		// With CameraView disabled, only CameraView2 acts. BoomBehaviour still reads
		// CameraView.BoomPhase, so setting it swings the boom.
		View.enabled = false;
		View.BoomPhase = true;
		Run(5);
		Assert.True(view2.InFrame && view2.BoomMike);
		Input.keyDown = KeyCode.Return;
		Run(0.1f);
		Assert.False(view2.BoomMike);
		Assert.Equal(Quaternion.identity, Player.Boom.transform.rotation);
		Cam.position = new Vector3(5, 0, 0);
		Run(0.1f);
		Assert.False(view2.InFrame);
	}
}
