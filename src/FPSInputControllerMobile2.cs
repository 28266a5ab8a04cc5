using UnityEngine;

// this script handles the goalkeeper's on-screen touch controls
public class FPSInputControllerMobile2 : MonoBehaviour
{
	public TouchScreenVal TouchMoveLeft;
	public TouchScreenVal TouchMoveRight;

	//    Jumping Direction
	public TouchScreenVal JumpLeft;
	public TouchScreenVal jumpRight;
	public TouchScreenVal JumpUp;
	public TouchScreenVal JumpDown;
	public TouchScreenVal JumpMidleftup;
	public TouchScreenVal JumpMidRightup;
	public TouchScreenVal JumpMidleftDown;
	public TouchScreenVal JumpMidRightDown;

	public Texture2D ImgButton;


	public static float yatstart;
	public static float xatstart = 0;

	public float TouchSensMult = 0.05f;
	public bool canShoot;
	public bool canRelease;

	void  Start ()
	{

		// Caps rendering at 60 frames per second, which also sets how often Update polls the
		// buttons.
		Application.targetFrameRate = 60;

		// Static, so every instance shares one accelerometer baseline and the last Start to run
		// overwrites it.
		xatstart = Input.acceleration.x;
		yatstart = Input.acceleration.y;
	}
	void  Awake ()
	{
		
	}

	void  Update ()
	{
		// GAME SCREEN CONTROLS
		// Here if goalkeeper tapped on Button right
		if (TouchMoveRight.OnTouchPress()) {
			GoalKeeperHorizontalFly2.share.MoveGKToRight ();

		}
// Here if goalkeeper tapped on ButtonLeft
		if (TouchMoveLeft.OnTouchPress()) {
			GoalKeeperHorizontalFly2.share.MoveGKToLeft ();
		}


		//===================================================================
		// here if goalkeeper tapped on Button 1
		if (JumpLeft.OnTouchPress()) {
			// Each dive button drives both keeper scripts, the flight first and then the pose. The
			// checks are separate ifs, not else-ifs, so two buttons pressed in one frame both fire
			// in this order.
			GoalKeeperHorizontalFly2.share.jumpLeft ();
			GoalKeeper2.share.MoveLeft ();
		}
// here if goalkeeper tapped on Button2
		if (jumpRight.OnTouchPress()) {
			GoalKeeperHorizontalFly2.share.jumpRight ();
			GoalKeeper2.share.MoveRight ();
		}
// here if goalkeeper tapped on Button 3

		if (JumpUp.OnTouchPress()) {
			GoalKeeperHorizontalFly2.share.jumpUpward ();
			GoalKeeper2.share.MoveUpward ();
		}

// here if goalkeeper tapped on Button 4
		if (JumpDown.OnTouchPress()) {
			GoalKeeperHorizontalFly2.share.jumpBottom ();
			GoalKeeper2.share.MoveBottom ();
		}
// here if goalkeeper tapped on Button 5
		if (JumpMidleftup.OnTouchPress()) {
			GoalKeeperHorizontalFly2.share.jumpTopLeft ();
			GoalKeeper2.share.MoveTopLeft ();
		}
// here if goalkeeper tapped on Button 6
		if (JumpMidRightup.OnTouchPress()) {
			GoalKeeperHorizontalFly2.share.jumpTopRight ();
			GoalKeeper2.share.MoveTopRight ();
		}
// here if goalkeeper tapped on Button 7
		if (JumpMidleftDown.OnTouchPress()) {
			GoalKeeperHorizontalFly2.share.jumpBottomLeft ();
			GoalKeeper2.share.MoveBottomLeft ();
		}
// here if goalkeeper tapped on Button 8
		if (JumpMidRightDown.OnTouchPress()) {
			GoalKeeperHorizontalFly2.share.jumpBottomRight ();
			GoalKeeper2.share.MoveBottomRight ();
		}
	}


	// TO SHOW THE CONTROL BUTTONS ON GAME SCREEN
	void  OnGUI ()
	{
		// Drawn on every OnGUI pass; buttons drawn later paint over earlier ones where they
		// overlap.
		TouchMoveLeft.Draw ();
		TouchMoveRight.Draw ();

		JumpLeft.Draw ();
		jumpRight.Draw ();
		JumpUp.Draw ();
		JumpDown.Draw ();
		JumpMidleftup.Draw ();
		JumpMidRightup.Draw ();
		JumpMidleftDown.Draw ();
		JumpMidRightDown.Draw ();
	}
}
