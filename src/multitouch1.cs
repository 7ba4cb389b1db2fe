/*
 * Each frame, Update clears accelG and deAccelG, then sets them while a touch or held mouse is
 * over GDrivee or Gbrake, or while an arrow key is held. A press on Ggear toggles gearG once, and
 * a pointer inside rect sets steertouch. The mouse path is skipped while PromiseAdsManager shows
 * more games.
 */
using UnityEngine;

public class multitouch1 : MonoBehaviour
{
	public static bool deAccelG, gearG=false;
	public GUITexture GDrivee,Gbrake,Ggear;
	public Vector2 size = new Vector2 (128, 128);
	private Vector2 pos = new Vector2 (0, 0);
	public bool DriveBackwards;
	public bool Drive;
	private int BTouchCount;
    private bool Released;
	public GUITexture texture;

	public static float angle;
	private Rect rect;
	private Vector2 pivot;
	private bool rotating;
	private float initialMouseAngle;
	private bool steertouch;
	void MovementControl (Vector2 position)
	{

		if (GDrivee.GetScreenRect().Contains (position)) 
		{
			accelG=true;
			print ("accelaration");
		}

		
		if (Gbrake.GetScreenRect().Contains (position))
		{
           
			deAccelG=true;
			print ("deaccelaration");
		}
		// Toggles once per press: for the first pointer over the button, and only when no pointer
		// was over it in the frame before.
		if (Ggear.GetScreenRect().Contains (position) && BTouchCount++==0 && Released)
		{
			if(gearG==false)
			{
				gearG=true;
			}
			else if(gearG==true)
			{
				gearG=false;
			}
		}

		
		if (rect.Contains (position))
		{
			steertouch=true;
			print ("steer touch"+steertouch);
		}

		
				
	}
	void Start(){
		gearG = false;
		UpdateSettings ();
		// Each button becomes a square one twelfth of the screen width wide, for example 160
		// pixels on a 1920-wide screen.
		GDrivee.pixelInset = new Rect (0,0, (Screen.width/12),(Screen.width/12));
		Gbrake.pixelInset = new Rect (0,0, (Screen.width/12),(Screen.width/12));
		Ggear.pixelInset = new Rect (0,0, (Screen.width/12),(Screen.width/12));
	}
	void UpdateSettings()
	{

		pos = new Vector2 (Screen.width/8,Screen.height/2);
		// With the default size 128 on a 1024x768 screen, pos is (128, 384) and rect spans x
		// 64..192 and y 320..448, so pivot equals pos.
		rect = new Rect(pos.x - size.x * 0.5f, pos.y - size.y * 0.5f, size.x, size.y);
		pivot = new Vector2(rect.xMin + (rect.width * 0.5f), rect.yMin + (rect.height * 0.5f));
	}
   
	void OnGUI ()
	{
		// In the editor, rect is rebuilt on every GUI pass so it follows a resized game view.
		if (Application.isEditor)
		{
			UpdateSettings ();
		}
		if (steertouch)
		{
			
			Matrix4x4 backup = GUI.matrix;
			
			GUIUtility.RotateAroundPivot (angle, pivot);
			
			
			GUI.matrix = backup;
		}
	
	}

	public static bool accelG=false;
	
    void Update()
	{
		print ("value of gear"+gearG);
		accelG=false;
		deAccelG=false;
		// Released tells MovementControl whether the gear button was free in the frame before.
		Released=BTouchCount==0;
		BTouchCount=0;

		Input.multiTouchEnabled = true;
		for (var i = 0; i < Input.touchCount; i++) {
			MovementControl( Input.touches [i].position );
		}
		
		if(Input.GetMouseButton(0))
		{
			// This return also skips the arrow-key checks below for the frame.
			if (PromiseAdsManager.Instance && PromiseAdsManager.Instance.IsMoreGamesShowing) return;
			MovementControl( Input.mousePosition );
		}


		
		if (Input.GetKey(KeyCode.UpArrow)) {
			accelG=true;
			
			print("SpaceGotPressed");	
		}

		if (Input.GetKey(KeyCode.DownArrow)) {
			deAccelG=true;
			
			print("SpaceGotPressed");	
		}



	}
	
}
