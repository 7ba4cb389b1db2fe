/*
 * Keeps a selection index in the static clickCount and lets rightmovefun and leftmovefun step it.
 * After each change, and half a second after Start, it calls selectedBikeData.mee.truckanimfun.
 */
using UnityEngine;
public class SelectCar : MonoBehaviour {

	public static SelectCar obj;
    public GameObject Bikes;

	public static GUITexture startBtnNs = null;
	private float xval;
	private float xdashval;
	private float ydashval;
	private float zval;
	private int increase = 30;
	private RaycastHit hit = new RaycastHit ();
	private Ray ray;
	/// <summary>
	/// Static and held between 0 and 4: rightmovefun stops at 4 and leftmovefun stops at 0. Start
	/// does not reset it.
	/// </summary>
	public static int clickCount;
	public string selectedCar;
	public Color selectedOverColor;
	private int totalBikes = 5;
	private float[] num = new float[4];
	private int[] numbers = new int[13] {
		1000,
		2000,
		3000,
		4000,
		5000,
		6000,
		7000,
		8000,
		9000,
		10000,
		12000,
		15000,
		20000
	};
	void Start () {
        // The static obj points to the most recently started instance.
        obj = this;
        Invoke("animtrucks", 0.5f);
        
    }
    void animtrucks()
    {
        selectedBikeData.mee.truckanimfun();
    }

	public void rightmovefun()
	{
		print ("rrrrrrrrrrr");
        if (clickCount < 4) {
            clickCount++;
            selectedBikeData.mee.truckanimfun();
        }

		print (clickCount+"=rr");
	}
	public void leftmovefun()
	{
        if (clickCount != 0)
        {
            clickCount--;
            selectedBikeData.mee.truckanimfun();
        }
	}
}
