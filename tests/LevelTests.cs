/*
 * Loads gameplay scenes through scripted commands and checks what the level scripts leave in
 * statics, components and drawn GUI: the level start, save points, help and pause screens, bike
 * torques and gears, crashes, the truck carrier and the loop camera. Bike and CameraSound look
 * objects up by name on each call, so they see the scene loaded last.
 */
using UnityEngine;
using Xunit;

public class LevelTests : PlayerTest {

	static GameObject Bike () {
		return GameObject.Find("Playerbike1(Clone)");
	}

	static AudioSource CameraSound () {
		return GameObject.Find("MainCamera").GetComponent<AudioSource>();
	}

	[Fact]
	public void LevelStartsWithBikeTimerIntroSoundAndPause () {
		Do("scene MR3DLevel-2", "wait 0.1");
		Assert.Equal(GameObject.Find("playerPoint").transform.position, Bike().transform.position);
		Assert.True(CameraAnimScript.playCameraAnim);
		Assert.False(CameraSound().isPlaying);
		Do("wait 5");
		Assert.Contains(Host.gui, drawn => drawn.StartsWith("label 00:05 "));
		Assert.True(CameraAnimScript.cameraAnimCompleted);
		Assert.True(CameraSound().isPlaying);
		Assert.Equal("playArea", CameraSound().clip.name);
		// As the pause tests also show, the click at 915 545 opens the pause screen and sets
		// timeScale to 0.
		Do("click 915 545");
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(GameObject.Find("pauseScreen"));
	}

	[Fact]
	public void BikeStartsAtTheFurthestSavePointReached () {
		// Each pass places the bike past a save point and then crashes it by dropping its body to
		// y -100.2. Reset must then bring the bike back 2 units above SavePoint x/40: 40 gives
		// SavePoint1 and 80 gives SavePoint2. The camera intro is skipped.
		foreach (int x in new[] { 40, 80 }) {
			Do("scene MR3DLevel-2", "wait 0.1", "move Playerbike1(Clone) " + x + " -100.05 0", "wait 1", "move body " + x + " -100.2 0", "wait 1");
			Click("reset");
			Do("wait 0.1");
			Assert.Equal(GameObject.Find("SavePoint" + x / 40).transform.position + new Vector3(0, 2, 0), Bike().transform.position);
			Assert.False(CameraAnimScript.playCameraAnim);
			Assert.Equal("playArea", CameraSound().clip.name);
		}
	}

	[Fact]
	public void Level1HelpStopsTimeUntilTappedAndOnlyOnce () {
		Do("scene MR3DLevel-1", "wait 3");
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(GameObject.Find("helpScreen"));
		Assert.False(CameraAnimScript.cameraAnimCompleted);
		Do("click 480 300");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("helpScreen"));
		// Loading level 1 again neither stops time nor shows help, so the help does not return
		// once it has been tapped.
		Do("scene MR3DLevel-1", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("helpScreen"));
	}

	[Fact]
	public void PauseScreenResumesResetsAsksForMoreGamesAndGoesHome () {
		Do("scene MR3DLevel-2", "wait 0.1", "click 915 545");
		Click("closebutton");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("pauseScreen"));
		Do("click 915 545");
		Click("Tgame");
		Assert.Contains("more games asked for", output.ToString());
		// The old bike is kept so the reset can be seen to remove it, because the Object bool
		// conversion gives false once it is destroyed.
		GameObject bike = Bike();
		Click("reset");
		Loaded("MR3DLevel-2");
		Assert.False(bike);
		Assert.Equal(1, Time.timeScale);
		Do("click 915 545");
		Click("home");
		Loaded("MenuNew");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void NewbikeKeysButtonsAndStopSetWheelTorques () {
		// Declared outside the loop so the checks after it use the wheel of the last bike,
		// Playerbike2.
		WheelCollider rear = null;
		foreach (string bike in new[] { "Playerbike3", "Playerbike2" }) {
			selectedBikeData.selectedbike = bike;
			Do("scene MR3DLevel-2", "wait 0.1", "key UpArrow");
			rear = GameObject.Find("rear wheel").GetComponent<WheelCollider>();
			// 15 / 2.7 is about 5.556 and is compared to three decimal places.
			Assert.Equal(15 / 2.7, rear.motorTorque, 3);
			Assert.False(bike == "Playerbike2" ? newbike.isair : newbikecopy.isair);
			Do("unkey UpArrow", "click 680 70");
			Assert.Equal(15 / 2.7, rear.motorTorque, 3);
			// The click at 800 70 brakes, and the wait checks that zero motor torque and 800 brake
			// torque hold over later frames.
			Do("click 800 70");
			Assert.Equal(0, rear.motorTorque);
			Assert.Equal(800, rear.brakeTorque);
			Do("wait 0.1");
			Assert.Equal(0, rear.motorTorque);
			Assert.Equal(800, rear.brakeTorque);
		}
		Do("click 680 70");
		Assert.Equal(0, rear.brakeTorque);
		Do("press " + Point("back"));
		Assert.Equal(800, rear.brakeTorque);
		Do("release");
		Assert.False(newbike.brake);
	}

	[Fact]
	public void Newbike1FollowsTheTouchPadsCapsSpeedAndCoasts () {
		Do("scene MR3DLevel-2", "wait 0.1");
		newbike1 bike = Bike().GetComponent<newbike1>();
		Do("touch " + Point("Accelarate"));
		Assert.True(newbike1.accelarate);
		Assert.Equal(15 / 2.7, bike.WheelR.motorTorque, 3);
		// Forcing rpm 300 with MaxSpeed 43 must cap the current speed at exactly 43 and set motor
		// torque to -43 / 5 = -8.6. The torque stays while turning left and drops to 0 only once
		// rpm is 0 and no pad is touched.
		bike.WheelR.rpm = 300;
		bike.MaxSpeed = 43;
		Do("wait 0.1");
		Assert.Equal(43, bike.currentSpeed);
		Assert.Equal(-43 / 5.0, bike.WheelR.motorTorque, 3);
		Do("untouch", "touch " + Point("Left"));
		Quaternion before = bike.transform.rotation;
		Do("wait 0.1");
		Assert.NotEqual(before, bike.transform.rotation);
		Assert.Equal(-43 / 5.0, bike.WheelR.motorTorque, 3);
		bike.WheelR.rpm = 0;
		Do("untouch", "wait 0.1");
		Assert.Equal(0, bike.WheelR.motorTorque);
	}

	[Fact]
	public void GearsFollowWheelRpm () {
		Do("scene MR3DLevel-2", "wait 0.1");
		newbike1 bike = Bike().GetComponent<newbike1>();
		bike.WheelR.rpm = 100;
		Do("wait 0.1");
		Assert.Equal(6, bike.currentgear);
		bike.WheelR.rpm = 20;
		Do("wait 0.1");
		Assert.Equal(2, bike.currentgear);
		bike.engrpm = 40;
		bike.WheelF.rpm = 20;
		Do("wait 0.1");
		Assert.Equal(3, bike.currentgear);
	}

	[Fact]
	public void WheelMeshesAndControlFlagsFollowTheirInputs () {
		Do("scene MR3DLevel-2", "wait 0.1");
		Transform mesh = GameObject.Find("front wheel mesh").transform;
		Assert.Equal(-99.6, mesh.position.y, 3);
		Assert.False(wheelalignment.isair);
		Assert.False(newbike1.isair);
		Assert.True(Motorcycle_Controller.onGround);
		// Lifting the bike to y -90 takes it off the ground. The wheel mesh follows to -89.8, and
		// the air and ground flags of all three controllers flip.
		Do("move Playerbike1(Clone) 0 -90 0", "wait 0.1");
		Assert.Equal(-89.8, mesh.position.y, 3);
		Assert.True(wheelalignment.isair);
		Assert.True(newbike1.isair);
		Assert.False(Motorcycle_Controller.onGround);
		Do("press " + Point("tiltleft"));
		Assert.True(tiltleft.leftrot);
		Assert.True(multitouchdemo.Left);
		Do("release", "press " + Point("tiltright"));
		Assert.False(tiltleft.leftrot);
		Assert.True(tiltrigth.rightrot);
		Assert.True(multitouchdemo.Right);
		Do("release", "key UpArrow");
		Assert.False(tiltrigth.rightrot);
		Assert.True(multitouchdemo.accelG);
		Assert.False(multitouchdemo.Right);
	}

	[Fact]
	public void CrashOpensTryAgainWhoseButtonsResetAndGoHome () {
		Do("scene MR3DLevel-2", "wait 0.1", "move body 0 -100.2 0");
		Assert.True(Motorcycle_Controller.crashed);
		Assert.True(TryAgainPop.showingTryAgain);
		Assert.Equal("levelFail", CameraSound().clip.name);
		Assert.True(CameraSound().isPlaying);
		Do("wait 1");
		Assert.False(GameObject.Find("BikeMoving").GetComponent<AudioSource>().isPlaying);
		Click("reset");
		Loaded("MR3DLevel-2");
		Assert.False(Motorcycle_Controller.crashed);
		Assert.Null(GameObject.Find("TryAgainScreen"));
		Assert.Equal(1, Time.timeScale);
		Do("move body 0 -100.2 0", "wait 1");
		Click("home");
		Loaded("MenuNew");
	}

	[Fact]
	public void TruckCarrierRisesAndOpensItsFrontGateOnce () {
		// Moving the bike to x 120 starts the truck sequence. After 1.9 seconds the back gate is
		// at -99, and two more seconds raise the carrier above target, bring the front gate to
		// -100 and the back gate to -98.
		Do("scene MR3DLevel-2", "wait 0.1", "move Playerbike1(Clone) 120 -100.05 0", "wait 1.9");
		Transform carrier = GameObject.Find("truckCarrier").transform, frontGate = GameObject.Find("frontGate").transform;
		Assert.Equal(-99, GameObject.Find("backGate").transform.position.y);
		Do("wait 2");
		Assert.True(carrier.position.y > GameObject.Find("target").transform.position.y);
		Assert.Equal(-100, frontGate.position.y, 3);
		// Exactly one iTween on the front gate and its children shows the gate tween was launched
		// once.
		Assert.Single(frontGate.GetComponentsInChildren<iTween>());
		Assert.Equal(-98, GameObject.Find("backGate").transform.position.y, 3);
		Assert.False(Motorcycle_Controller.crashed);
	}

	[Fact]
	public void LoopSwingsTheCameraWhileTheWheelsAreInIt () {
		Do("scene MR3DLevel-2", "wait 2");
		camer follow = GameObject.Find("MainCamera").GetComponent<camer>();
		float before = follow.relCameraPos.z;
		// At x 60 the camera offset's z must shrink by more than 10, and moving back to x 0 clears
		// the loop flag.
		Do("move Playerbike1(Clone) 60 -100.05 0", "wait 1");
		Assert.True(camer.circlepoint);
		Assert.True(tireCamSwitch.changeCamAngle);
		Assert.True(follow.relCameraPos.z < before - 10);
		Do("move Playerbike1(Clone) 0 -100.05 0", "wait 0.1");
		Assert.False(camer.circlepoint);
	}
}
