using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// 마작 리스트 컨트롤러를 이뤄지는 데이터
/// </summary>
/// 
public abstract class AbstractMahjongListController : BSIFBossSkillEventSubject
{

		/// <summary>
		/// The layout grid_.
		/// </summary>
		protected List<int [,]> layoutGrid_;
		/// <summary>
		/// The mahjong game objects_.
		/// </summary>
		protected List<GameObject> mahjongGameObjects_;
		/// <summary>
		/// The mahjong carrier_.
		/// </summary>
		protected List<AdvanceMahjongClass> mahjongCarrier_;
		/// <summary>
		/// The unique layout index.
		/// </summary>
		protected int uniqueLayoutIndex_;
		/// <summary>
		/// The current mahjong enable list.
		/// </summary>
		protected List<AdvanceMahjongClass> currentMahjongEnableList_;
		/// <summary>
		/// The current mahjong pairs dic.
		/// </summary>
		protected Dictionary<int,int> currentMahjongPairsDic_;
		/// <summary>
		/// The current mahjong pairs count.
		/// </summary>
		protected int currentMahjongPairsCount_;
		/// <summary>
		/// The is this layout complete_.
		/// </summary>
		protected bool isThisLayoutComplete_;
		
		/// <summary>
		/// The backup mahjong data.
		/// </summary>
		protected List<GameObject> backupMahjongData_;
	
		/// <summary>
		/// The game object.
		/// </summary>
		protected  GameObject go_GameObject_;
		
		/// <summary>
		/// The debug_log_ turn count.
		/// </summary>
		protected int debug_log_TurnCount_;

		/// <summary>
		/// The observer list.
		/// </summary>
		protected List<BSIFBossSkillEventObserver> observerList_;

		/// <summary>
		/// The debug_log_message.
		/// </summary>
		protected string debug_log_message_;
	
    #region EventHandle
  
		/// <summary>
		/// Occurs when clear event.
		/// </summary>
		public virtual event ClearLayoutMahjongEventHandler ClearEvent;
		
		/// <summary>
		/// Occurs when no more event.
		/// </summary>
		public virtual event NoMoreMoveEventHandler NoMoreEvent;
		
		/// <summary>
		/// Occurs when destroy mahjong event.
		/// </summary>
		public virtual event DestroyMahjongEventHandler DestroyMahjongEvent;


		/// <summary>
		/// Occurs when resources save event.
		/// </summary>
		public virtual event ResourcesSaveEventHandler ResourcesSaveEvent;

		/// <summary>
		/// Occurs when get resources event.
		/// </summary>
	    public virtual event GetResourcesEventHandler GetResourcesEvent;
    #endregion
    #region Properties
    /// <summary>
    /// Gets the layout grid.
    /// </summary>
    /// <value>The layout grid.</value>
		public List <int [,]> LayoutGrid { 
			
			get { return layoutGrid_; } 
		
		}
		
		/// <summary>
		/// Warnings the layout grid change. <require> 데이터의 무결성 유지를 위해 Stage에서만 호출합니다. </require>
		/// </summary>
		/// <param name="grid">Grid.</param>
		public void warningLayoutGridChange(List<int [,]> grid)
		{
			layoutGrid_ = null;
			// The caller's grid list becomes the shared live grid, and later grid changes are
			// written into it.
			layoutGrid_ = grid;
		}
		
		
		/// <summary>
		/// Gets the mahjong game objects.
		/// </summary>
		/// <value>The mahjong game objects.</value>
		public List<GameObject> MahjongGameObjects {
			
			get { return mahjongGameObjects_; }

		}
				
				
		/// <summary>
		/// Gets the mahjong carrier.
		/// </summary>
		/// <value>The mahjong carrier.</value>
		public List<AdvanceMahjongClass> MahjongCarrier {
			
			get { return mahjongCarrier_;}


		}   
		
		
		
		/// <summary>
		/// Gets the current mahjong pairs count.
		/// </summary>
		/// <value>The current mahjong pairs count.</value>
		public int CurrentMahjongPairsCount {
			
			get { return currentMahjongPairsCount_;}
	
		}
		
    /// <summary>
    /// Gets the index of the unique layout.
    /// </summary>
    /// <value>The index of the unique layout.</value>
		public int UniqueLayoutIndex {
			
		    get {return uniqueLayoutIndex_;}

		}
		
	    /// <summary>
	    /// Gets a value indicating whether this instance is this layout complete.
	    /// </summary>
	    /// <value><c>true</c> if this instance is this layout complete; otherwise, <c>false</c>.</value>
		public bool IsThisLayoutComplete {
			
			get { return isThisLayoutComplete_;}

		}
			
		/// <summary>
		/// Gets the backup mahjong data.
		/// </summary>
		/// <value>The backup mahjong data.</value>
		public List<GameObject> BackupMahjongData {
			
			get { return backupMahjongData_;}
			
		}
		
		/// <summary>
		/// Gets or sets the debug_log_ turn count.
		/// </summary>
		/// <value>The debug_log_ turn count.</value>
		public int Debug_log_TurnCount {
		
		    get { return debug_log_TurnCount_; }
		    set { debug_log_TurnCount_ = value; }

		}
		
	#endregion
	#region BSIFBossSkillEventObserver 구현부
	
	public virtual void registerObserver(BSIFBossSkillEventObserver o)
	{
			//개별화 구현
	}
	
	public virtual void removeObserver(BSIFBossSkillEventObserver o)
	{
			//개별화 구현
	}
	
	public virtual void notifyObservers()
	{
			//개별화 구현
	}
	
	public virtual void notifyCurrentLayoutChange()
	{
			//개별화 구현
	
	}
	
	public virtual void notifyStopSkill()
	{
			//개별화 구현
	}
	
	public virtual void notifyPauseSkill()
	{
			//개별화 구현
	}
	
	public virtual void notifyResumeSkill()
	{
			//개별화 구현
	}
	
	public virtual void notifyDestroySkill()
	{
			//개별화 구현
	}
	
	public virtual void notifyReBuildSkill()
	{
			//개별화 구현
	}
	
	
	#endregion
    #region Constructor/Destructor

	/// <summary>
	/// Mahjongs the state reset.
	/// </summary>
		public void mahjongStateReset()
		{
			// Marks every live tile as covered, with State false and its button off. Callers then
			// reset touch to open up the free tiles.
			for (int i=0 ; i < mahjongGameObjects_.Count; i++)
			{
				
				GameObject go = mahjongGameObjects_ [i];
				AdvanceMahjongClass mahjong = go.GetComponent <AdvanceMahjongClass>();
					
						mahjong.IsCovered = true;
					
						mahjong.MahjongData.State = false;
					
				tk2dButton btn = go.GetComponent <tk2dButton>();
				btn.enabled  = false;
			}
		}
	
	/// <summary>
	/// Inits the data.
	/// </summary>
	/// <param name="index">Index.</param>
	/// <param name="layoutGrid">Layout grid.</param>
	/// <param name="mahjongGameObjects">Mahjong game objects.</param>
	/// <param name="mahjongCarrier">Mahjong carrier.</param>
		public virtual void initData(int index ,List<int [,]> layoutGrid, List<GameObject> mahjongGameObjects, List<AdvanceMahjongClass>mahjongCarrier)
		{
			
			uniqueLayoutIndex_ = index;
			
			// The grid and the tile lists are kept by reference, so grid changes made here are
			// visible to the caller.
			layoutGrid_ = layoutGrid ;
			
			mahjongGameObjects_ = mahjongGameObjects;
			
			mahjongCarrier_ = mahjongCarrier ;
			
			isThisLayoutComplete_ = false;
			
			
			backupMahjongData_ = new List< GameObject>();
			
			// Looks up the scene object by name once. The clear and stuck paths later send
			// messages to it.
			go_GameObject_ = GameObject.Find ("go_GameObject");
			
		    // Runs after mahjongGameObjects_ is assigned, because it fills in values on every tile
		    // in that list.
		    makeMahjongUniqueIndex();	
		}




    
/// <summary>
/// Gameovers the mahjong clear.
/// </summary>
     public  void gameoverMahjongClear ()
		{
			for (int i=0 ; i < mahjongGameObjects_.Count; i++)
			{
				GameObject go = mahjongGameObjects_[i];
				
				
				  // Only hides the tiles. The lists and the grid stay unchanged.
				  go.SetActive(false);
				
			}
				
		}
				
               
      
		/// <summary>
		/// Res the init data.
		/// </summary>
		/// <param name="layoutGrid">Layout grid.</param>
		/// <param name="mahjongGameObjects">Mahjong game objects.</param>
		/// <param name="mahjongCarrier">Mahjong carrier.</param>
		public virtual void reInitData(List<int [,]> layoutGrid, List<GameObject> mahjongGameObjects, List<AdvanceMahjongClass>mahjongCarrier)
		{
	        layoutGrid_ = layoutGrid;
		
		    mahjongGameObjects_ = mahjongGameObjects;
		
		    mahjongCarrier_ = mahjongCarrier ;
	
			isThisLayoutComplete_ = false;
	
			// Backups are dropped, so tiles removed before this call can no longer be restored.
			backupMahjongData_ = new List< GameObject>();
		}
		
		
		/// <summary>
		/// Makes the mahjong index of the unique.
		/// </summary>
		public virtual void makeMahjongUniqueIndex()
		{

                 foreach (GameObject goTemp in mahjongGameObjects_)
				 {
					AdvanceMahjongClass mahjongTemp = goTemp.GetComponent<AdvanceMahjongClass>();
					
					// An Index of 100 or more marks a monster tile, and anything below 100 marks a
					// normal tile.
					if (mahjongTemp.MahjongData.Index < 100)
					{
						mahjongTemp.MahjongData.IsMonsterMahjong = false;
					}
					
					else if (mahjongTemp.MahjongData.Index >= 100)
					{
						mahjongTemp.MahjongData.IsMonsterMahjong = true;	
					}
			   

					// The unique index is built from the current month, day and second plus random
					// parts, so tiles handled in the same second differ only by their random
					// parts.
					string newDate = System.DateTime.Now.ToString("yyyy,MM,dd,HH,mm,ss");
                    string[] date = newDate.Split(',');


					float sec = Convert.ToSingle(date[date.Length - 1]);
                    int month = Convert.ToInt32(date[1]);

					float miliSecconds = (float)(((sec * 2) / ((float)425)) * 13);
					 
	                string strMilsec = miliSecconds.ToString();
	                 strMilsec = strMilsec.Replace(".","d");
					
                    string SecTemp = string.Empty;
                    
					// Pads the second to two characters, because SecTemp[0] and SecTemp[1] are
					// both read below.
					if (sec < 10)
					{
                      SecTemp = sec.ToString();
                      SecTemp = SecTemp.Insert(0, "0");
					}
					else
					{
                        SecTemp = sec.ToString();
					}
					
					string monthText = string.Empty;

					if (month < 10)
					{
                      monthText = month.ToString();
                      monthText = monthText.Insert(0, "0");
					}
					else
					{
                        monthText = month.ToString();
					}
				

					string strword = "bS";
					// Random.Range with int values excludes the upper bound, so each letter falls
					// in the range 65 to 89.
					int capital1 = UnityEngine.Random.Range(65,90);
					int capital2 = UnityEngine.Random.Range(65,90);
					Char c1 = (char)capital1;
					Char c2 = (char)capital2;
	
	                strword += c1;
					strword += c2;

					int intRand = UnityEngine.Random.Range(1,1000);
					// The divisor is at least 1, so this never divides by zero.
					intRand /= UnityEngine.Random.Range(1,100);

					string strRand = intRand.ToString();


				    string strUniqueIndex = monthText + SecTemp[0].ToString() + strMilsec + strword + SecTemp[1].ToString() + date[2].ToString() + "!" + strRand; 
					
					mahjongTemp.MahjongData.UniqueIndex = strUniqueIndex;
				 }

			
		
  
		}



    
		#endregion
        #region Methods


	    /// <summary>
	    /// Gets or sets the debug_log_message.
	    /// </summary>
	    /// <value>The debug_log_message.</value>
	    public string Debug_log_message {
		
	        get { return debug_log_message_; }
	        set { debug_log_message_ = value; }
	
		}
		
		
		
		/// <summary>
		/// Debug_log_s the message inputer.
		/// </summary>
		/// <param name="text">Text.</param>
		public void debug_log_messageInputer(string text)
		{
			// Debug history is only collected on platforms other than iPhone and Android.
			if (Application.platform == RuntimePlatform.IPhonePlayer ||Application.platform == RuntimePlatform.Android)
			    return;
				if(debug_log_message_ == null)
				{
					// The header is written only the first time a message is added.
					debug_log_message_ = " List Controller History \r\n\r\n" ;
				}
				
				debug_log_message_ += text +"\r\n";
		}
		
    /// <summary>
    /// Unuseds the remove bug clear.
    /// </summary>
    /// <remarks><p class=descfont><b><i>2014.06.04 </i></b></p>
    ///  This container just temporary
    /// </remarks> 
		public virtual void unused_removeBugClear()
		{

				for (int i=0 ; i < mahjongGameObjects_.Count; i++)
				{
					GameObject go = mahjongGameObjects_ [i];
					
					// Treats an inactive tile that is still in the live list as already removed.
					// Its cells are cleared, and it is moved to the backup list.
					if (go.activeSelf == false)
					{
						AdvanceMahjongClass mahjong = go.GetComponent <AdvanceMahjongClass>();
						
						BS.log("<color=yellow> RemoveBugClear ISSUE!! " + mahjong.MahjongData.Index +" Layer: " + mahjong.MahjongData.Layeridx + " Pos: " + mahjong.MahjongData.Pos.x + "," + mahjong.MahjongData.Pos.y +"</color>");
						
					    //Issue 해결 기능
					    mahjongRemovedGridWork(mahjong);
					    backupMahjongData_.Add(go);

					    mahjongGameObjects_.RemoveAt (i);
					    // Steps the index back after RemoveAt, so the entry that shifts into this
					    // position is checked too.
					    i--;
					
					}
				}
		}


    /// <summary>
    /// Layouts the single grid works.
    /// </summary>
    /// <param name="mahjong">Mahjong.</param>
    /// <remarks><p class=descfont><b><div class="org-font-color"><i>2014.06.04 </i></div></b></p><blockquote>
    ///  <p>Bomb, Hurricane 기능에서 사용됨. </p>
    ///  </blockquote>
    /// </remarks> 
		public virtual void layoutSingleGridWorks(AdvanceMahjongClass mahjong)
		{
			 // Raises the destroy event before the grid and the lists change, so handlers still
			 // see the tile in place. The event has no null check, so a subscriber must be
			 // attached before this is called.
			 DestroyMahjongEvent(mahjong.MahjongData.Index);
			
			 mahjongRemovedGridWork(mahjong);
			
			 removeCurrentMahjonDataWorks(mahjong);
		}
    /// <summary>
    /// Layouts the grid works.
    /// </summary>
    /// <param name="firstMahjong">First.</param>
    /// <param name="secondMahjong">Second.</param>
    /// <remarks><p class=descfont><b><div class="org-font-color"><i>2014.06.04 </i></div></b></p>
    ///   <blockquote> 
    ///     <p>마작을 선택해 짝을 맞추었을 때 발생한다.</p>
    ///    </blockquote></remarks>
		public virtual void layoutGridWorks(AdvanceMahjongClass firstMahjong, AdvanceMahjongClass secondMahjong) 
		{
			// The turn counter goes up once per matched pair, not once per tile.
			debug_log_TurnCount_++;
			debug_log_messageInputer ("layoutGridWorks() Call");

			// Only the first tile's Index is reported. Both tiles of a matched pair are then
			// cleared from the grid before either one leaves the live list.
			DestroyMahjongEvent(firstMahjong.MahjongData.Index);
			
			mahjongRemovedGridWork(firstMahjong);
			   
			mahjongRemovedGridWork(secondMahjong);
			
			removeCurrentMahjonDataWorks(firstMahjong);
			
			removeCurrentMahjonDataWorks(secondMahjong);
			
		}
		
		
		
		/// <summary>
		/// Mahjongs the removed grid work.
		/// </summary>
		/// <param name="mahjong">Mahjong.</param>
		/// <remarks><p class=descfont><b><div class="org-font-color"><i>2014.06.04 </i></div></b></p>
		///   <blockquote>
		///     <p>이미 그리드 영역에 접근해서 사용되는 기능입니다.</p>
		///    </blockquote></remarks>
		public void mahjongRemovedGridWork(AdvanceMahjongClass mahjong)
		{
			debug_log_messageInputer ("mahjongRemovedGridWork() Call");
			debug_log_messageInputer ("Mahjong Data : ");
			debug_log_messageInputer ("Unique Index : " + mahjong.MahjongData.UniqueIndex + " Index : "+ mahjong.MahjongData.Index);
			debug_log_messageInputer ("Layer Index : " + mahjong.MahjongData.Layeridx + "  Pos: "+ mahjong.MahjongData.Pos.x + "," + mahjong.MahjongData.Pos.y );
			
			// Each tile covers a 2x2 block of cells in its layer's grid, anchored at Pos, so
			// Pos.x+1 and Pos.y+1 must stay inside the array bounds.
			int [,] grid = layoutGrid_[mahjong.MahjongData.Layeridx];
			
			int a=0,b=0,c=0,d=0;	
				
			// Reads the four cells that this tile occupies: the anchor cell, the one to its right,
			// the one below it, and the diagonal one.
			a = grid[mahjong.MahjongData.Pos.x, mahjong.MahjongData.Pos.y];
            b = grid[mahjong.MahjongData.Pos.x+1, mahjong.MahjongData.Pos.y];
            c = grid[mahjong.MahjongData.Pos.x, mahjong.MahjongData.Pos.y+1];
            d = grid[mahjong.MahjongData.Pos.x+1, mahjong.MahjongData.Pos.y+1];


			// Cells are cleared only when all four cells still hold this tile's Index. For
			// example, Index 7 needs a sum of 28. If any cell was already zeroed or overwritten,
			// the grid is left unchanged and only a log line is added.
			int verifyGridValueSum = a+b+c+d;
			int verifyMahjongValueSum = mahjong.MahjongData.Index + mahjong.MahjongData.Index + mahjong.MahjongData.Index + mahjong.MahjongData.Index;
			
			
			if (verifyGridValueSum == verifyMahjongValueSum)
			{
				grid[mahjong.MahjongData.Pos.x, mahjong.MahjongData.Pos.y] =0;
				grid[mahjong.MahjongData.Pos.x+1, mahjong.MahjongData.Pos.y] =0;
				grid[mahjong.MahjongData.Pos.x, mahjong.MahjongData.Pos.y+1] =0;
				grid[mahjong.MahjongData.Pos.x+1, mahjong.MahjongData.Pos.y+1] =0;
			}
			else
			{
				debug_log_messageInputer ("\r\n VALUE NOT MATCH ERROR : 마작이 가지고 있는 인덱스 값과 현 그리드가 가지고 있는 값이 일치하지 않습니다.\r\n");
			}

		}


		/// <summary>
		/// Removes the current mahjon data works.
		/// </summary>
		/// <param name="mahjong">Mahjong.</param>
		/// <remarks>
		///<p class=descfont> 
		///  <div class="org-font-color"><i>2014.05.21 NOTICE : MONSTER 처치언데드 인덱스 상관없이 지우는 문제 해결</i></div>
		///  <div class="org-font-color"><i>2014.05.22 NOTICE : MONSTRE 제거 문제 해결 2차 촬영팀 출격!</i></div>
		/// </p>
		///</remarks>
		public virtual void removeCurrentMahjonDataWorks(AdvanceMahjongClass mahjong)
		{
			
			debug_log_messageInputer ("removeCurrentMahjonDataWorks() Call");
			
			int layer = mahjong.MahjongData.Layeridx;
			int x = mahjong.MahjongData.Pos.x;
			int y = mahjong.MahjongData.Pos.y;
			 
			int index = mahjong.MahjongData.Index;
				
			string unIndex = mahjong.MahjongData.UniqueIndex;
		
			debug_log_messageInputer ("Target Unique Index : " + unIndex + " Target Mahjong Index : " + index);
			debug_log_messageInputer ("Target Layer Index : " + layer + " Target Pos: " + x + "," + y );	

			
			bool isRemove = false;
		                
			for (int j = 0 ; j < mahjongGameObjects_.Count; j++)
			{
				GameObject temp = mahjongGameObjects_ [j];
				AdvanceMahjongClass tempMahjong = temp.GetComponent <AdvanceMahjongClass>();

				// Matching uses BSObject.compareMahjongData rather than Index alone, so that only
				// this exact tile is removed from the live list and not another tile with the same
				// Index.
				if (BSObject.compareMahjongData(tempMahjong,mahjong)) //20140521 추가
				{
					// Removed tiles are kept in the backup list, so restore methods and
					// removePairCount can work from it later.
					backupMahjongData_.Add(temp);
					mahjongGameObjects_.RemoveAt(j);
					
					isRemove = true;
					
					// Stops at the first match, so at most one list entry is removed for each
					// call.
					break;
				}
			}
			
			// When no live tile matches, the lists stay unchanged and the failure is only written
			// to the debug log.
			if (!isRemove)
		    {
				debug_log_messageInputer ("\r\n Mahjong List Remove ERROR : 마작 리스트에서 마작을 제거하지 못했습니다. \r\n");
				debug_log_messageInputer ("Error Mahjong Data : ");
				debug_log_messageInputer ("Unique Index : " + mahjong.MahjongData.UniqueIndex + " Index : "+ mahjong.MahjongData.Index);
				debug_log_messageInputer ("Layer Index : " + mahjong.MahjongData.Layeridx + "  Pos: "+ mahjong.MahjongData.Pos.x + "," + mahjong.MahjongData.Pos.y );
			}
		}
		
	
		/// <summary>
		/// Gameobjects the from change grid data.
		/// </summary>
		/// <param name="go">Go.</param>
		public virtual void gameobjectFromChangeGridData(GameObject go) // 전체 로드용
		{
			AdvanceMahjongClass mahjong = go.GetComponent<AdvanceMahjongClass>();
		
		    int [,] grid = layoutGrid_ [mahjong.MahjongData.Layeridx];
		
			grid [mahjong.MahjongData.Pos.x, mahjong.MahjongData.Pos.y] = mahjong.MahjongData.Index;
			grid [mahjong.MahjongData.Pos.x + 1, mahjong.MahjongData.Pos.y] = mahjong.MahjongData.Index;
			grid [mahjong.MahjongData.Pos.x, mahjong.MahjongData.Pos.y + 1] = mahjong.MahjongData.Index;
			grid [mahjong.MahjongData.Pos.x + 1, mahjong.MahjongData.Pos.y + 1] = mahjong.MahjongData.Index;
		}
		
		
		
		
		/// <summary>
		/// Firsts the turn load data init.
		/// </summary>
		public void firstTurnLoadDataInit()
		{
			
			// Works on every object tagged MahjongPrefabsTag in the scene, not just this board's
			// tiles. All of them are first hidden, and any changed Index and sprite is put back to
			// its origin value.
			GameObject [] mahjongList = GameObject.FindGameObjectsWithTag("MahjongPrefabsTag");
			
			for (int i = 0 ; i < mahjongList.Length; i++)
			{
				GameObject go = mahjongList [i];
				
				go.SetActive (false);		
				
				
				AdvanceMahjongClass mahjong = go.GetComponent<AdvanceMahjongClass>();
				
				if (mahjong.MahjongData.Index != mahjong.MahjongData.OriginMahjongIndex)
				{
					mahjong.MahjongData.Index = mahjong.MahjongData.OriginMahjongIndex;
					
					tk2dBaseSprite temp =  go.GetComponent <tk2dBaseSprite>();
					mahjong.MahjongData.Name = mahjong.MahjongData.OriginMahjongName;
					
					
					temp.SetSprite (mahjong.MahjongData.Name);

				}
				
			}
			
				
			// Shows again only the scene tiles that match a live tile of this board.
			for   (int i = 0 ; i < mahjongGameObjects_.Count; i++)
			{
				GameObject goA = mahjongGameObjects_ [i];
				AdvanceMahjongClass mahjongA = goA.GetComponent<AdvanceMahjongClass>();
				
					for (int j = 0 ; j < mahjongList.Length; j++)
					{
						GameObject goB = mahjongList [j];
						AdvanceMahjongClass mahjongB = goB.GetComponent<AdvanceMahjongClass>();
						
						
						if (BSObject.compareMahjongData(mahjongA,mahjongB))
						{
							goB.SetActive(true);
						}
					}
			}
			
			// Removed tiles are brought back into the live list, so the board returns to its full
			// starting set.
			for (int i = 0 ; i < backupMahjongData_.Count; i++)
			{
				GameObject goA = backupMahjongData_ [i];
				AdvanceMahjongClass mahjongA = goA.GetComponent<AdvanceMahjongClass>();
				
				for (int j = 0 ; j < mahjongList.Length; j++)
				{
					GameObject goB = mahjongList [j];
					AdvanceMahjongClass mahjongB = goB.GetComponent<AdvanceMahjongClass>();
					
					if (BSObject.compareMahjongData(mahjongA,mahjongB))
					{
						goB.SetActive(true);
						mahjongGameObjects_.Add(goB);
					}
				}
			}
			
			// Pair data, backups and the completion flag start fresh, because all tiles are live
			// again.
			currentMahjongPairsDic_ = null;
			currentMahjongPairsDic_ = new Dictionary<int,int>();
			currentMahjongPairsCount_ = 0;
			
			backupMahjongData_ = new List< GameObject>();
			
			isThisLayoutComplete_ = false;
			
			
			// Every layer is zeroed first, then refilled from the live tiles. This way cells left
			// behind by tiles that are no longer live do not remain.
			for   (int i = 0  ; i < layoutGrid_.Count; i++)
			{
				int [,] grid =  layoutGrid_[i];
				
					for ( int j = 0 ; j < grid.GetLength(0); j++ )
					{
						for ( int k = 0 ; k < grid.GetLength(1); k++ )
						{
							grid [j,k] = 0;
						}
					}
			}
			
			for   (int i = 0 ; i < mahjongGameObjects_.Count; i++)
			{
				GameObject go = mahjongGameObjects_ [i];
				AdvanceMahjongClass mahjong = go.GetComponent<AdvanceMahjongClass>();
				
				int [,] grid = layoutGrid_ [mahjong.MahjongData.Layeridx];
					
					int x = mahjong.MahjongData.Pos.x;
				    int y = mahjong.MahjongData.Pos.y;
				    int index = mahjong.MahjongData.Index;
				
				grid [x, y] = index;
			    grid [x + 1, y] = index;
				grid [x, y + 1] = index;
			    grid [x + 1, y + 1] = index;
			}
			
			int x1=0,x2=0,x3=0,x4=0;
			
			// Checks that each tile's four cells hold its own Index. When they do not, the only
			// result is a log line.
			for   (int i = 0 ; i < mahjongGameObjects_.Count; i++)
			{
				GameObject go = mahjongGameObjects_ [i];
				AdvanceMahjongClass mahjong = go.GetComponent<AdvanceMahjongClass>();
				
				int [,] grid = layoutGrid_ [mahjong.MahjongData.Layeridx];
				
				
				x1 = grid [mahjong.MahjongData.Pos.x, mahjong.MahjongData.Pos.y];
			    x2 = grid [mahjong.MahjongData.Pos.x + 1, mahjong.MahjongData.Pos.y];
				x3 = grid [mahjong.MahjongData.Pos.x, mahjong.MahjongData.Pos.y + 1];
			    x4 = grid [mahjong.MahjongData.Pos.x + 1, mahjong.MahjongData.Pos.y + 1];
				
				int getIndex = x1+x2+x3+x4;
				int verify = mahjong.MahjongData.Index + mahjong.MahjongData.Index + mahjong.MahjongData.Index + mahjong.MahjongData.Index;
				
				if (getIndex != verify)
				{
					BS.log("#Error Grid Error");
				}
			}
			
			
			// Tiles are first set to covered and untouchable, and then touch is worked out again
			// from the rebuilt grid.
			mahjongStateReset();
			
			
			resetTouchState();
			
		}
		
		

		/// <summary>
		/// Mahjongs the enable to touch.
		/// </summary>
		public virtual void mahjongEnableToTouch()
		{
  
			for   (int i = 0 ; i < mahjongGameObjects_.Count; i++)
			{
				
				GameObject go = mahjongGameObjects_ [i];
				
				BoxCollider box = go.GetComponent <BoxCollider>();
				
				
				// A missing collider is added before its size is set, so every live tile ends up
				// with the same hit box.
				if (box == null) //안전코드
				{
					go.AddComponent <BoxCollider>();
					box = go.GetComponent <BoxCollider>();
				}
				
		        box.size = new Vector3(83.0f,95.0f,0.2f);
				box.center = new Vector3(42.0f,70.0f,0.0f);
				
				
				AdvanceMahjongClass mahjong = go.GetComponent <AdvanceMahjongClass>();

			    tk2dButton button = go.GetComponent <tk2dButton>();
				
				// checkMahjongState updates the tile's State and cover flags from the current
				// grid, and the button choice below depends on those flags.
				mahjong.checkMahjongState (layoutGrid_);
				
				// A tile that checkMahjongState marks as State true is always touchable. Otherwise
				// it is touchable only when it is neither covered nor half covered.
				if (mahjong.MahjongData.State == false)
				{
					if( mahjong.IsCovered == false )
					{
						if (mahjong.IsHalfCovered)
						{
							button.enabled  = false;
						}
						else
						{
							button.enabled  = true;
						}
					}
					else
					{
						button.enabled  = false;
					}
						
					
				}
				else
				{
					button.enabled  = true;
				}
				
				

			}
		
	    }
		
		
	   /// <summary>
	   /// Removes the pair count.
	   /// </summary>
	   /// <returns>The <see cref="System.Int32"/>.</returns>
	    public virtual int removePairCount()
        {
			// Integer division, so an odd number of backups rounds down. For example, 5 backups
			// count as 2 pairs.
			return backupMahjongData_.Count / 2;
		}
		
	 /// <summary>
	 /// Restores the current mahjon data list works.
	 /// </summary>
	 /// <param name="mahjongList">Mahjong list.</param>
		public virtual void restoreCurrentMahjonDataListWorks( List<GameObject> mahjongList)
		{
			//맞춘 마작의 수만큼 돌림
			//돌아오는 마작의 Uniqe Index를 가지고 있는 마작 리스트 비교
			//일치한Dl 마작을 Mahjong Game Objects 리스트에 저장
			
			for (int i = 0 ; i < mahjongList.Count; i++)
			{
					GameObject go2 = mahjongList [i];
					go2.SetActive(true);
					AdvanceMahjongClass mahjong2 = go2.GetComponent <AdvanceMahjongClass>();
					mahjongGameObjects_.Add (go2);
				
				    int [,] grid = layoutGrid_[mahjong2.MahjongData.Layeridx];
				
				    grid[mahjong2.MahjongData.Pos.x, mahjong2.MahjongData.Pos.y] = mahjong2.MahjongData.Index;
				    grid[mahjong2.MahjongData.Pos.x + 1, mahjong2.MahjongData.Pos.y] = mahjong2.MahjongData.Index;
				    grid[mahjong2.MahjongData.Pos.x, mahjong2.MahjongData.Pos.y + 1] = mahjong2.MahjongData.Index;
				    grid[mahjong2.MahjongData.Pos.x + 1, mahjong2.MahjongData.Pos.y + 1] = mahjong2.MahjongData.Index;
			}
			
			 mahjongStateReset();
			 // Holds the backup positions of the tiles that were just restored, so they can be
			 // taken out of the backup list afterwards.
			 List< int > removeIndex = new List<int>();
			
			
			for (int i = 0 ; i < mahjongList.Count; i++)
			{
				
					GameObject mJ = mahjongList[i];
					AdvanceMahjongClass mahjongJ = mJ.GetComponent <AdvanceMahjongClass>();
					
					
					 for (int j = 0 ; j < backupMahjongData_.Count; j++)
					{
						GameObject mE = backupMahjongData_[j];
						AdvanceMahjongClass mahjongE = mE.GetComponent <AdvanceMahjongClass>();
						
						if(BSObject.compareMahjongData(mahjongJ,mahjongE))
						{
							removeIndex.Add (j);
							break;
						}
			     	}
			}
			
			// When the counts differ, the backup list is left as it is, so the restored tiles are
			// in both the live list and the backup list.
			if (removeIndex.Count != mahjongList.Count)
			{
				BS.log("# ERROR NOT MATCH COUNT!!! RESTORE FAILL!!!!!");
			}
			else //안전장치 2014.0523
			{
				// Indexes are removed from the highest down, so each RemoveAt does not shift the
				// positions still waiting to be removed.
				removeIndex.Sort();
				removeIndex.Reverse();

				for (int k=0;k < removeIndex.Count; k++)
				{
					int rIndex = removeIndex[k];
					
					backupMahjongData_.RemoveAt(rIndex);
				}
			}

			resetTouchState();
				
		}



		/// <summary>
		/// Restores the current mahjon data works.
		/// </summary>
		/// <param name="pairCount">Pair count.</param>
		/// <remarks>
		///<p class=descfont> 
		///  <div class="org-font-color"><i>2014.05.21 NOTICE : MONSTER 처치언데드 인덱스 상관없이 지우는 문제 해결</i></div>
		///  <div class="org-font-color"><i>2014.05.22 NOTICE : MONSTRE 제거 문제 해결 2차 촬영팀 출격!</i></div>
		/// </p>
		/// </remarks>
		public virtual void restoreCurrentMahjonDataWorks( int pairCount )
		{
			
			// Restores pairCount pairs, taking them from the end of the backup list. For example,
			// pairCount 2 with 10 backups takes the entries at indexes 9, 8, 7 and 6, in that
			// order.
			int loadDataCount = pairCount * 2;
			
			List< GameObject > temporaryList = new List< GameObject> ();
			
			// When there are too few backups, nothing is collected, and the rest of the method
			// still runs over an empty list.
			if ((backupMahjongData_.Count) < loadDataCount)
			{
				BS.log("# Error pairCount to Small!!");
			}
			else
			{
				for (int i = 1 ; i < loadDataCount+1; i++)
					{

						temporaryList.Add(backupMahjongData_[backupMahjongData_.Count - i]);
					}
			}

			
				for (int i = 0 ; i < temporaryList.Count; i++)
				{
					GameObject go1 = temporaryList [i];
					go1.SetActive(true);
					AdvanceMahjongClass mahjong1 = go1.GetComponent <AdvanceMahjongClass>();
					mahjongGameObjects_.Add (go1);
				
				    int [,] grid = layoutGrid_[mahjong1.MahjongData.Layeridx];
				    grid[mahjong1.MahjongData.Pos.x, mahjong1.MahjongData.Pos.y] = mahjong1.MahjongData.Index;
				    grid[mahjong1.MahjongData.Pos.x + 1, mahjong1.MahjongData.Pos.y] = mahjong1.MahjongData.Index;
				    grid[mahjong1.MahjongData.Pos.x, mahjong1.MahjongData.Pos.y + 1] = mahjong1.MahjongData.Index;
				    grid[mahjong1.MahjongData.Pos.x + 1, mahjong1.MahjongData.Pos.y + 1] = mahjong1.MahjongData.Index;
			    }
			
			    // Every live tile is set back to covered and untouchable, and then resetTouchState
			    // works out again which tiles are free.
			    mahjongStateReset();
			    List< int > removeIndex = new List<int>();
			
			
			    for (int i = 0 ; i < temporaryList.Count; i++)
			    {
				
					GameObject mJ = temporaryList[i];
					AdvanceMahjongClass mahjongJ = mJ.GetComponent <AdvanceMahjongClass>();
					
					 for (int j = 0 ; j < backupMahjongData_.Count; j++)
					{
						GameObject mE = backupMahjongData_[j];
						AdvanceMahjongClass mahjongE = mE.GetComponent <AdvanceMahjongClass>();
						
						if (BSObject.compareMahjongData(mahjongJ,mahjongE))
						{
							removeIndex.Add(j);
							break;
						}
			     	}
			    }
			
			    // Backup entries are removed only when every restored tile was found in the list.
			    if (removeIndex.Count != temporaryList.Count)
			    {
				    BS.log("# ERROR NOT MATCH COUNT!!!");
			    }
			    else //안전장치 2014.0523
			    {
				    for (int k=0 ; k < removeIndex.Count; k++)
				    {
					    int rIndex = removeIndex[k];
					
					    backupMahjongData_.RemoveAt(rIndex);
				    }
			    }


                resetTouchState();
			
   		}
		
		
		   /// <summary>
		   /// Restores the unique index mahjon data works.
		   /// </summary>
		   /// <param name="uIndexList">U index list.</param>
		public virtual void restoreUniqueIndexMahjonDataWorks( List<AdvanceMahjongClass> uIndexList )
		{
			debug_log_messageInputer("restoreUniqueIndexMahjonDataWorks () Call");

				List< GameObject > restoreList = new List<GameObject>();

				for ( int i = 0 ; i < uIndexList.Count; i++ )
				{
					AdvanceMahjongClass aMahjong = uIndexList [i];

					for ( int j = 0 ; j < backupMahjongData_.Count; j++ )
					{
					   GameObject go = backupMahjongData_[j];
					   AdvanceMahjongClass mahjong = go.GetComponent<AdvanceMahjongClass>();

						 if (BSObject.compareMahjongData(aMahjong, mahjong))
						 {
						 	// Only the first backup that matches each requested tile is picked.
						 	// Requested tiles with no backup are skipped without any message.
						 	restoreList.Add (go);
						 	break;
						 }
					}
				}

            BS.log("<color=aqua> restoreUniqueIndexMahjonDataWorks restoreListCount " + restoreList.Count +"</color>");
			BS.log("<color=aqua> restoreUniqueIndexMahjonDataWorks Before Backup List Count  " + backupMahjongData_.Count +"</color>");
				
				for (int k=0 ; k < restoreList.Count; k++)
				{
					GameObject goR = restoreList [k];
					// The tile is reactivated and its 2x2 cells are written back into the grid,
					// but touch state is not reset here.
					goR.SetActive(true);

					AdvanceMahjongClass mahjongR = goR.GetComponent < AdvanceMahjongClass > ();

					mahjongGameObjects_.Add(goR);

					int [,] grid = layoutGrid_[mahjongR.MahjongData.Layeridx];
					
					grid[mahjongR.MahjongData.Pos.x, mahjongR.MahjongData.Pos.y] = mahjongR.MahjongData.Index;
					grid[mahjongR.MahjongData.Pos.x + 1, mahjongR.MahjongData.Pos.y] = mahjongR.MahjongData.Index;
					grid[mahjongR.MahjongData.Pos.x, mahjongR.MahjongData.Pos.y + 1] = mahjongR.MahjongData.Index;
					grid[mahjongR.MahjongData.Pos.x + 1, mahjongR.MahjongData.Pos.y + 1] = mahjongR.MahjongData.Index;
				    
					int layer = mahjongR.MahjongData.Layeridx;
					int x = mahjongR.MahjongData.Pos.x;
					int y = mahjongR.MahjongData.Pos.y;
					
					int index = mahjongR.MahjongData.Index;
					
					string unIndex = mahjongR.MahjongData.UniqueIndex;
					
					debug_log_messageInputer (" \r\n 찾아낸 마작의 정보: \r\n Layer Index : "  
					+ layer + " x: " + x + " y: " + y + " MahjongIndex: " 
					+ index + " MahjongUniqeIndex: " + unIndex);
					
					// Removes the backup entries that match the restored tile, using the same
					// comparison as the lookup above.
					for (int j = 0 ; j < backupMahjongData_.Count; j++) //backupMahjongData_ 에서 마작 제거
					{
						GameObject goB = backupMahjongData_[j];
						AdvanceMahjongClass mahjongB = goB.GetComponent <AdvanceMahjongClass>();
						
						if(BSObject.compareMahjongData(mahjongR, mahjongB))
						  backupMahjongData_.RemoveAt(j);
					}
				}

			BS.log("<color=aqua> restoreUniqueIndexMahjonDataWorks After Backup List Count  " + backupMahjongData_.Count +"</color>");
		}
		
		
		/// <summary>
		/// Resets the touch state.
		/// </summary>
		public virtual void resetTouchState()
		{
			mahjongEnableToTouch();
		}
		
		
		
		/// <summary>
		/// Touchs the data works.
		/// </summary>
		public virtual void touchDataWorks()
		{
			mahjongEnableToTouch();
			
			// Both resource events are raised without null checks, so handlers must be attached
			// before a touch is processed.
			ResourcesSaveEvent();
			GetResourcesEvent();
			
			currentMahjongPairsDic_ = null;
			
			currentMahjongPairsDic_ = getNumberOfPairs();
	
			// No pairs and no live tiles means the board is cleared. No pairs with tiles still
			// live means the board is stuck. In both cases the timer stop request is sent before
			// the event.
			if (currentMahjongPairsCount_ == 0)
			{
				if (mahjongGameObjects_.Count == 0)
				{
					isThisLayoutComplete_ = true;
					// SendMessage with DontRequireReceiver does not fail if no component handles
					// UIRequestStopTimer. go_GameObject_ must have been found during initData.
					go_GameObject_.SendMessage("UIRequestStopTimer",SendMessageOptions.DontRequireReceiver);
					ClearEvent(uniqueLayoutIndex_);
				}
				else
				{
					go_GameObject_.SendMessage("UIRequestStopTimer",SendMessageOptions.DontRequireReceiver);
					NoMoreEvent(uniqueLayoutIndex_);
				}
			}
			
		}
		
		/// <summary>
		/// Hurricanes the touch data works.
		/// </summary>
		public virtual void hurricaneTouchDataWorks()
		{
			// Works the same way as touchDataWorks, but does not raise the resource events.
			mahjongEnableToTouch();
			
			currentMahjongPairsDic_ = null;
			
			currentMahjongPairsDic_ = getNumberOfPairs();
			
			if (currentMahjongPairsCount_ == 0)
			{
				if (mahjongGameObjects_.Count == 0)
				{
					isThisLayoutComplete_ = true;
					go_GameObject_.SendMessage("UIRequestStopTimer",SendMessageOptions.DontRequireReceiver);
					ClearEvent(uniqueLayoutIndex_);
				}
				else
				{
					go_GameObject_.SendMessage("UIRequestStopTimer",SendMessageOptions.DontRequireReceiver);
					NoMoreEvent(uniqueLayoutIndex_);
				}
			}
			
		}
		
		
		
		/// <summary>
		/// Gets the number of pairs.
		/// </summary>
		/// <returns>The number of pairs.</returns>
		public  Dictionary<int,int> getNumberOfPairs()
		{
			//여러개 중 동일인덱스 점검용 변수
			Dictionary<int ,int> pairList = new Dictionary<int,int>();
			
			//전체 인덱스 기록 리스트
			List <int> indexList = new List<int>();
			
			//상태를 체크한 현재 마작들
			List <GameObject > currentChcekMahjongList = new List<GameObject>();
			
			for (int i = 0 ; i < mahjongGameObjects_.Count; i++) // 상태 체크하면서 누적
			{
				GameObject go = mahjongGameObjects_ [i];
				AdvanceMahjongClass mahjong = go.GetComponent <AdvanceMahjongClass>();

				// Only tiles that checkMahjongState reports as true take part in pair counting.
				if ( mahjong.checkMahjongState (layoutGrid_) )
				{
					currentChcekMahjongList.Add(go);
					
				
					int mahjongIndex = mahjong.MahjongData.Index;
					indexList.Add(mahjongIndex);
					int count = 0;
					
					// Counts how many free tiles seen so far share this Index. For example,
					// indexes 3, 5, 3 give the count 2 for Index 3 when the third tile is reached.
					for ( int j = 0 ; j < indexList.Count ; j++) // 체크하면서 누적
					{
						int iIndex = indexList[j];
						if ( iIndex == mahjongIndex )
						{
							count++;
						}
					}
					
					// An Index is recorded only once it appears at least twice. The stored value
					// is its latest count, which is the total number of free tiles with that
					// Index.
					if (count > 1)
					{
						if(!pairList.ContainsKey(mahjongIndex))
						{
							pairList.Add(mahjongIndex, count);
						} 
						else
						{
							pairList[mahjongIndex] = count;
						}
						
					}
				}
			}
			
			
			// Any free tile whose button is still disabled is forced back to enabled, and its
			// collider is reset.
			checkVerifyMahjongTouch(currentChcekMahjongList);
			//마작 쌍 및 터치 상태 수정 작업
		
			if (pairList.Keys.Count != 0 )
			{
			    List<int> keyList = new List<int>((IEnumerable<int>)pairList.Keys);
			    // The pair count is the number of distinct indexes that have two or more free
			    // tiles, not the number of possible pairs. For example, four free tiles with Index
			    // 3 count as 1.
			    currentMahjongPairsCount_ = keyList.Count;  // 마작 쌍의 갯수
			}
			else
			{
				currentMahjongPairsCount_ = 0;
			}
			
			return pairList;
		}
		
		
		/// <summary>
		/// Checks the verify mahjong touch.
		/// </summary>
		/// <returns><c>true</c>, if verify mahjong touch was checked, <c>false</c> otherwise.</returns>
		/// <param name="goList">Go list.</param>
		public virtual bool checkVerifyMahjongTouch(List < GameObject > goList)
		{
			bool verify = true;
			
			for (int i = 0 ; i < goList.Count; i++)
			{
				GameObject go = goList [i];
				AdvanceMahjongClass mahjong = go.GetComponent <AdvanceMahjongClass>();
				
				tk2dButton button = go.GetComponent <tk2dButton>();
				
				if ( button.enabled  == false)
				{
					BoxCollider box = go.GetComponent <BoxCollider>();
				
			        box.size = new Vector3(83.0f,95.0f,0.2f);
					box.center = new Vector3(42.0f,70.0f,0.0f);
					
					button.enabled = true;
					// A false result means at least one button had to be switched on. Callers in
					// this class do not use the return value.
					verify = false;
				}
			}
			
			return verify;
		}
		
		/// <summary>
		/// Sets the mahjong game objects. 인터페이스용 함수
		/// </summary>
		/// <param name="list">List.</param>
		/// <param name="grid">Grid.</param>
		public virtual void setMahjongGameObjects(List<GameObject> list , List<int [,]> grid) //데이터 결함 생김
		{
			BS.log("setMahjongGameObjects Can't Data Channge!!!");
		}
    #endregion
}

/// <summary>
/// Layout switch mahjong list.
/// </summary>
public class LayoutSwitchMahjongList : AbstractMahjongListController
{

	/// <summary>
	/// Initializes a new instance of the <see cref="LayoutSwitchMahjongList"/> class.
	/// </summary>
	public LayoutSwitchMahjongList()
	{
				
	}

}

/// <summary>
/// Stage five mahjong list.
/// </summary>
/// <remarks>
/// 인터페이스 기능이 필요합니다.
/// </remarks> 
public class StageFiveMahjongList : AbstractMahjongListController
{

	/// <summary>
	/// Initializes a new instance of the <see cref="StageFiveMahjongList"/> class.
	/// </summary>
	public StageFiveMahjongList()
	{
		// The observer list is created here so that notifyCurrentLayoutChange can loop over it
		// even before any observer is registered.
		observerList_ = new List<BSIFBossSkillEventObserver>();
	}		
			
	
	    #region BSIFBossSkillEventObserver 구현부
		
		public override void registerObserver(BSIFBossSkillEventObserver o)
		{
	    	if (observerList_ == null)
	    	{
	        observerList_ = new List<BSIFBossSkillEventObserver>();
	    	}
	    	
	
	    	observerList_.Add(o);
		}
	    
	    
	    
	    public override void removeObserver(BSIFBossSkillEventObserver o)
		{
	    	// Only the first matching entry is removed. If o was never registered, the call does
	    	// nothing.
	    	int i = observerList_.IndexOf(o);

	    	if (i >= 0)
	    	{
	    		observerList_.RemoveAt(i);
	     	}
		}
	    
	    
	    
	    public override void notifyObservers()
		{
	    	
		}
	    
	    
	    
	    public override void notifyCurrentLayoutChange()
		{
	    	// Calls every registered observer in the order they were registered.
	    	foreach (BSIFBossSkillEventObserver observer in observerList_)
	    	{
	    		observer.interfaceCurrentLayoutChange();
	    	}
		}

		public override void notifyStopSkill()
		{
		}
		
		public override void notifyPauseSkill()
		{
		}
		
		public override void notifyResumeSkill()
		{
		}
		
		public override void notifyDestroySkill()
		{
		}
		
		public override void notifyReBuildSkill()
		{
		}

    #endregion
}

/// <summary>
/// Stage mahjong list.
/// </summary>
public class StageMahjongList : AbstractMahjongListController
{
		/// <summary>
		/// Initializes a new instance of the <see cref="StageMahjongList"/> class.
		/// </summary>
		public StageMahjongList()
		{
				
		}

		
		/// <summary>
		/// Sets the mahjong game objects.
		/// </summary>
		/// <param name="list">List.</param>
		/// <param name="grid">Grid.</param>
		public override void setMahjongGameObjects(List<GameObject> list , List<int [,]> grid)
		{
			
			// Destroys the current tile objects before replacing the list, so the old tiles do not
			// stay in the scene.
			for (int i = 0 ; i < mahjongGameObjects_.Count; i++)
			{
				GameObject temp = mahjongGameObjects_[i];
				
				if (temp != null)
				{
					temp.name = "destroy " + i;
				    // Unity's Destroy takes effect at the end of the frame, so the renamed objects
				    // stay briefly visible under the name "destroy" followed by their position.
				    GameObject.Destroy(temp as GameObject);
				}
				
				
			}
			
			mahjongGameObjects_ = null;
			layoutGrid_ = null;
			
			// The new list and the new grid are taken as they are passed in. No grid cells are
			// filled here from the new tiles.
			mahjongGameObjects_ = list;
			layoutGrid_ = grid;
		}
		
		
}
