using UnityEngine;

/// <summary>
/// Button sizing shared by the screens, the same as world1's own: a button's inset becomes
/// Screen.width/ydashval by Screen.width/zval, keeping its aspect ratio.
/// </summary>
public class guiControl : MonoBehaviour {

	public static float xval,xdashval,ydashval,zval;

	public static void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen) {
		xval=buttonwidth/buttonheight;
		xdashval=(buttonwidth*minscreen)/pageres;
		ydashval=minscreen/xdashval;
		zval=xval*ydashval;
	}
}
