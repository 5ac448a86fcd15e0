/*
 * Runs a boss skill that shakes the screen, rebuilds the tile board into a solvable arrangement
 * and drops falling rocks over it. playSkill marks the skill as playing, starts a sound sequence
 * and launches animationControll. animationControll simulates removing random pairs of open tiles
 * until a trial clears the whole board, then reassigns tile faces along the recorded pairs and
 * redraws the board. It then drops 70 rock effects while tile buttons are disabled, re-enables
 * touch and resumes the timer. The background shake alternates left and right moves per panel
 * through iTween callbacks until isStoneComplete is set, then resets every panel to its origin.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EarthQuakeSkill : AbstractBossSkill
{
	private bool isFirst = true;
	
	private AbstractStageDataController dataController;
	private AbstractMahjongListController currentMahjongData;
	private List<GameObject> mahjongObjects;
	private List<AdvanceMahjongClass> inGameMahjongList_;
	private List<GameObject> inGameMahjongGameObjectList_;
	/// <summary>
	/// Tiles fed to the draw controller: first the stage's current tiles for each trial, then the
	/// reassigned clones built by makeHurricaneShotMahjongCarrierWorks.
	/// </summary>
	private List<AdvanceMahjongClass> mahjongCarrier;
	/// <summary>
	/// Tile attributes reordered so entries 0–1, 2–3 and so on share an Index; null when there are
	/// fewer than two tiles.
	/// </summary>
	private List<ShuffleDataClass> hurricaneShotShuffleData;
	/// <summary>
	/// Board positions of each simulated pair, in removal order; the shuffle data is poured into
	/// these slots pair by pair.
	/// </summary>
	private List<List<AdvanceMahjongDataClass>> pairMajongData;
	/// <summary>
	/// One grid per layer; each tile fills a 2x2 block of cells with its Index, and removing a tile
	/// writes 0 into that block.
	/// </summary>
	private List<int[,]> layoutGrid_;
	
	/// <summary>
	/// Set true once a trial removes every tile, which ends hurricaneShotMakeLoop.
	/// </summary>
	private bool isLoop;
	private List<GameObject> stonePrefs = new List<GameObject>();
	
	/// <summary>
	/// Maps each start-position index to whether it was the last one picked; after
	/// makeStonePosition at most one entry is true.
	/// </summary>
	private Dictionary<int,bool> posIndexDic_;
	private	List<BSPoint> stoneStartPosition_;
	/// <summary>
	/// Set by controllStoneDrop after the last rock; the shake callbacks read it to decide whether
	/// to stop.
	/// </summary>
	private bool isStoneComplete = false;
	/// <summary>
	/// Seventy precomputed rock positions, used in order by controllStoneDrop.
	/// </summary>
	private List<BSPoint> dropStonePositionData_;
	
	private string backgroundStr_;
	private string backgroundBtStr_;
	private string layerAStr_;
	private string layerBStr_;
	
	private UIPanel background_;
	private UIPanel backgroundBt_;
	private UIPanel layerA_;
	private UIPanel layerB_;
	
	/// <summary>
	/// Panels shaken together; completeBackgroundAnimation snaps all of them back to the local
	/// origin.
	/// </summary>
	private List<GameObject> moveAnimationGameObjectList_;
	

	public override event RequestDataControllerEventHandler RequestDataControllerEvent;
	
	/// <summary>
	/// Finds the previously picked index from the flags, picks a different random one, then leaves
	/// only the new pick flagged.
	/// </summary>
	public BSPoint makeStonePosition () {
		
        int beforeIdx = -1;
        
        for(int i = 0; i < stoneStartPosition_.Count; ++i) {
        	bool isUse = posIndexDic_[i];
        	if (isUse) {
        		beforeIdx = i;
        	}
        }
        
        int idx = -1;
        
        // No earlier pick, so any of the positions may be chosen.
        if (beforeIdx == -1) {
        	idx = Random.Range(0,stoneStartPosition_.Count);	
        } else {
        	idx = beforeIdx;
        	// Re-roll until the pick differs from the last one, so two consecutive rocks never
        	// share a column; integer Random.Range excludes its max, so idx runs from 0 to
        	// Count−1.
        	while (idx == beforeIdx) {
        		idx = Random.Range(0,stoneStartPosition_.Count);
        	}
        }
        
        
        BSPoint returnPoint = stoneStartPosition_[idx];
        
        // Clear every flag, then mark only the new pick, so the next call sees a single true
        // entry.
        for(int i = 0; i < stoneStartPosition_.Count; ++i) {
        	posIndexDic_[i] = false;
        }
        posIndexDic_[idx] = true;
        
        return returnPoint;
        
    }
	
	public void initStoneData () {
    	// Ten x positions, all on the row y = 650.
    	stoneStartPosition_ = new List<BSPoint>() { new BSPoint(80,650), new BSPoint(190,650), new BSPoint(305,650), new BSPoint(417,650), new BSPoint(521,650), new BSPoint(627,650), new BSPoint(744,650), new BSPoint(848,650), new BSPoint(950,650), new BSPoint(1025,650)};
    	
    	posIndexDic_ = new Dictionary<int, bool> ();
    	for (int i = 0; i < stoneStartPosition_.Count; ++i) {
			posIndexDic_.Add(i,false);
		}
    	
    	dropStonePositionData_ = new List<BSPoint> ();
    	
    	// Each call depends on the previous one; for example, after index 3 the next pick is any
    	// of 0–9 except 3.
    	for (int t = 0; t < 70; ++t) {
    		dropStonePositionData_.Add (makeStonePosition());	
    	}
    	
    }
	
	
	
	/// <summary>
	/// Waits briefly, then places three rock animations at pos on the mahjong layer and records
	/// them for later removal.
	/// </summary>
	public IEnumerator stoneDropAnimation (BSPoint pos) {
		
		yield return new WaitForSeconds(0.03f);
		
		string indexStr = "B-MahjongLayer_1";
		UIPanel inLayer = GameObject.Find(indexStr).GetComponent<UIPanel>();
		
		// Integer Random.Range excludes 4, so rnd is 1, 2 or 3 and the default branch only repeats
		// case 1.
		int rnd = Random.Range(1,4);
		
		int rndBase = -1;
		int small = -1;
		int dark = -1;
		
		// Each case picks a base number and the two that follow it as bundle suffixes; for
		// example, rnd 2 gives 4, 5 and 6.
		switch(rnd) {
			case 1:
				rndBase = 1;
				small = 2;
				dark = 3;
				break;
			case 2:
				rndBase = 4;
				small = 5;
				dark = 6;
				break;
			case 3:
				rndBase = 7;
				small = 8;
				dark = 9;
				break;
			default:
				rndBase = 1;
				small = 2;
				dark = 3;
				break;
		}
		
		AssetBundle assetbundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_E_Rock_"+rndBase);
		GameObject prefab = (GameObject)GameObject.Instantiate(assetbundle.mainAsset);
		
		AssetBundle assetbundleSmall = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_E_Rock_"+small);
		GameObject prefabSmall = (GameObject)GameObject.Instantiate(assetbundleSmall.mainAsset);
		
		AssetBundle assetbundleDark = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_E_Rock_"+small);
		GameObject prefabDark = (GameObject)GameObject.Instantiate(assetbundleDark.mainAsset);
		
		SkeletonAnimation stone = prefab.GetComponent<SkeletonAnimation>();
		SkeletonAnimation stoneSmall = prefabSmall.GetComponent<SkeletonAnimation>();
		SkeletonAnimation stoneDark = prefabDark.GetComponent<SkeletonAnimation>();
		
		// The two extra rocks play slower than the main one and the small one is mirrored, so the
		// copies at one spot do not move in step.
		stoneSmall.timeScale = 0.8f;
		stoneSmall.skeleton.FlipX = true;
		
		stoneDark.timeScale = 0.6f;
		stoneDark.skeleton.FlipX = false;
		
		prefab.transform.parent = inLayer.transform;
		
		// All three rocks take the main prefab's z, so they sit at one depth in the layer.
		prefab.transform.localPosition = new Vector3(pos.x,pos.y,prefab.transform.localPosition.z);
		prefab.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		
		
		stoneSmall.transform.parent = inLayer.transform;
		
		stoneSmall.transform.localPosition = new Vector3(pos.x,pos.y,prefab.transform.localPosition.z);
		stoneSmall.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		
		stoneDark.transform.parent = inLayer.transform;
		
		stoneDark.transform.localPosition= new Vector3(pos.x,pos.y,prefab.transform.localPosition.z);
		stoneDark.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		
		// Kept so controllStoneDrop can destroy every rock once the drop ends.
		stonePrefs.Add (prefab);
		stonePrefs.Add (prefabSmall);
		stonePrefs.Add (prefabDark);
		
		yield return null;
		
	}
	
	public IEnumerator controllStoneDrop () {
		
		// Disables the buttons of every tile tagged MahjongPrefabsTag so tiles cannot be touched
		// while rocks fall; animationControll calls mahjongEnableToTouch after this coroutine
		// ends.
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("MahjongPrefabsTag")) {
			tk2dButton messageClass = go.GetComponent<tk2dButton>();
			messageClass.enabled = false;
		}
		
		// Each drop is awaited, so the 70 drops run one after another and take at least 70 × 0.03
		// = 2.1 seconds.
		foreach (BSPoint pos in dropStonePositionData_) {
			yield return StartCoroutine(stoneDropAnimation(pos));	
		}
		
		// Set before the one-second wait, so the shake chains stop on their next callback while
		// the last rocks are still visible.
		isStoneComplete = true;
		
		yield return new WaitForSeconds(1.0f);
		for (int i = 0; i < stonePrefs.Count; ++i) {
			GameObject go = stonePrefs[i];
			Destroy(go);
		}
		yield return null;
	}
	
	/// <summary>
	/// Collects 4 named panels plus the 11 layers A0-MahjongLayer_0 through A10-MahjongLayer_10, 15
	/// objects in all; GameObject.Find only returns active objects, so every panel must be active
	/// when this runs.
	/// </summary>
	public void initBackgroundAnimation () {
		
		backgroundStr_ = "A-Backgroud";
		backgroundBtStr_ = "A-Backgroud-Button";
		layerAStr_ = "B-MahjongLayer_0";
		layerBStr_ = "B-MahjongLayer_1";
		
		background_ = GameObject.Find(backgroundStr_).GetComponent<UIPanel>();
		backgroundBt_ = GameObject.Find(backgroundBtStr_).GetComponent<UIPanel>();
		layerA_ = GameObject.Find(layerAStr_).GetComponent<UIPanel>();
		layerB_ = GameObject.Find(layerBStr_).GetComponent<UIPanel>();
		
		moveAnimationGameObjectList_ = new List<GameObject>();
		
		moveAnimationGameObjectList_.Add(background_.gameObject);
		moveAnimationGameObjectList_.Add(backgroundBt_.gameObject);
		moveAnimationGameObjectList_.Add(layerA_.gameObject);
		moveAnimationGameObjectList_.Add(layerB_.gameObject);
		
		for (int i = 0; i < 11; ++i) {
			string layerStr = "A"+i+"-MahjongLayer_"+i;
			UIPanel layer = GameObject.Find(layerStr).GetComponent<UIPanel>();
			moveAnimationGameObjectList_.Add(layer.gameObject);
		}
		
	}
	
	/// <summary>
	/// Tweens go's local x to a random 20–30 over 0.05 seconds, then hands control to
	/// moveToRightOnComplete.
	/// </summary>
	public IEnumerator backgroundMoveToRight (GameObject go) {
		
		int width = Random.Range (20,31);
		
		Hashtable moveToHash = new Hashtable();
		moveToHash.Add("islocal",true);
		moveToHash.Add("x",width);
		moveToHash.Add("time",0.05f);
		
		moveToHash.Add("easetype", iTween.EaseType.linear);
		moveToHash.Add("oncomplete", "moveToRightOnComplete");
		// The callback goes to this component's GameObject with go as its argument, so each panel
		// runs its own chain.
		moveToHash.Add("oncompletetarget",this.gameObject);
		moveToHash.Add("oncompleteparams",go);
		
		iTween.MoveTo(go, moveToHash);
		
		yield return null;
		
	}
	
	/// <summary>
	/// Together with moveToLeftOnComplete this forms a ping-pong that keeps alternating direction
	/// until isStoneComplete is true.
	/// </summary>
	public void moveToRightOnComplete (GameObject go) {
		
		if (!isStoneComplete) {
			StartCoroutine (backgroundMoveToLeft(go));
		} else {
			// Each panel's chain calls this when it ends, so the reset runs once per panel, and
			// each run resets all of them.
			completeBackgroundAnimation();
		}
		
	}
	
	public void completeBackgroundAnimation () {
		
		foreach(GameObject go in moveAnimationGameObjectList_) {
			go.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
		}
		
	}
	
	public IEnumerator backgroundMoveToLeft (GameObject go) {
		
		// Same as the move to the right but negated, so x lands between −30 and −20.
		int width = Random.Range (20,31);
		
		width = -width;
		
		Hashtable moveToHash = new Hashtable();
		moveToHash.Add("islocal",true);
		moveToHash.Add("x",width);
		moveToHash.Add("time",0.05f);
		
		moveToHash.Add("easetype", iTween.EaseType.linear);
		moveToHash.Add("oncomplete", "moveToLeftOnComplete");
		moveToHash.Add("oncompletetarget",this.gameObject);
		moveToHash.Add("oncompleteparams",go);
		
		iTween.MoveTo(go, moveToHash);
		
		yield return null;
		
	}
	
	public void moveToLeftOnComplete (GameObject go) {
		
		
		if (!isStoneComplete) {
			StartCoroutine (backgroundMoveToRight(go));
		} else {
			completeBackgroundAnimation();	
		}
		
	}
	
	/// <summary>
	/// Starts one independent chain per panel and returns at once, without waiting for them.
	/// </summary>
	public IEnumerator controllBackgroundMove () {
		
		foreach (GameObject go in moveAnimationGameObjectList_) {
			StartCoroutine (backgroundMoveToRight(go));
		}
		
		yield return null;
	}
	
	/// <summary>
	/// Rebuilds the board, drops the rocks, then gives control back to the player, in that order.
	/// </summary>
	public IEnumerator animationControll () {
		
		// Cleared first so shake chains started with the skill keep running until the rocks
		// finish.
		isStoneComplete = false;
		initStoneData();
		
		// The event is invoked directly, and its return value becomes the data controller.
		dataController = RequestDataControllerEvent();
		currentMahjongData = dataController.CurrentMahjongData;
		mahjongObjects = currentMahjongData.MahjongGameObjects;
		
        // layoutGrid_ is taken from the clone class, and every grid write below goes to
        // layoutGrid_.
        CreateMahjongLayoutMakeCloneClass makeCloneClass = new CreateMahjongLayoutMakeCloneClass(currentMahjongData.LayoutGrid);
        layoutGrid_ = makeCloneClass.LayoutClone;
        
		// The board must be rebuilt before the rocks fall, because controllStoneDrop disables
		// buttons by tag on the newly drawn tiles.
		yield return StartCoroutine(hurricaneShotMakeLoop());
		
		yield return StartCoroutine (controllStoneDrop());
		
		currentMahjongData.mahjongEnableToTouch();
        
        stageController_.UIRequestResumeTimer();
        
		playSkillChange(false);
		
		yield return null;
	}
	
	public IEnumerator playSkillStart () {
		yield return StartCoroutine(animationControll());	
		yield return null;
	}
	
	/// <summary>
	/// Refuses to start while a skill is already playing; otherwise it shows the cut-in and returns
	/// true at once while the coroutines run.
	/// </summary>
	public override bool playSkill (bool option) {
		if (isPlaySkill) return false;
		
		BS.log ("EarthQuakeSkill!!");
		
		playSkillChange(true);
		stageController_.UIRequestInitCutIn(bossName_,bossSkill_,bossType_);
		
		// Both coroutines start together; the sound runs on its own and is never awaited.
		StartCoroutine (earthQuakeSoundEffect());
		StartCoroutine (playSkillStart());
		return true;
	}
	
	/// <summary>
	/// Twelve effects, spaced by waits that add up to 3.8 seconds.
	/// </summary>
	public IEnumerator earthQuakeSoundEffect () {
		
		SoundManager.SharedSoundManager.PlaySFX(6,34,0.0f,1.0f);
		
		yield return new WaitForSeconds(0.5f);
		
		SoundManager.SharedSoundManager.PlaySFX(4,34,0.0f,1.0f);
		
		yield return new WaitForSeconds(0.6f);
		
		SoundManager.SharedSoundManager.PlaySFX(6,34,0.0f,1.0f);
		
		yield return new WaitForSeconds(0.3f);
		
		SoundManager.SharedSoundManager.PlaySFX(2,34,0.0f,1.0f);
		
		yield return new WaitForSeconds(0.2f);
		
		SoundManager.SharedSoundManager.PlaySFX(2,34,0.0f,1.0f);
		
		yield return new WaitForSeconds(0.4f);
		
		SoundManager.SharedSoundManager.PlaySFX(6,34,0.0f,1.0f);
		
		yield return new WaitForSeconds(0.3f);
		
		SoundManager.SharedSoundManager.PlaySFX(2,34,0.0f,1.0f);
		
		yield return new WaitForSeconds(0.2f);
		
		SoundManager.SharedSoundManager.PlaySFX(2,34,0.0f,1.0f);
		
		yield return new WaitForSeconds(0.4f);
		
		SoundManager.SharedSoundManager.PlaySFX(6,34,0.0f,1.0f);
		
		yield return new WaitForSeconds(0.3f);
		
		SoundManager.SharedSoundManager.PlaySFX(2,34,0.0f,1.0f);
		
		yield return new WaitForSeconds(0.2f);
		
		SoundManager.SharedSoundManager.PlaySFX(2,34,0.0f,1.0f);
		
		yield return new WaitForSeconds(0.4f);
		
		SoundManager.SharedSoundManager.PlaySFX(6,34,0.0f,1.0f);
		
		yield return null;
	}
	
	/// <summary>
	/// Draws the reassigned carrier on layoutGrid_ and hands the resulting objects to the stage
	/// data.
	/// </summary>
	public void startHurricaneShotMahjongDraw () {
		
		MahjongShadowLayOutDrawClass drawController = new MahjongShadowLayOutDrawClass();
        drawController.initDrawController(layoutGrid_);
        drawController.startHurricaneShotOutputs(mahjongCarrier);
        
        inGameMahjongList_ = drawController.getMahjongList();
        inGameMahjongGameObjectList_ = drawController.InGameMahjongGameObjectList;
        
        // This tag is what lets controllStoneDrop find these tiles.
        for (int i = 0; i < inGameMahjongGameObjectList_.Count; ++i) {
        	GameObject go = inGameMahjongGameObjectList_[i];
        	go.tag = "MahjongPrefabsTag";
        }
        
		// The new objects and layout go to the stage data before unique indices and touch state
		// are rebuilt on them.
		currentMahjongData.setMahjongGameObjects(drawController.InGameMahjongGameObjectList,layoutGrid_);
		
		currentMahjongData.makeMahjongUniqueIndex();
        
        currentMahjongData.resetTouchState();
		
	}
	
	public IEnumerator hurricaneShotMakeLoop () {
		
		int lcount = 1;
		
		// At most 1000 trials; makeHurricaneShotShuffleWorks runs after the loop even if no trial
		// set isLoop.
		for(int i = 0; i < 1000; ++i) {
			yield return StartCoroutine(hurricaneShotMake());
			if (isLoop) {
				break;
			}
		}
		makeHurricaneShotShuffleWorks();
		
		yield return null;
	}
	
	/// <summary>
	/// One trial: it takes every tile's attributes, then removes random open pairs until the board
	/// is empty or only one tile is open.
	/// </summary>
	public IEnumerator hurricaneShotMake() {
		
		mahjongCarrier = new List<AdvanceMahjongClass>();
		
		foreach(GameObject go in mahjongObjects) {
			AdvanceMahjongClass mahjong = go.GetComponent<AdvanceMahjongClass>();
			mahjongCarrier.Add(mahjong);
		}
		
		// Built from the full carrier before any removal, so it covers every tile on the board.
		hurricaneShotShuffleData = makeHurricaneShotShuffleData(mahjongCarrier);
		
		if (hurricaneShotShuffleData == null) {
			yield return null;
		}
		
		List<AdvanceMahjongClass> historyMahjongDataList = new List<AdvanceMahjongClass>();
		pairMajongData = new List<List<AdvanceMahjongDataClass>>();
		
		// The draw controller's tile list becomes the working set that the simulation removes
		// tiles from.
		MahjongShadowLayOutDrawClass drawMahjongController = new MahjongShadowLayOutDrawClass();
        drawMahjongController.initDrawController(layoutGrid_);
        drawMahjongController.startHurricaneShotOutputs(mahjongCarrier);
        inGameMahjongList_ = drawMahjongController.getMahjongList();
        
        stageController_.StageDataController.warningLayoutGridChange(layoutGrid_);
        
		bool isComp = false;
		bool isNoMoreMove = false;
		
		// Each pass removes any two open tiles, whatever their faces, and records their positions;
		// faces are reassigned later so that this order becomes a valid play.
		for(int i = 0; i < 10000; ++i) {
			
			List<AdvanceMahjongClass> openMahjongList = new List<AdvanceMahjongClass>();
			
			foreach(AdvanceMahjongClass ma in inGameMahjongList_) {
				// checkMahjongState reads layoutGrid_, so the open set changes as removed tiles
				// are zeroed from the grid.
				bool isOpen = ma.checkMahjongState(layoutGrid_);
				if (isOpen) {
					openMahjongList.Add(ma);
				}
			}
			
			// One open tile means no pair can be taken, so this trial is discarded and isLoop stays
			// false for a retry.
			if (openMahjongList.Count == 1) {
				isNoMoreMove = true;
				isLoop = false;
				break;
			}
			
			int firstIdx = Random.Range(0,openMahjongList.Count);
			
			// Clones are recorded; deleteMahjongData finds the originals by layer, index and
			// position rather than by reference.
			AdvanceMahjongClass first = (AdvanceMahjongClass)openMahjongList[firstIdx].Clone();
			
			int secondIdx = -1;
			// Re-roll until the second pick differs from the first; with two or more open tiles
			// this ends quickly, and it is capped at 100000 tries.
			for(int x = 0; x < 100000; ++x) {
				secondIdx = Random.Range(0,openMahjongList.Count);
				if (firstIdx != secondIdx) {
					break;
				}
			}
			
			AdvanceMahjongClass second = (AdvanceMahjongClass)openMahjongList[secondIdx].Clone();
			
			historyMahjongDataList.Add(first);
			historyMahjongDataList.Add(second);
			
			List<AdvanceMahjongDataClass> list = new List<AdvanceMahjongDataClass>();
			
			list.Add(first.MahjongData);
			list.Add(second.MahjongData);
			
			pairMajongData.Add(list);
			
			// Zero both tiles in the grid before the next pass checks which tiles are open.
			setMahjongRemovedGridWork(first);
			setMahjongRemovedGridWork(second);
			
			deleteMahjongData(first);
			deleteMahjongData(second);
			
			// Every tile has been removed, so pairMajongData now holds a complete clearing order.
			if (inGameMahjongList_.Count == 0) {
				
				isNoMoreMove = false;
				isLoop = true;
				break;
			}
		}
		
		// Reached on a full clear or when the 10000 passes run out; only the one-open-tile case
		// skips it.
		if (!isNoMoreMove) {
			clearMahjongDisplay();
			isLoop = true;
		}
		
		yield return null;
	}
	
	/// <summary>
	/// Clears the tile's 2x2 block only when all four cells still sum to four times its Index.
	/// </summary>
	public void setMahjongRemovedGridWork (AdvanceMahjongClass mahjong) {
		
		int[,] grid = layoutGrid_[mahjong.MahjongData.Layeridx];
		
		int base00 = 0;
		int base01 = 0;
		int base10 = 0;
		int base11 = 0;
		
		base00 = grid[mahjong.MahjongData.Pos.x,mahjong.MahjongData.Pos.y];
		base01 = grid[mahjong.MahjongData.Pos.x+1,mahjong.MahjongData.Pos.y];
		base10 = grid[mahjong.MahjongData.Pos.x,mahjong.MahjongData.Pos.y+1];
		base11 = grid[mahjong.MahjongData.Pos.x+1,mahjong.MahjongData.Pos.y+1];
		
		
		int targetNumber = base00+base01+base10+base11;
		
		// Example: Index 7 needs four cells of 7, summing to 28; any other sum leaves the grid
		// unchanged and only logs both sums.
		int originNumber = mahjong.MahjongData.Index + mahjong.MahjongData.Index + mahjong.MahjongData.Index + mahjong.MahjongData.Index;
		
		if (targetNumber == originNumber) {
			grid[mahjong.MahjongData.Pos.x,mahjong.MahjongData.Pos.y] = 0;
			grid[mahjong.MahjongData.Pos.x+1,mahjong.MahjongData.Pos.y] = 0;
			grid[mahjong.MahjongData.Pos.x,mahjong.MahjongData.Pos.y+1] = 0;
			grid[mahjong.MahjongData.Pos.x+1,mahjong.MahjongData.Pos.y+1] = 0;
		} else {
			BS.log("VALUE NOT MATCH ERROR!!!!!!!!!!");
			BS.log("Ori "+originNumber+" Tar "+targetNumber);
		}
	}
	
	public void clearMahjongDisplay () {
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("HurricaneShotOutputsPrefabs")) {
			Destroy(go);
		}
	}
	
	/// <summary>
	/// Linear search matching layer, Index and position; removes the first match and returns true,
	/// or returns false if nothing matches.
	/// </summary>
	public bool deleteMahjongData(AdvanceMahjongClass mahjong) {
		bool isCheck = false;
		
		int idx = -1;
		
		for(int i = 0; i < inGameMahjongList_.Count; ++i) {
			AdvanceMahjongClass ma = inGameMahjongList_[i];
			
			if (ma.MahjongData.Layeridx == mahjong.MahjongData.Layeridx &&
				ma.MahjongData.Index == mahjong.MahjongData.Index &&
				ma.MahjongData.Pos.x == mahjong.MahjongData.Pos.x &&
				ma.MahjongData.Pos.y == mahjong.MahjongData.Pos.y) {
				idx = i;
				break;
			}
		}
		
		if (idx != -1) {
			inGameMahjongList_.RemoveAt(idx);
			
			isCheck = true;
			
			return isCheck;
		}
		
		return isCheck;
	}
	
	/// <summary>
	/// Copies each tile's attributes, then reorders them into consecutive pairs that share an
	/// Index.
	/// </summary>
	public List<ShuffleDataClass> makeHurricaneShotShuffleData (List<AdvanceMahjongClass> data) {
		
		List<ShuffleDataClass> returnList = new List<ShuffleDataClass>();
		
		List<ShuffleDataClass> climb = new List<ShuffleDataClass>();
		
		foreach(AdvanceMahjongClass ma in data) {
			ShuffleDataClass shuffle = new ShuffleDataClass();
			
			shuffle.MahjongIndex = ma.MahjongData.Index;
			shuffle.MahjongName = ma.MahjongData.Name;
			shuffle.MahjongSkillPoint = ma.MahjongData.MahjongSkillPoint;
			shuffle.MahjongGold = ma.MahjongData.MahjongGold;
			shuffle.MahjongTime = ma.MahjongData.MahjongTime;
			shuffle.MahjongPoint = ma.MahjongData.MahjongPoint;
			
			climb.Add(shuffle);
		}
		
		int totalCount = climb.Count;
		
		// Fewer than two tiles cannot form a pair, so the caller receives null.
		if (climb.Count < 2) {
			BS.log ("makeHurricaneShotShuffleData Small Index");
			returnList = null;
			return returnList;
		}
		
		// Each pass moves the first entry, then the first later entry with the same Index; for
		// example, Index order 3,5,3,5 becomes 3,3,5,5.
		while (totalCount != 0) {
			
			returnList.Add(climb[0]);
			climb.RemoveAt(0);
			
			ShuffleDataClass SDC = returnList[returnList.Count-1];
			
			int climbCount = climb.Count;
			
			int deleteIdx = -1;
			
			for(int i = 0; i < climbCount; ++i) {
				ShuffleDataClass check = climb[i];
				if (SDC.MahjongIndex == check.MahjongIndex) {
					returnList.Add(check);
					deleteIdx = i;
					break;
				}
			}
			
			if (climb.Count == 0) {
				BS.log ("makeHurricaneShotShuffleData Unknown Error!!");
				returnList = null;
				return returnList;
			} else {
				climb.RemoveAt(deleteIdx);
			}
			
			totalCount = climb.Count;
		}
		
		return returnList;
		
	}
	
	/// <summary>
	/// The carrier must be rebuilt from the shuffle data and the recorded pairs before the draw
	/// reads it.
	/// </summary>
	public void makeHurricaneShotShuffleWorks () {
		
		mahjongCarrier = makeHurricaneShotMahjongCarrierWorks(hurricaneShotShuffleData);
		
		startHurricaneShotMahjongDraw();
		
	}
	
	/// <summary>
	/// Fills each recorded pair of positions with the next two shuffle entries and writes their
	/// Index into layoutGrid_.
	/// </summary>
	public List<AdvanceMahjongClass> makeHurricaneShotMahjongCarrierWorks (List<ShuffleDataClass> shuffleList) {
		
		List<AdvanceMahjongClass> returnList = new List<AdvanceMahjongClass>();
		
		int idx = 0;
		
		
		// The pairs are walked in removal order and shuffle entries are taken in order, so each
		// removed pair gets two entries with one Index and the simulated order stays playable with
		// the new faces.
		foreach (List<AdvanceMahjongDataClass> datalist in pairMajongData) {
			
			foreach (AdvanceMahjongDataClass data in datalist) {
	
				// The same component is found on every pass; its data is overwritten and only its
				// Clone is added to the list.
				AdvanceMahjongClass newMahjong = GameObject.Find("go_ObjContainer").GetComponent<AdvanceMahjongClass>();
				
				ShuffleDataClass shuffle = shuffleList[idx++];
				
				newMahjong.MahjongData.Index = shuffle.MahjongIndex;
				newMahjong.MahjongData.Name  = shuffle.MahjongName;
				newMahjong.MahjongData.MahjongSkillPoint = shuffle.MahjongSkillPoint;
				newMahjong.MahjongData.MahjongGold = shuffle.MahjongGold;
				newMahjong.MahjongData.MahjongTime = shuffle.MahjongTime;
				newMahjong.MahjongData.MahjongPoint = shuffle.MahjongPoint;
				
				newMahjong.MahjongData.Pos = new BSPoint(data.Pos.x,data.Pos.y);
	
				newMahjong.MahjongData.Layeridx = data.Layeridx;
				
				// Writes the new Index into all four cells the tile covers, refilling the cells
				// zeroed during the simulation.
				int[,] layout = layoutGrid_[newMahjong.MahjongData.Layeridx];
				layout[newMahjong.MahjongData.Pos.x,newMahjong.MahjongData.Pos.y] = newMahjong.MahjongData.Index;
				layout[newMahjong.MahjongData.Pos.x+1,newMahjong.MahjongData.Pos.y] = newMahjong.MahjongData.Index;
				layout[newMahjong.MahjongData.Pos.x,newMahjong.MahjongData.Pos.y+1] = newMahjong.MahjongData.Index;
				layout[newMahjong.MahjongData.Pos.x+1,newMahjong.MahjongData.Pos.y+1] = newMahjong.MahjongData.Index;
				
				AdvanceMahjongClass cloneMahjong = (AdvanceMahjongClass)newMahjong.Clone();
				
				returnList.Add(cloneMahjong);
			}
		}
		
		return returnList;
	}
}
