/*
 * Store screen: Start publishes the instance through the static obj field and slides five buttons
 * in from the left one after another. The two public methods save unlock state to PlayerPrefs,
 * which the truck picker reads on its own Start.
 */
using UnityEngine;

public class Store : MonoBehaviour {

    public GameObject backbtn;
    public GameObject moregamesbtn;
    public GameObject noads;
    public GameObject unlock1;
    public GameObject unlock2;
    public static Store obj;
	// Use this for initialization
	void Start () {
        obj = this;
        anim();
	}

    void anim()
    {
        // MoveFrom starts each button at local x -10 and returns it to its placed position in 0.4
        // s. Delays of 0.6 to 1.6 s stagger the entrances.
        iTween.MoveFrom(backbtn, iTween.Hash("x", -10, "time", 0.4, "delay", 0.6, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.MoveFrom(moregamesbtn, iTween.Hash("x", -10, "time", 0.4, "delay", 0.9, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.MoveFrom(noads, iTween.Hash("x", -10, "time", 0.4, "delay", 1.2, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.MoveFrom(unlock1, iTween.Hash("x", -10, "time", 0.4, "delay", 1.4, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.MoveFrom(unlock2, iTween.Hash("x", -10, "time", 0.4, "delay", 1.6, "islocal", true, "easeType", iTween.EaseType.linear));
    }

    /// <summary>
    /// Writes truck unlock flags under the gameEnum keys that the picker reads.
    /// </summary>
    public void unlockTrucks()
    {
        
        PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "true");
        PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "true");
        PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "true");
        PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "true");
    }

    public void unlockLevelsTrucks()
    {
        // 15 passes every LevelsUnlocked threshold the truck picker tests (above 3, 5 and 7), so
        // trucks 3 to 5 open there. Truck 2 opens through its string flag.
        PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 15);
        PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "true");
        PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "true");
        PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "true");
        PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "true");
    }
}
