/*
 * Builds and drives a level-select screen on Unity's legacy GUITexture system. Start looks up each
 * on-screen element by object name, sizes its pixel inset from the current screen width, queues a
 * timed chain of iTween fades, scales and slides, and then swaps in the unlocked artwork for
 * levels the player has reached. Update turns each left-button press into a hit test in
 * MovementControl. That test either changes scene, starting a level through the Loading scene, or
 * pages the level buttons between two views with rightMove and leftMove. Progress comes only from
 * the integer PlayerPrefs key gameEnum.LevelsUnlocked, which is read again at every check.
 */
using UnityEngine;

public class world1 : MonoBehaviour {
	
	
	
	/// <summary>
	/// Every one of these is filled in Start by GameObject.Find plus .guiTexture. Find returns only
	/// active objects, so each named object must be active when the scene starts, or the lookup
	/// yields null and the line that uses it throws.
	/// </summary>
	private GUITexture background,brsh,lboard,google,achiev,home,lvlcomtext,lvlcombox,next,title,mgames,fb,lvltext,level1,level2,level3,level4,level5,level6,level7,level8,level9,level10,level11,level12,lock2,lock3,lock4,lock5,lock6,lock7,lock8,lock9,lock10,lock11,lock12,rightarrow,leftarrow,levelsBoard;
  /// <summary>
  /// Scratch results of buttoncalculations, shared by its four helpers and overwritten on each
  /// call, so they hold valid values only right after the call that set them.
  /// </summary>
  private float xval,xdashval,ydashval,zval;
	
	/// <summary>
	/// Target positions in the 0 to 1 screen fractions a GUITexture transform uses. The MoveTo
	/// calls in Start pass only the y of most of these, leaving x where the scene placed it, while
	/// _mgamespos supplies both x and y.
	/// </summary>
	Vector3 _lvlcomtxtpos  = new Vector3(0.29f,0.85f,1);
	
	Vector3 _mgamespos  = new Vector3(0.02f,0.017f,1);
	
	Vector3 _level1pos  = new Vector3(0.08f,0.564f,1);
	Vector3 _level2pos  = new Vector3(0.5f,0.58f,1);
	Vector3 _level3pos  = new Vector3(0.29f,0.34f,1);
	Vector3 _level4pos;
	Vector3 _level5pos ;
	
	
	 Vector3 _titlePos = new Vector3(0.12f,0.79f,1);
	
	
	 Vector3 _lvltxtpos = new Vector3(0.06f,0.6f,1);
	
	Vector3 _lvlconboxpos = new Vector3(0.01f,0.079f,1);
	Vector3 _homepos = new Vector3(0.3f,0.08f,1);
	Vector3 _nextpos = new Vector3(0.44f,0.075f,1);
	Vector3 _fbpos = new Vector3(0.15f,0.06f,1);
	Vector3 _lboardpos = new Vector3(0.01f,0.0f,1);
	Vector3 _googlepos = new Vector3(0.632f,0.09f,1);
	Vector3 _achpos = new Vector3(0.1f,0.0f,1);
	
	Vector3 _brshpos = new Vector3(0.2f,0.2f,1);
	
	/// <summary>
	/// _lock2pos to _lock5pos feed the short slides in Start; locks 6 to 12 get no slide and stay
	/// where the scene put them.
	/// </summary>
	Vector3 _lock2pos = new Vector3(-0.16f,0.5f,1);
	Vector3 _lock3pos = new Vector3(0.23f,0.3f,1);
	Vector3 _lock4pos = new Vector3(0.23f,0.45f,1);
	Vector3 _lock5pos = new Vector3(0.23f,0.45f,1);

	
	
	int nextlevel;
	// Onbtnclick's leftarrow and rightarrow page through this.
	public static world1 obj;
	/// <summary>
	/// Order matters here: every element is sized before the tweens are queued, and checkLocks runs
	/// last, after all lock fields are assigned.
	/// </summary>
	void Start () {
		
		// Static handle for other scripts; it stays null until this Start runs and points to the
		// latest instance if more than one exists.
		obj = this;
		_level4pos  = new Vector3(0.09f,0.1f,1);
		 _level5pos  = new Vector3(0.504f,0.09f,1);
		
		levelsBoard = GameObject.Find("board").guiTexture;//background level
		// buttoncalculations reads the inset the board was authored with, so it must run before
		// the next line overwrites that inset; running it again later would scale an already
		// scaled inset.
		buttoncalculations(levelsBoard.pixelInset.width,levelsBoard.pixelInset.height,1280,480);
		 // The net effect keeps the authored aspect ratio and scales by Screen.width/1280: a 200
		 // by 100 inset on a 640 pixel wide screen becomes 100 by 50.
		 levelsBoard.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		
		 lvlcomtext = GameObject.Find("lvltext").guiTexture;
		buttoncalculations(lvlcomtext.pixelInset.width,lvlcomtext.pixelInset.height,1280,480);
		lvlcomtext.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		
		mgames = GameObject.Find("mgames").guiTexture;
		buttoncalculations(mgames.pixelInset.width,mgames.pixelInset.height,1280,480);
		mgames.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		
		level1 = GameObject.Find("level1").guiTexture;
		buttoncalculations(level1.pixelInset.width,level1.pixelInset.height,1280,480);
		level1.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		
		level2 = GameObject.Find("level2").guiTexture;
		buttoncalculations(level2.pixelInset.width,level2.pixelInset.height,1280,480);
		level2.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		
		level3 = GameObject.Find("level3").guiTexture;
		buttoncalculations(level3.pixelInset.width,level3.pixelInset.height,1280,480);
		level3.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		level4 = GameObject.Find("level4").guiTexture;
		buttoncalculations(level4.pixelInset.width,level4.pixelInset.height,1280,480);
		level4.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		
		level5 = GameObject.Find("level5").guiTexture;
		buttoncalculations(level5.pixelInset.width,level5.pixelInset.height,1280,480);
		level5.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		
		level6 = GameObject.Find("level6").guiTexture;
		buttoncalculations(level6.pixelInset.width,level6.pixelInset.height,1280,480);
		level6.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		level7 = GameObject.Find("level7").guiTexture;
		buttoncalculations(level7.pixelInset.width,level7.pixelInset.height,1280,480);
		level7.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		level8 = GameObject.Find("level8").guiTexture;
		buttoncalculations(level8.pixelInset.width,level8.pixelInset.height,1280,480);
		level8.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		level9 = GameObject.Find("level9").guiTexture;
		buttoncalculations(level9.pixelInset.width,level9.pixelInset.height,1280,480);
		level9.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		level10 = GameObject.Find("level10").guiTexture;
		buttoncalculations(level10.pixelInset.width,level10.pixelInset.height,1280,480);
		level10.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		level11 = GameObject.Find("level11").guiTexture;
		buttoncalculations(level11.pixelInset.width,level11.pixelInset.height,1280,480);
		level11.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		level12 = GameObject.Find("level12").guiTexture;
		buttoncalculations(level12.pixelInset.width,level12.pixelInset.height,1280,480);
		level12.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		// From here on, sizes are plain fractions of the screen rather than scaled from the
		// authored inset. Each inset starts at 0,0, so placement comes from the transform
		// position.
		background = GameObject.Find("BG").guiTexture;
		background.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		
		brsh = GameObject.Find("completetext").guiTexture;
		brsh.pixelInset = new Rect(0,0,Screen.width/1.75f,Screen.height/2);
		
		
		title = GameObject.Find("title").guiTexture;
		title.pixelInset = new Rect(0,0,Screen.width/1.5f,Screen.width/10);
		
		
		home = GameObject.Find("home").guiTexture;
		home.pixelInset = new Rect(0,0,Screen.width/12,Screen.width/12);
		
		fb = GameObject.Find("facebook").guiTexture;
		fb.pixelInset = new Rect(0,0,Screen.width/5,Screen.height/8);
		
		lvlcombox = GameObject.Find("innerbox").guiTexture;
		lvlcombox.pixelInset = new Rect(0,0,Screen.width/1.35f,Screen.height/1.1f);
		
		
		lvltext = GameObject.Find("leveltext").guiTexture;
		lvltext.pixelInset = new Rect(0,0,Screen.width/2.9f,Screen.height/5.5f);
		
		
		lboard = GameObject.Find("lBorad").guiTexture;
		lboard.pixelInset = new Rect(0,0,Screen.width/13,Screen.height/7.5f);
		
		google = GameObject.Find("google").guiTexture;
		google.pixelInset = new Rect(0,0,Screen.width/5,Screen.height/12);
		
		achiev = GameObject.Find("Achievements").guiTexture;
		achiev.pixelInset = new Rect(0,0,Screen.width/13,Screen.height/7.5f);
		
		
		
		lock2 = GameObject.Find("lock2").guiTexture;
		// Locks are sized from Screen.width on both axes, so they keep a 5:4 shape whatever the
		// screen height.
		lock2.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		
		lock3 = GameObject.Find("lock3").guiTexture;
		lock3.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		
		lock4 = GameObject.Find("lock4").guiTexture;
		lock4.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		
		lock5 = GameObject.Find("lock5").guiTexture;
		lock5.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		
		
		lock6 = GameObject.Find("lock6").guiTexture;
		lock6.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		
		lock7 = GameObject.Find("lock7").guiTexture;
		lock7.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		
		lock8 = GameObject.Find("lock8").guiTexture;
		lock8.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		
		lock9 = GameObject.Find("lock9").guiTexture;
		lock9.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		
		lock10 = GameObject.Find("lock10").guiTexture;
		lock10.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		
		lock11 = GameObject.Find("lock11").guiTexture;
		lock11.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		
		lock12 = GameObject.Find("lock12").guiTexture;
		lock12.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		
		
		
		leftarrow = GameObject.Find("Leftarrow").guiTexture;
		leftarrow.pixelInset= new Rect(0,0,Screen.width/22,Screen.width/22);
		
		rightarrow = GameObject.Find("Rightarrow").guiTexture;
		rightarrow.pixelInset= new Rect(0,0,Screen.width/22,Screen.width/22);
		
		
		
		
		
		
		
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=4 && lock4.gameObject.activeInHierarchy)
		{
			_level4pos  = new Vector3(0.084f,0.1f,1);
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=5 && lock5.gameObject.activeInHierarchy)
		{
			 _level5pos  = new Vector3(0.504f,0.09f,1);
		}
		
		
		// The tweens below form one timeline measured from scene start by their delay values:
		// background at 0, title from 0 to 1 second, board at 0.1, the panel pieces at 1, the
		// more-games button at 1.7, and level buttons from 2.1 on.
		iTween.FadeTo(levelsBoard.gameObject,iTween.Hash("alpha",1,"time",.5,"delay",.1,"easetype","easeOutQuint"));
		// Scaling a GUITexture transform to 0 removes the screen-proportional part of its size,
		// leaving only the pixel inset computed above.
		iTween.ScaleTo(levelsBoard.gameObject,iTween.Hash("x",0,"y",0,"time",.4,"delay",.1,"easetype","easeincubic"));
		
		iTween.FadeTo(lvlcomtext.gameObject,iTween.Hash("alpha",1,"time",.3,"delay",1,"easetype","easeOutQuint"));
		iTween.ScaleTo(lvlcomtext.gameObject,iTween.Hash("x",0,"y",0,"time",.3,"delay",1,"easetype","easeOutQuint"));
		
		
		iTween.MoveTo(mgames.gameObject,iTween.Hash("x",_mgamespos.x,"y",_mgamespos.y,"time",.4,"delay",1.7,"easetype","easeOutQuint"));
		
		
		
		// Each level button fades in 0.1 seconds after the one before. From level 10 onward the
		// delay stays at 3, so levels 10 to 12 appear together.
		iTween.FadeTo(level1.gameObject,iTween.Hash("alpha",1,"time",.3,"delay",2.1,"easetype","easeOutQuint"));
		iTween.FadeTo(level2.gameObject,iTween.Hash("alpha",1,"time",.3,"delay",2.2,"easetype","easeOutQuint"));
		iTween.FadeTo(level3.gameObject,iTween.Hash("alpha",1,"time",.3,"delay",2.3,"easetype","easeOutQuint"));
		iTween.FadeTo(level4.gameObject,iTween.Hash("alpha",1,"time",.3,"delay",2.4,"easetype","easeOutQuint"));
		iTween.FadeTo(level5.gameObject,iTween.Hash("alpha",1,"time",.3,"delay",2.5,"easetype","easeOutQuint"));
		iTween.FadeTo(level6.gameObject,iTween.Hash("alpha",1,"time",.3,"delay",2.6,"easetype","easeOutQuint"));
		iTween.FadeTo(level7.gameObject,iTween.Hash("alpha",1,"time",.3,"delay",2.7,"easetype","easeOutQuint"));
		iTween.FadeTo(level8.gameObject,iTween.Hash("alpha",1,"time",.3,"delay",2.8,"easetype","easeOutQuint"));
		iTween.FadeTo(level9.gameObject,iTween.Hash("alpha",1,"time",.3,"delay",2.9,"easetype","easeOutQuint"));
		iTween.FadeTo(level10.gameObject,iTween.Hash("alpha",1,"time",.3,"delay",3,"easetype","easeOutQuint"));
		iTween.FadeTo(level11.gameObject,iTween.Hash("alpha",1,"time",.3,"delay",3,"easetype","easeOutQuint"));
		iTween.FadeTo(level12.gameObject,iTween.Hash("alpha",1,"time",.3,"delay",3,"easetype","easeOutQuint"));
		
		
		
		
		
		iTween.FadeTo(background.gameObject,iTween.Hash("alpha",1,"time",.5,"delay",0,"easetype","easeincubic"));
		iTween.FadeTo(title.gameObject,iTween.Hash("alpha",1,"time",1,"delay",.2,"easetype","easeincubic"));
		
		// The title keeps a scale of 0.1, so its drawn size is its inset plus a tenth of the
		// screen on each axis.
		iTween.ScaleTo(title.gameObject,iTween.Hash("x",.1,"y",.1,"time",1,"delay",0,"easetype","easeOutElastic"));
		iTween.MoveTo(title.gameObject,iTween.Hash("y",_titlePos.y,"time",1,"delay",0,"easetype","easeOutElastic"));
		
		iTween.MoveTo(lvlcombox.gameObject,iTween.Hash("y",_lvlconboxpos.y,"time",.5,"delay",1,"easetype","easeOutQuint"));
	
		iTween.MoveTo(home.gameObject,iTween.Hash("y",_homepos.y,"time",.5,"delay",1,"easetype","easeOutQuint"));
		

		iTween.MoveTo(fb.gameObject,iTween.Hash("y",_fbpos.y,"time",.5,"delay",1,"easetype","easeOutQuint"));
		
	
		
		iTween.MoveTo(lvltext.gameObject,iTween.Hash("y",_lvltxtpos.y,"time",.5,"delay",1,"easetype","easeOutQuint"));
		
		
		iTween.MoveTo(lboard.gameObject,iTween.Hash("y",_lboardpos.y,"time",.5,"delay",1,"easetype","easeOutQuint"));
		
		
		iTween.MoveTo(google.gameObject,iTween.Hash("y",_googlepos.y,"time",.5,"delay",1,"easetype","easeOutQuint"));
		
		
		iTween.MoveTo(achiev.gameObject,iTween.Hash("y",_achpos.y,"time",.5,"delay",1,"easetype","easeOutQuint"));
		
		iTween.MoveTo(brsh.gameObject,iTween.Hash("y",_brshpos.y,"time",.5,"delay",1,"easetype","easeOutQuint"));
		
		
		
		// Only locks 2 to 5 slide; the 0.05 second time makes each move almost instant once the 1
		// second delay passes.
		iTween.MoveTo(lock2.gameObject,iTween.Hash("y",_lock2pos.y,"time",.05f,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(lock3.gameObject,iTween.Hash("y",_lock3pos.y,"time",.05f,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(lock4.gameObject,iTween.Hash("y",_lock4pos.y,"time",.05f,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(lock5.gameObject,iTween.Hash("y",_lock5pos.y,"time",.05f,"delay",1,"easetype","easeOutQuint"));
		
		
		
		// Runs last so that every lock field is already assigned. This is its only call, so later
		// paging with rightMove or leftMove never repaints the textures.
		checkLocks();
		
		
		
	}
	/// <summary>
	/// Polls the left button each frame and passes the press position in screen pixels from the
	/// bottom-left corner, the same space GetScreenRect uses.
	/// </summary>
	void Update () {
	
		if (Input.GetMouseButtonDown(0)) {
			MovementControl(Input.mousePosition);
		}
	
	}
	
	 /// <summary>
	 /// Aspect ratio of the authored inset, width over height; a zero height gives an infinite or
	 /// NaN float rather than an exception.
	 /// </summary>
	 void xfun(float buttonwidth, float buttonheight) {

		xval=buttonwidth/buttonheight; 
 
	}

	/// <summary>
	/// Maps the width from a pageres-wide reference onto minscreen: with 1280 and 480, a 200 pixel
	/// width gives 75.
	/// </summary>
	void xdashfun(float buttonwidth, float pageres, float minscreen) {

		 xdashval=(buttonwidth*minscreen)/pageres;	

	}	
	 /// <summary>
	 /// Reference size divided by the mapped width. Minscreen cancels out, leaving pageres /
	 /// buttonwidth, so a 200 pixel width gives 6.4.
	 /// </summary>
	 void ydashfun(float minscreen, float xdashval) {
		 ydashval=minscreen/xdashval;
	 }
	 /// <summary>
	 /// Reduces to pageres / buttonheight: with width 200 and height 100, xval 2 times ydashval 6.4
	 /// gives 12.8.
	 /// </summary>
	 void zfun() {

		 zval=xval*ydashval;

	 }

	/// <summary>
	/// Callers divide Screen.width by ydashval and zval, which yields buttonwidth * Screen.width /
	/// pageres and buttonheight * Screen.width / pageres, so minscreen has no effect on the result.
	/// The helpers must run in this order because each reads fields the one before it wrote.
	/// </summary>
	void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen ){
		 
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}

	 
 /// <summary>
 /// The checks are separate ifs, not an else chain, so overlapping rects can fire more than one
 /// action in one press. Later writes to Loading.levelName and JControlledCar.currentlevel then
 /// overwrite earlier ones.
 /// </summary>
 void MovementControl(Vector2 position) {
	
     
     if (home.GetScreenRect().Contains(position)) {
       // Goes straight to the Menu scene, skipping the Loading scene that levels use.
       Application.LoadLevel("Menu");
     }
	
    // Level 1 has no unlock check, so it can always be opened. Levels 1 to 5 answer only while
    // their page shows.
    if (level1.GetScreenRect().Contains(position) && level1.gameObject.activeInHierarchy) {
			loadGame("level1");
			// currentlevel is set after loadGame; the scene switch does not stop this method, so
			// the assignment still runs.
			JControlledCar.currentlevel = 1;
	}
	
	
	// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install every level from 2 up
	// stays closed. With a stored 3, levels 2 and 3 open and level 4 does not.
	if (level2.GetScreenRect().Contains(position)&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=2 && level2.gameObject.activeInHierarchy) {
       loadGame("level2");
	   JControlledCar.currentlevel = 2;
	}
	
	 if (level3.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=3 && level3.gameObject.activeInHierarchy) {
        loadGame("level3");
		JControlledCar.currentlevel =3;
     }
	
	 if (level4.GetScreenRect().Contains(position)&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=4 && level4.gameObject.activeInHierarchy) {
        loadGame("level4");
		JControlledCar.currentlevel = 4;
	}
	
	 if (level5.GetScreenRect().Contains(position)&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=5 && level5.gameObject.activeInHierarchy) {
        loadGame("level5");
		JControlledCar.currentlevel = 5;
	}
	
	 // Levels 6 to 12 have no activeInHierarchy test, so a press inside their rect opens them
	 // whichever page is showing.
	 if (level6.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=6) {
        loadGame("level6");
		JControlledCar.currentlevel = 6;
     }
	
	 if (level7.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=7) {
        loadGame("level7");
		JControlledCar.currentlevel =7;
     }
	
	 if (level8.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=8) {
        loadGame("level8");
		JControlledCar.currentlevel = 8;
	}
	
	 if (level9.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=9) {
        loadGame("level9");
		JControlledCar.currentlevel = 9;
     }
	
	 if (level10.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=10) {
        loadGame("level10");
		JControlledCar.currentlevel= 10;
     }
	
	 if (level11.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=11) {
        loadGame("level11");
		JControlledCar.currentlevel = 11;
	}
	
	 if (level12.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=12) {
        loadGame("level12");
		JControlledCar.currentlevel = 12;
     }
	 // The more-games button reaches TruckSelection through the same Loading hand-off as the
	 // levels.
	 if (mgames.GetScreenRect().Contains(position))  {
        loadGame("TruckSelection");
	 }
	 // The arrows are tested after all level buttons, so a paging press is checked against the
	 // page that was showing when it landed, not the new one.
	 if (rightarrow.GetScreenRect().Contains(position))  {
		rightMove();
	 }
	 if (leftarrow.GetScreenRect().Contains(position))  {
		leftMove();
	 }
	
		
	}
	/// <summary>
	/// Shows the second page: levels 4 and 5 with their locks and the left arrow, while levels 1 to
	/// 3, locks 2 and 3 and the right arrow are hidden. Levels and locks 6 to 12 are left as they
	/// are.
	/// </summary>
	public void rightMove() {
        
		 level1.gameObject.SetActive(false);
		 level2.gameObject.SetActive(false);
		 level3.gameObject.SetActive(false);
		 level4.gameObject.SetActive(true);
		 level5.gameObject.SetActive(true);
		leftarrow.gameObject.SetActive(true);
		rightarrow.gameObject.SetActive(false);
		lock2.gameObject.SetActive(false);
		lock3.gameObject.SetActive(false);
		lock4.gameObject.SetActive(true);
		lock5.gameObject.SetActive(true);
		
		
	}
	/// <summary>
	/// Mirror of rightMove, restoring the first page. Each method sets the full visible state of
	/// the same eleven objects rather than toggling them, so the two must be changed together.
	/// </summary>
	public void leftMove() {
        
		 level1.gameObject.SetActive(true);
		 level2.gameObject.SetActive(true);
		 level3.gameObject.SetActive(true);
		 level4.gameObject.SetActive(false);
		 level5.gameObject.SetActive(false);
		 lock2.gameObject.SetActive(true);
		 lock3.gameObject.SetActive(true);
		 lock4.gameObject.SetActive(false);
		 lock5.gameObject.SetActive(false);
		leftarrow.gameObject.SetActive(false);
		rightarrow.gameObject.SetActive(true);
		
		
	}
	 /// <summary>
	 /// Passes the target scene name through the static Loading.levelName, then opens the Loading
	 /// scene instead of the target. Static fields survive the scene switch, which is how the value
	 /// reaches that scene.
	 /// </summary>
	 void loadGame(string levelName) {
	
	  Loading.levelName = levelName;
	  Application.LoadLevel("Loading");    
      
    }
	/// <summary>
	/// For each level n from 2 to 12, swaps in the levelUnlocked2 texture when the stored count is
	/// at least n; with a count of 4, levels 2 to 4 change. The lock images themselves are not
	/// hidden here.
	/// </summary>
	void checkLocks()
	{
		// Its only caller is Start, right after each lock was found with GameObject.Find, which
		// returns only active objects. The activeInHierarchy tests therefore pass there, and the
		// result depends on the count alone.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=2 && lock2.gameObject.activeInHierarchy)
		{
			level2.texture = Resources.Load("levelUnlocked2") as Texture2D;
		}if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=3 && lock3.gameObject.activeInHierarchy)
		{
			level3.texture = Resources.Load("levelUnlocked2") as Texture2D;
		}if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=4 && lock4.gameObject.activeInHierarchy)
		{
			level4.texture = Resources.Load("levelUnlocked2") as Texture2D;		
		}if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=5 && lock5.gameObject.activeInHierarchy)
		{
			level5.texture = Resources.Load("levelUnlocked2") as Texture2D;	
		}if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=6 && lock6.gameObject.activeInHierarchy)
		{
			level6.texture = Resources.Load("levelUnlocked2") as Texture2D;	
		}if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=7 && lock7.gameObject.activeInHierarchy)
		{
			level7.texture = Resources.Load("levelUnlocked2") as Texture2D;	
		}if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=8 && lock8.gameObject.activeInHierarchy)
		{
			level8.texture = Resources.Load("levelUnlocked2") as Texture2D;		
		}if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=9 && lock9.gameObject.activeInHierarchy)
		{
			level9.texture = Resources.Load("levelUnlocked2") as Texture2D;		
		}if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=10 && lock10.gameObject.activeInHierarchy)
		{
			level10.texture = Resources.Load("levelUnlocked2") as Texture2D;	
		}if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=11 && lock11.gameObject.activeInHierarchy)
		{
			level11.texture = Resources.Load("levelUnlocked2") as Texture2D;	
			print("............tester kept1................");
		}if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=12 && lock12.gameObject.activeInHierarchy)
		{
			// Level 12 ends the chain, so counts above 12 change nothing further.
			level12.texture = Resources.Load("levelUnlocked2") as Texture2D;	
			print("............tester kept2................");
		}
			 
	}

}
