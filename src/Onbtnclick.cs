/*
 * Gives each clickable button a short scale punch and then runs the action tied to the button's
 * GameObject name. The name is stored when the button is pressed. The action runs only in the
 * tween's completion callback. Actions include loading scenes, calling static instances of other
 * scripts, and starting in-app purchases.
 */
using UnityEngine;


public class Onbtnclick : MonoBehaviour {

	int nextlevel;
	string buttonName;
	void Start () {
		nextlevel = JControlledCar.currentlevel;
	}
	void OnMouseDown(){
		// The punch lasts 0.2 s and then calls OnPunchComplete on this same object. buttonName is
		// assigned on the next line, which runs before that callback, so the switch sees the new
		// name.
		iTween.PunchScale(gameObject,iTween.Hash("x",0.5,"y",0.5,"time",0.2,"islocal",true,"oncomplete","OnPunchComplete","OnCompleteTarget",gameObject));
		buttonName = gameObject.name;
	
		
	}
	
	
	
	void OnPunchComplete(){
			
			// Actions are matched by exact GameObject name. Renaming a button in a scene silently
			// disconnects it, because unmatched names fall through and do nothing.
			switch(buttonName){
			
			case "Sharebtn":
				IntegerMoreGames.Share();
				selectedBikeData.mee.shareUnlockFun();
				break;
			
			case "leftarrow_ts":
				SelectCar.obj.leftmovefun();
				break;
			
			case "rightarrow_ts":
				SelectCar.obj.rightmovefun();
				break;

			case "leftarrow":
				world1.obj.leftMove();
				break;
			
			case "rightarrow":
				world1.obj.rightMove();
				break;
			
			case "retrybtn":
				newTryagainPage.obj.retryfun();
				break;
	
			
			case "nextlevelbtn":
			
			JControlledCar.started = false;
			
			// Time.timeScale is static and survives scene loads, so it is reset to 1 before
			// leaving.
			Time.timeScale = 1f;
				
			Application.LoadLevel("SteerSelection");
			
			break;
			
			case "taptocontinue":
				Application.LoadLevel("SteerSelection");
				break;
				
			case "moregamesbtn":
					PromiseAdsManager.Instance.ShowMoreGamesNew();
				break;

			case "steeringnext":
				
				Application.LoadLevel("TruckSelection");
				break;
				
			case "steerhomebtn":
				
				Application.LoadLevel("Menu");
				break;
			case "steeringbtn":
				Steersetting.mee.ChangeTheDamnSprite();
				
				break;
				
			case "campos":
				MonoBehaviour.print("camposcamposcampos");
				break;
				
			case "playbtn":
				MonoBehaviour.print("playbtn");
				
				
				Application.LoadLevel("SteerSelection");
				
				break;
			case "settingsbtn":
				MonoBehaviour.print("settingsbtn");
	
				Application.LoadLevel("settingsnew");
				
				break;
				
			case "storebtn":
				MonoBehaviour.print("store");
				
				Application.LoadLevel("Store");
				
				break;
				
			case "homebtn":
				JControlledCar.level_fail = false;
				MonoBehaviour.print("you clicked on homebtn");
				Application.LoadLevel("menu");
				break;
				
			case "backboardbig1":
				MonoBehaviour.print("you clicked on homebtn");
				Application.LoadLevel("LEVEL1");
				break;
			
			case "backsettings":
			
				Application.LoadLevel("SteerSelection");
				break;
			
			case "backstore":
			
			Application.LoadLevel("TruckSelection");
				break;
			
			case "noadsbtn":
				// Indexes 0, 1 and 2 of allSkus belong to the three purchase buttons, so the list
				// must hold at least three entries.
				GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[0]);
			
				break;
			case "unlockall":
				GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[1]);
				break;
			
			case "unlockall2":
				GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[2]);
				break;
			
			}
		}
}
