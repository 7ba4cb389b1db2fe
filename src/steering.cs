/*
 * Draws a wheel texture through immediate-mode GUI that the user turns by dragging, and publishes
 * the rotation in degrees through the static angle.
 */
using UnityEngine;

public class steering : MonoBehaviour 
{
	
	public Texture2D texture;
	public Vector2 size = new Vector2(128, 128);
	
		  
	private Rect 	rect;
	private Vector2 	pivot;
	private Vector2 	pos = new Vector2(0f, 0f);


	void Start()
	{
		UpdateSettings();
	}

	void UpdateSettings()
	{
		pos = new Vector2(transform.localPosition.x, transform.localPosition.y);
		// localPosition x and y are used directly as GUI pixels from the top-left. For example,
		// pos (200, 300) with size 128 gives rect (136, 236, 128, 128) and pivot (200, 300).
		rect = new Rect(pos.x - size.x * 0.5f, pos.y - size.y * 0.5f, size.x, size.y);
		pivot = new Vector2(rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);
	}
	
	// GUI Canvas
	private bool 		rotating;
	private float 		initialMouseAngle;
	
	public static float 		angle = 0;
	private bool 		nowLerp;
	
	void OnGUI()
	{
		if (Application.isEditor)
			UpdateSettings();
		
		// get mouse point and invert for rotation
		Vector2 mousePoint = Input.mousePosition;
		mousePoint.y = Screen.height - mousePoint.y;
		
		// detection
		if(Input.GetMouseButtonDown(0) && rect.Contains(mousePoint)) 
		{
			Vector2 dirFromPivot = mousePoint - pivot;
			
			// Subtracting the current angle keeps the grab relative. With the wheel at 30° and a
			// grab at 90°, 60° is stored, so dragging to 120° yields angle 60.
			initialMouseAngle = Mathf.Atan2(dirFromPivot.y, dirFromPivot.x) - angle * Mathf.Deg2Rad;
			rotating = true;
			
		}else if(Input.GetMouseButton(0) && rotating) {
			
			Vector2 dirFromPivot = mousePoint- pivot;
			angle = (Mathf.Atan2(dirFromPivot.y, dirFromPivot.x) - initialMouseAngle) * Mathf.Rad2Deg;
			
			print("value of angle"+angle);
			
		}else if(Input.GetMouseButtonUp(0)) {
			
			angle = 0.1f;
            
			rotating = false;
		}
		
		
		
		// create dynamic matrix
		Matrix4x4 guiMatrix = GUI.matrix;
		// GUI.matrix is saved first and restored after drawing, so only this texture rotates.
		GUIUtility.RotateAroundPivot(angle, pivot);
		
		// draw gui
		GUI.DrawTexture(rect, texture);
		
		// restore matrix
		GUI.matrix = guiMatrix;
	}
	void Update()
	{
		
	}
}
