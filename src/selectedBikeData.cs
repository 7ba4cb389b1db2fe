/*
 * Truck selection screen. Start stores the instance in mee and clears the lock overlays of trucks
 * that saved progress allows. Update casts a ray on each click, maps the hit collider's name to a
 * truck and checks the same PlayerPrefs conditions. On a pass it records the choice in the static
 * selectedbike and leaves the scene. truckanimfun, driven by SelectCar.clickCount, raises one
 * truck and its lock overlay and lowers the rest. shareUnlockFun saves the truck 2 flag and slides
 * its lock away.
 */
using UnityEngine;

public class selectedBikeData : MonoBehaviour {
	
	/// <summary>
	/// Static so the choice outlives the scene change in goToOtherLevel. It holds "truck1" to
	/// "truck5" and changes only on a tap that passes the unlock check.
	/// </summary>
	public static string selectedbike;
    /// <summary>
    /// Local y that the shown truck's lock overlay moves to in truckanimfun; hidden overlays go to
    /// -15.1.
    /// </summary>
    public float uppos = 17.1f; 
    public GameObject lockTex2; 
    public GameObject lockTex3;
    public GameObject lockTex4;
    public GameObject lockTex5;

    public GameObject newtruck1;
    public GameObject newtruck2;
    public GameObject newtruck3;
    public GameObject newtruck4;
    public GameObject newtruck5;

    RaycastHit hit = new RaycastHit();
    Ray ray = new Ray();
    public static selectedBikeData mee;



    /// <summary>
    /// Set on any ray hit, before the collider name or lock state is checked.
    /// </summary>
    public bool cameFromTruckSel;

    int bikesUnlocked;

    public static bool cameFromLevelCompeter;
    void Start(){
       
		mee = this;

        checkBikesLockStatus();
    }

    void Update()
    
    {
     
        if (Input.GetMouseButtonDown(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);


            // Only colliders within 100 units of the camera register.
            if (Physics.Raycast(ray, out hit, 100))
            {
           
                cameFromTruckSel = true;


                // Each branch matches one collider name, so at most one runs per hit; truck1 needs
                // no unlock check.
                if (hit.transform.name == "truck1")
                {

					selectedbike = "truck1";
                    print(selectedbike + "got selected");

                    print(".........................1");
				
                    goToOtherLevel();

                }

                if (hit.transform.name == "truck2Collider")
                {

                        // GetString returns an empty string for a missing key, so truck 2 stays
                        // locked until "true" is written under this key.
                        if (PlayerPrefs.GetString(gameEnum.Truck2UnLocked) == "true")
                        {

                            selectedbike = "truck2";
                            goToOtherLevel();
                            print(".........................");
                        }
                }

                if (hit.transform.name == "truck3Col")
                {

                        // GetInt returns 0 for a missing key, and the thresholds rise by two. With
                        // LevelsUnlocked at 6, trucks 3 and 4 pass (6 > 3, 6 > 5) but truck 5 does
                        // not (6 > 7 is false).
                        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 3)
                        {

                            selectedbike = "truck3";
                            goToOtherLevel();
                        }
                }

                if (hit.transform.name == "truck4")
                {

                        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 5)
                        {

                            selectedbike = "truck4";
                            goToOtherLevel();
                        }
                }

                if (hit.transform.name == "truck5")
                {

                        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 7)
                        {

                            selectedbike = "truck5";
                            goToOtherLevel();
                        }
                }

            }
        }
    }

    public void truckanimfun()
    {
        

        // clickCount picks the truck on show: 0 to 4 map to truck1 to truck5, and any other value
        // moves nothing. The chosen truck rises to y 18.1 and the others drop to -15, all over 2
        // s.
        if (SelectCar.clickCount == 0)
        {

            iTween.MoveTo(newtruck2, iTween.Hash("y", -15, "time", 2));
            iTween.MoveTo(newtruck3, iTween.Hash("y", -15, "time", 2));
            iTween.MoveTo(newtruck4, iTween.Hash("y", -15, "time", 2));
            iTween.MoveTo(newtruck5, iTween.Hash("y", -15, "time", 2));

            iTween.MoveTo(newtruck1, iTween.Hash("y", 18.1f, "time", 2));

            // Truck 1 has no lock overlay, so all four overlays drop here.
            iTween.MoveTo(lockTex3, iTween.Hash("y", -15.1, "time", 2, "islocal", true));
            iTween.MoveTo(lockTex2, iTween.Hash("y", -15.1, "time", 2, "islocal", true));
            iTween.MoveTo(lockTex4, iTween.Hash("y", -15.1, "time", 2, "islocal", true));
            iTween.MoveTo(lockTex5, iTween.Hash("y", -15.1, "time", 2, "islocal", true));
        }
        if (SelectCar.clickCount == 1)
        {

            iTween.MoveTo(newtruck1, iTween.Hash("y", -15, "time", 2));
            iTween.MoveTo(newtruck3, iTween.Hash("y", -15, "time", 2));
            iTween.MoveTo(newtruck4, iTween.Hash("y", -15, "time", 2));
            iTween.MoveTo(newtruck5, iTween.Hash("y", -15, "time", 2));


            iTween.MoveTo(newtruck2, iTween.Hash("y", 18.1, "time", 2));

            // The shown truck's lock overlay rises to uppos here with no lock check.
            iTween.MoveTo(lockTex2, iTween.Hash("y", uppos, "time", 2, "islocal", true));
            iTween.MoveTo(lockTex3, iTween.Hash("y", -15.1, "time", 2, "islocal", true));
            iTween.MoveTo(lockTex4, iTween.Hash("y", -15.1, "time", 2, "islocal", true));
            iTween.MoveTo(lockTex5, iTween.Hash("y", -15.1, "time", 2, "islocal", true));
        }

        if (SelectCar.clickCount == 2)
        {


            iTween.MoveTo(newtruck1, iTween.Hash("y", -15, "time", 2));
            iTween.MoveTo(newtruck2, iTween.Hash("y", -15, "time", 2));
            iTween.MoveTo(newtruck4, iTween.Hash("y", -15, "time", 2));
            iTween.MoveTo(newtruck5, iTween.Hash("y", -15, "time", 2));


            iTween.MoveTo(newtruck3, iTween.Hash("y", 18.1, "time", 2));
            iTween.MoveTo(lockTex3, iTween.Hash("y", uppos, "time", 2, "islocal", true));
            iTween.MoveTo(lockTex2, iTween.Hash("y", -15.1, "time", 2, "islocal", true));
            iTween.MoveTo(lockTex4, iTween.Hash("y", -15.1, "time", 2, "islocal", true));
            iTween.MoveTo(lockTex5, iTween.Hash("y", -15.1, "time", 2, "islocal", true));

            print("hi ...............3");
        }
        if (SelectCar.clickCount == 3)
        {

            iTween.MoveTo(newtruck1, iTween.Hash("y", -15, "time", 2));
            iTween.MoveTo(newtruck2, iTween.Hash("y", -15, "time", 2));
            iTween.MoveTo(newtruck3, iTween.Hash("y", -15, "time", 2));
            iTween.MoveTo(newtruck5, iTween.Hash("y", -15, "time", 2));


            iTween.MoveTo(newtruck4, iTween.Hash("y", 18.1, "time", 2));

            iTween.MoveTo(lockTex4, iTween.Hash("y", uppos, "time", 2, "islocal", true));
            iTween.MoveTo(lockTex3, iTween.Hash("y", -15.1, "time", 2, "islocal", true));
            iTween.MoveTo(lockTex2, iTween.Hash("y", -15.1, "time", 2, "islocal", true));
            iTween.MoveTo(lockTex5, iTween.Hash("y", -15.1, "time", 2, "islocal", true));

            print("hi ...............4");
        }
        if (SelectCar.clickCount == 4)
        {

            iTween.MoveTo(newtruck1, iTween.Hash("y", -15, "time", 2));
            iTween.MoveTo(newtruck2, iTween.Hash("y", -15, "time", 2));
            iTween.MoveTo(newtruck3, iTween.Hash("y", -15, "time", 2));
            iTween.MoveTo(newtruck4, iTween.Hash("y", -15, "time", 2));

            iTween.MoveTo(newtruck5, iTween.Hash("y", 18.1, "time", 2));
            iTween.MoveTo(lockTex5, iTween.Hash("y", uppos, "time", 2, "islocal", true));
            iTween.MoveTo(lockTex3, iTween.Hash("y", -15.1, "time", 2, "islocal", true));
            iTween.MoveTo(lockTex4, iTween.Hash("y", -15.1, "time", 2, "islocal", true));
            iTween.MoveTo(lockTex2, iTween.Hash("y", -15.1, "time", 2, "islocal", true));

            print("hi ...............5");
        }
    }

    public void shareUnlockFun()
    {

        PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "true");
        // Same sideways move as in checkBikesLockStatus, but over 0.2 s. The flag is saved first,
        // so the tap handler accepts truck 2 right away.
        iTween.MoveTo(lockTex2, iTween.Hash("x", -15.1, "time", 0.2, "islocal", true));

        print("skkkk=====" + lockTex2);
               
    }



    

    void goToOtherLevel()
    {
        // Coming from a finished level, the scene "LEVEL" plus nextlevel loads directly, so
        // nextlevel 4 gives "LEVEL4". The flag is cleared afterwards, since that line still runs
        // in this call, so later picks go through the Loading scene.
        if (Levelcomplete.cameFromLevelCompeter)
        {
            Application.LoadLevel("LEVEL" + Levelcomplete.nextlevel);
            Levelcomplete.cameFromLevelCompeter = false;

        }
        else
        {
            Loading.levelName = "SelectLevel";
            Application.LoadLevel("Loading");
        }
    }



    
    /// <summary>
    /// Uses the same conditions as the tap handler in Update, so an overlay slides aside to local x
    /// -15.1 over 2 s exactly when its truck can be picked.
    /// </summary>
    public void checkBikesLockStatus()
    {

        if (PlayerPrefs.GetString(gameEnum.Truck2UnLocked) == "true")
        {
            iTween.MoveTo(lockTex2, iTween.Hash("x", -15.1, "time", 2, "islocal", true));
            
        }
            

        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 3)
        {
            iTween.MoveTo(lockTex3, iTween.Hash("x", -15.1, "time", 2, "islocal", true));
            
        }

        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 5)
        {
            // Overlays 4 and 5 are also deactivated first, so they vanish at once instead of being
            // seen sliding.
            lockTex4.SetActive(false);            
            iTween.MoveTo(lockTex4, iTween.Hash("x", -15.1, "time", 2, "islocal", true));
            
        }

        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 7)
        {
            lockTex5.SetActive(false);            
            iTween.MoveTo(lockTex5, iTween.Hash("x", -15.1, "time", 2, "islocal", true));
            
        }
        print("Status" + gameEnum.Truck2UnLocked + gameEnum.Truck3UnLocked + gameEnum.Truck3UnLocked + gameEnum.Truck4UnLocked);
    }
}
