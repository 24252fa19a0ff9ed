/*
 * Gathers touches, mouse presses and arrow keys each frame into four static flags for steering and
 * throttle. Update clears the flags first, so each flag is true only in frames where some input
 * still hits its button or key. MovementControl tests one screen point against each button's
 * rectangle.
 */
using UnityEngine ;

public class multitouchdemo : MonoBehaviour {

	public GUITexture buttonTurnRight;
	public GUITexture buttonTurnLeft;
	public GUITexture buttonDriveBackwards;
	public GUITexture buttonDrive;
	public static bool accelG = false;
	public static bool deAccelG = false;
	public static bool Right = false;
	public static bool Left = false;
	
	public bool DriveBackwards;
	public bool Drive;
	int BTouchCount;
	bool Released;
	
	GameObject playerAnim;
	

	
	/// <summary>
	/// Overlapping rectangles can set several flags from one point. BTouchCount counts points in a
	/// row that land on the right button and drops to 0 on any miss, which also sets Released.
	/// </summary>
	void MovementControl(Vector2 position) {	

			if (buttonTurnRight.GetScreenRect().Contains(position))
			{
				Right = true  ;	
				BTouchCount++ ;			

			
			}
			else
			{
				BTouchCount = 0 ;
				Released = true ;
			
			}
			if (buttonTurnLeft.GetScreenRect().Contains(position))
			{
				Left = true  ;		
			}
			if (buttonDrive.GetScreenRect().Contains(position))
			{
				accelG = true  ;
				

			} 
			if (buttonDriveBackwards.GetScreenRect().Contains(position))
			{
				deAccelG = true  ;

				
			} 
	}
	void Start () {
		playerAnim = GameObject.Find("charwithanim");
		// Buttons are squares a twelfth of the screen width; 1200 px gives 100 px.
		buttonDrive.pixelInset = new Rect (0,0,Screen.width/12, Screen.width/12);
		buttonDriveBackwards.pixelInset = new Rect (0,0,Screen.width/12, Screen.width/12);
		buttonTurnRight.pixelInset = new Rect (0,0,Screen.width/12, Screen.width/12);
		buttonTurnLeft.pixelInset = new Rect (0,0,Screen.width/12, Screen.width/12);
		
	}
	
	void Update() {


		Right = false  ;		
		Left = false  ;
		accelG = false;
		deAccelG = false;

		Input.multiTouchEnabled = true;
		for (var i = 0; i < Input.touchCount; ++i) {
			MovementControl(Input.touches[i].position);
		}
		
		// GetMouseButtonDown is true only on the press frame, so a held mouse sets flags for one
		// frame, while the arrow keys hold through GetKey.
		if (Input.GetMouseButtonDown(0)) {
			MovementControl(Input.mousePosition);
		}
		if (Input.GetKey(KeyCode.UpArrow))
		{
			accelG = true;
		}
		if (Input.GetKey(KeyCode.DownArrow))
		{
			deAccelG = true;
		}
		if (Input.GetKey(KeyCode.LeftArrow))
		{
			Left = true  ;
		}
		if (Input.GetKey(KeyCode.RightArrow))
		{
			Right = true  ;
		}
	}
}
