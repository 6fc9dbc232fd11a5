/*
 * Drives the truck's controls through Play and checks what each one moves: pedal presses set motor
 * and brake torque on the wheel colliders, dragging the wheel sets the front steer angle, and the
 * water and alarm buttons switch their effects and sounds. Each test starts from Play.Load, which
 * clears saved preferences, recorded sounds and held input. Within a test, each press is paired
 * with a release, so one pedal is no longer held when the next one is checked.
 */
using UnityEngine;
using Xunit;

// The pedals, the steering wheel, the water cannon and the alarm.
public class ControlTests
{
	[Fact]
	public void PedalsByMouseAndTouchSetTheWheelTorquesAndTheWheelsTurnWithRpm ()
	{
		CanControlScript truck = Play.Load ();
		Play.Run ("press 1190 122");
		Assert.Equal (4, truck.RR.motorTorque, 3);
		Assert.Equal (0, truck.RR.brakeTorque);
		Play.Run ("release");
		Assert.Equal (0, truck.RR.motorTorque);
		Assert.Equal (10, truck.RR.brakeTorque);
		Play.Run ("press 1030 44");
		Assert.Equal (100, truck.FL.brakeTorque);
		Play.Run ("release", "press 870 44");
		Assert.Equal (-4, truck.FR.motorTorque, 3);
		// Touches are checked only after a frame has run, while mouse presses are checked straight
		// away. By touch, the accelerator gives 200/60 (about 3.33) instead of the mouse's 4.
		Play.Run ("release", "touch 0 Stationary 1190 122", "frames 1");
		Assert.Equal (200f / 60, truck.RL.motorTorque, 3);
		// At an rpm of 100, the engine pitch and the rear-left wheel's rotation both follow after
		// one frame.
		Play.Run ("rpm 100", "frames 1");
		Assert.Equal (1.9f, truck.audio.pitch, 3);
		Assert.Equal (20, truck.RL_Transform.rotation.eulerAngles.x, 2);
	}

	[Fact]
	public void AcceleratorCutsOutAboveTopSpeedAndBrakesRollingBackwardsWhileReverseBrakesRollingForwards ()
	{
		CanControlScript truck = Play.Load ();
		Play.Run ("rpm 340", "press 1190 122");
		Assert.Equal (0, truck.FL.motorTorque);
		// Rolling backwards at rpm -120, the accelerator drives and brakes at once (torque 4,
		// brake 100). Reverse at rpm 100 likewise drives backwards and brakes.
		Play.Run ("release", "rpm -120", "press 1190 122");
		Assert.Equal (4, truck.FL.motorTorque, 3);
		Assert.Equal (100, truck.FL.brakeTorque);
		Play.Run ("release", "press 870 44");
		Assert.Equal (0, truck.FL.motorTorque);
		Play.Run ("release", "rpm 100", "press 870 44");
		Assert.Equal (-4, truck.FL.motorTorque, 3);
		Assert.Equal (100, truck.FL.brakeTorque);
	}

	[Fact]
	public void DraggingTheSteeringWheelSteersTheFrontWheelsAndLettingGoReturnsIt ()
	{
		CanControlScript truck = Play.Load ();
		// Dragging 100 right and 100 up from the wheel's press point turns the wheel texture a
		// quarter turn. The steer angle follows only after a frame.
		Play.Run ("press 185.6 264", "move 285.6 164");
		Assert.True (Play.Shows ("texture SteeringWheel (25.6, 396, 320, 320) rotated 90"));
		Play.Run ("frames 1");
		Assert.Equal (4.5f, truck.FL.steerAngle, 2);
		Assert.Equal (4.5f, truck.FR_Transform.localEulerAngles.y, 2);
		Play.Run ("release", "frames 30");
		Assert.Equal (0, truck.FR.steerAngle);
	}

	[Fact]
	public void SteeringByTouchStopsAtTheMaximumAngle ()
	{
		CanControlScript truck = Play.Load ();
		truck.SteerMaxAngle = 60;
		// With SteerMaxAngle set to 60, the same drag by touch leaves 3 degrees after two frames
		// and no brake torque.
		Play.Run ("touch 0 Began 185.6 264", "frames 1", "touch 0 Moved 285.6 164", "frames 2");
		Assert.Equal (3, truck.FL.steerAngle, 2);
		Assert.Equal (0, truck.FL.brakeTorque);
		Play.Run ("touch 0 Ended 285.6 164", "frames 30");
		Assert.Equal (0, truck.FL.steerAngle);
	}

	[Fact]
	public void HoldingTheWaterButtonSpraysAndSoundsAndTheWaterWearsTheFireDownUnlessPaused ()
	{
		CanControlScript truck = Play.Load ();
		// Dousing without the button held leaves the fire at its starting 2000. With the button
		// held, 100 of dousing takes it to 1900.
		Play.Run ("douse 10");
		Assert.Equal (2000, FireScript.fireHealth);
		Play.Run ("press 1190 330", "douse 100");
		Assert.True (truck.waterFall.particleEmitter.emit && truck.waterFall.audio.isPlaying);
		Assert.Contains ("Water", Engine.sounds);
		Assert.Equal (1900, FireScript.fireHealth);
		Play.Run ("release");
		Assert.False (truck.waterFall.particleEmitter.emit || truck.waterFall.audio.isPlaying);
		// Sounds are cleared so the two frames of held touch can show that Water starts only once.
		Engine.sounds.Clear ();
		Play.Run ("touch 0 Stationary 1190 330", "frames 1", "touch 0 Stationary 1190 330", "frames 1");
		Assert.Equal (new[] { "Water" }, Engine.sounds);
		Play.Run ("touch 0 Ended 1190 330", "frames 1");
		Assert.False (truck.waterFall.particleEmitter.emit);
		// Escape pauses the game, so the held button no longer wears the fire down.
		Play.Run ("press 1190 330", "key Escape", "frames 1", "douse 50");
		Assert.Equal (1900, FireScript.fireHealth);
	}

	[Fact]
	public void AlarmButtonTurnsTheAlarmOnAndItsActiveButtonTurnsItOff ()
	{
		CanControlScript truck = Play.Load ();
		// The press at 1030, 490 turns the alarm on, and the press at 870, 490 turns it off again.
		Play.Run ("press 1030 490", "release");
		Assert.True (truck.alarm.activeSelf && truck.alarm.audio.isPlaying);
		Assert.Contains ("Siren", Engine.sounds);
		Assert.True (Play.Visible ("AlarmActive") && !Play.Visible ("Alarm"));
		Play.Run ("press 870 490", "release");
		Assert.False (truck.alarm.activeSelf || truck.alarm.audio.isPlaying);
		Assert.True (Play.Visible ("Alarm") && !Play.Visible ("AlarmActive"));
	}
}
