/*
 * Runs a card-shuffle mini game on the UI_Shuffle hierarchy. settingShuffleSprite dresses a hidden
 * template card. firstSettingShuffle clones that template into a 3 to 8 card layout and deals
 * rewards from the stage's shuffle table, and initShuffle starts the sequence. From there, control
 * passes between methods through iTween completion messages and a button message sent to the
 * Object_Instantiate object; those message names match the methods here in upper camel case.
 * turnShuffleCard flips the cards, shuffleCard runs shuffle_Num rounds of one of three shuffle
 * styles, and endShuffle opens the cards to clicks and starts a countdown. A click, or the end of
 * the countdown, records the chosen card's reward string and reveals the cards, and
 * shuffleToResult passes that string to GameManager.InitResultReward.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Holds the state of one shuffle round; firstSettingShuffle resets every per-round field, so one
/// instance serves stage after stage once initSettingShuffle has run.
/// </summary>
public class Shuffle {
   private const float LIST_GAP = 15f;
   /// <summary>
   /// Half a second, used as the length of the fly-in, the pop-in scaling and each flip, and
   /// doubled as the delay before flips.
   /// </summary>
   private const float TURN_TIME = 0.5f;
   /// <summary>
   /// Base move duration in seconds for every shuffle style; each speed step above 1 subtracts
   /// GAP_SHUFFLE_TIME, so speed 1 gives 0.9 s, speed 2 gives 0.7 s and speed 3 gives 0.5 s.
   /// firstSettingShuffle also uses the value as a scale factor.
   /// </summary>
   private const float DEFAULT_SHUFFLE_TIME = 0.9f;
   /// <summary>
   /// Stagger between card starts in shuffleType3 and secondShuffleType3, reduced by 0.1 s per
   /// speed step: 0.4 s apart at speed 1, 0.3 s at speed 2.
   /// </summary>
   private const float TYPE3_SHUFFLE_TIME = 0.4f;
   private const float GAP_SHUFFLE_TIME = 0.2f;
   /// <summary>
   /// Offset of the path midpoint in shuffleType1; the two cards of a pair get it with opposite
   /// signs, so they pass each other instead of sliding through each other.
   /// </summary>
   private const float SHUFFLE_POS = 120f;
   /// <summary>
   /// Base sorting order for the shuffleType3 pile stacking and for the shuffling text's spine sub
   /// renderers.
   /// </summary>
   private const int SHUFFLE_LAYER = 10020;
   /// <summary>
   /// Thresholds for shuffleCard's roll of 1 to 10000: below 4000 picks shuffleType1, below 8000
   /// (this plus CHOICE_TYPE_2) picks shuffleType2, and the rest picks shuffleType3.
   /// </summary>
   private const int CHOICE_TYPE_1 = 4000;
   private const int CHOICE_TYPE_2 = 4000;
   private const int CHOICE_TYPE_3 = 2000;
   /// <summary>
   /// Sorting base for the template card parts, the box and the shuffle label.
   /// </summary>
   private const int STANDARD_LAYER = 10000;
   
	private GameObject go_Shuffle;
	private GameObject go_ShuffleTutorial;
	/// <summary>
	/// Its GameObject receives every iTween callback message and the card-back button message, and
	/// its GameObjectInstantiate clones the template card.
	/// </summary>
	private Object_Instantiate obj_Instantiate;
	/// <summary>
	/// Order of cards for one shuffleType3 round: the randomly chosen pile card first, then the
	/// others in slot order; secondShuffleType3 empties it.
	/// </summary>
	private List<GameObject> shuffleType3_List;
	/// <summary>
	/// Rounded slot positions recorded at setup, indexed by the number in each card's name at that
	/// time; shuffleType3 uses them to find which card occupies which slot.
	/// </summary>
	private List<Vector3> positionOrigin_List;
	/// <summary>
	/// Targets for secondShuffleType3: every slot except the pile card's own, so this list holds
	/// one entry fewer than shuffleType3_List.
	/// </summary>
	private List<Vector3> positionType3_List;
	private static Dictionary<string, int> td;
	/// <summary>
	/// Card count read from the shuffle table; stays 0 when the stage type skips the shuffle.
	/// </summary>
	private int card_Num;
	/// <summary>
	/// Number of shuffleCard calls so far; it is compared with shuffle_Num and incremented on every
	/// call, including the call that ends shuffling.
	/// </summary>
	private int shuffle_Flow;
	private int shuffle_Num;
	private int shuffle_Speed;
	/// <summary>
	/// Number taken from the chosen card's name, or -1 while no card has been chosen.
	/// </summary>
	private int clickCard;
	/// <summary>
	/// Set once a card is chosen. It stops the countdown chain and switches turnShuffleCard from
	/// the pre-shuffle flip to the reveal.
	/// </summary>
	private bool isClick;
	/// <summary>
	/// Chosen card's reward as "&lt;icon sprite&gt; &lt;label&gt;", with N standing for a
	/// card-front icon or an empty label; "N N" until a choice is made.
	/// </summary>
	private string shuffleReward;
	
	/// <summary>
	/// Must run before firstSettingShuffle, because the clones copy the template's components as
	/// they are at clone time.
	/// </summary>
	public void setShuffleSprite(){
		settingShuffleSprite();
	}
	
	public void removeShuffleSprite(){
		removingShuffleSprite();
	}
	
	public void offShuffle(){
		go_Shuffle.SetActive(false);
	}
	
	/// <summary>
	/// Finds the shuffle root and the Mono object and hides the tutorial overlay. Every other
	/// method uses these two references, so this one comes first.
	/// </summary>
	public void initSettingShuffle(){
		go_Shuffle = GameObject.Find("UI_Shuffle");
		go_ShuffleTutorial = go_Shuffle.transform.FindChild("Shuffle_Tutorial").gameObject;
		go_ShuffleTutorial.SetActive(false);
		obj_Instantiate = GameObject.Find("Mono").GetComponent<Object_Instantiate>();
	}
	
	/// <summary>
	/// Deals the cards for the current stage. It resets round state, builds the layout for the
	/// table's card count and flies the cards in. It then hides the icon on random Blank cards and
	/// writes rewards onto the remaining cards in child order, one category at a time, until the
	/// cards run out.
	/// </summary>
	public void firstSettingShuffle(){
		GameObject go_Temp = null;
		GameObject go_Original = null;
		tk2dSprite sprite_Reward = null;
		tk2dButton btn_Shuffle = null;
		tk2dTextMesh label_Text = null;
		Hashtable ht = new Hashtable();
		List<GameObject> go_Card = new List<GameObject>();
		// This local table hides the static field of the same name; every td read below uses the
		// local.
		Dictionary<string, string> td = new Dictionary<string, string>();
		float cardWidth = 0f;
		float cardHeight = 0f;
		int flag = 0;
		int tempInt = 0;
		int stageType = 0;
		
		card_Num = 0;
		shuffle_Flow = 0;
		shuffle_Num = 0;
		shuffle_Speed = 0;
		clickCard = -1;
		isClick = false;
		shuffleReward = "N N";
		shuffleType3_List = new List<GameObject>();
		positionOrigin_List = new List<Vector3>();
		positionType3_List = new List<Vector3>();
		
		// Stage type 2 skips the shuffle: the panel is hidden and card_Num stays 0, so card loops
		// keyed on card_Num run zero times.
		stageType = int.Parse(GameManager.SharedGameManager.GetStageDataTable(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]), int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"]))["Type"]);
		
		if(stageType == 2){
			go_Shuffle.SetActive(false);
			return;
		}
		
		// The countdown widgets stay hidden until countingShuffle turns them on after the last
		// shuffle round.
		go_Shuffle.transform.FindChild("Shuffle_TimeLabel").gameObject.SetActive(false);
		go_Shuffle.transform.FindChild("Shuffle_Time").gameObject.SetActive(false);
		
		td = GameManager.SharedGameManager.GetShuffleDataTable(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]), int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"]));
		card_Num = int.Parse(td["Card"]);
		shuffle_Num = int.Parse(td["Amount"]);
		shuffle_Speed = int.Parse(td["Speed"]);
		// The template stays inactive, so the activeSelf checks below and in the shuffle styles
		// never count it as a card.
		go_Original = go_Shuffle.transform.FindChild("Shuffle_List").FindChild("Shuffle_List_").gameObject;
		go_Original.SetActive(false);

		// Each case places clones in a 1136 by 640 local area. Adding half a cell's width and
		// height makes every position a card centre.
		switch(card_Num){
			case 3:
				// Three cells of 378.67 across the full height give centres at x 189.33, 568 and
				// 946.67, all at y 320 (640 - 640 + 320).
				cardWidth = (1136f/3);
				cardHeight = 640f;
				for(int i = 0;i < 3;i++){
					go_Temp = obj_Instantiate.GameObjectInstantiate(go_Original);
					go_Temp.SetActive(true);
					go_Temp.name = go_Original.name + i.ToString();
					go_Temp.transform.parent = go_Original.transform.parent;
					go_Temp.transform.localScale = new Vector3(1,1,1);
					go_Temp.transform.localPosition = new Vector3(cardWidth 	* i, 
					                                              640f- cardHeight, 
					                                              0) + new Vector3(cardWidth / 2, cardHeight / 2, 0);
				}
			break;
			case 4:
				// A 2 by 2 grid of 568 by 320 cells. Pass i = 0 places clones 0 and 2 on the top
				// row at y 480; pass i = 1 places clones 1 and 3 at y 160, with x at 284 and 852.
				cardWidth = 1136f / 2;
				cardHeight = 320f;
				for(int i = 0; i < 2;i++){
					go_Temp = obj_Instantiate.GameObjectInstantiate(go_Original);
					go_Temp.SetActive(true);
					go_Temp.name = go_Original.name + i.ToString();
					go_Temp.transform.parent = go_Original.transform.parent;
					go_Temp.transform.localScale = new Vector3(1,1,1);
					go_Temp.transform.localPosition = new Vector3(cardWidth 	* 0, 
					                                              640f- cardHeight * (i + 1), 
					                                              0) + new Vector3(cardWidth / 2, cardHeight / 2, 0);
					
					go_Temp = obj_Instantiate.GameObjectInstantiate(go_Original);
					go_Temp.SetActive(true);
					go_Temp.name = go_Original.name + (i + 2).ToString();
					go_Temp.transform.parent = go_Original.transform.parent;
					go_Temp.transform.localScale = new Vector3(1,1,1);
					go_Temp.transform.localPosition = new Vector3(cardWidth 	* 1, 
					                                              640f - cardHeight * (i + 1), 
					                                              0) + new Vector3(cardWidth / 2, cardHeight / 2, 0);
				}
			break;
			case 5:
				// Four cards sit in the outer columns of a three-column grid, on two rows.
				cardWidth = 1136f / 3;
				cardHeight = 320f;
				for(int i = 0; i < 2;i++){
					go_Temp = obj_Instantiate.GameObjectInstantiate(go_Original);
					go_Temp.SetActive(true);
					go_Temp.name = go_Original.name + i.ToString();
					go_Temp.transform.parent = go_Original.transform.parent;
					go_Temp.transform.localScale = new Vector3(1,1,1);
					go_Temp.transform.localPosition = new Vector3(cardWidth * 0, 
					                                              640f- cardHeight * (i + 1), 
					                                              0) + new Vector3(cardWidth / 2, cardHeight / 2, 0);
					
					go_Temp = obj_Instantiate.GameObjectInstantiate(go_Original);
					go_Temp.SetActive(true);
					go_Temp.name = go_Original.name + (i + 2).ToString();
					go_Temp.transform.parent = go_Original.transform.parent;
					go_Temp.transform.localScale = new Vector3(1,1,1);
					go_Temp.transform.localPosition = new Vector3(cardWidth * 2, 
					                                              640f - cardHeight * (i + 1), 
					                                              0) + new Vector3(cardWidth / 2, cardHeight / 2, 0);
				}
				// The centre card goes at x 568 with no half-height offset, so it sits on the row
				// boundary at y 320 between the outer cards.
				for(int i =0;i < 1;i++){
					go_Temp = obj_Instantiate.GameObjectInstantiate(go_Original);
					go_Temp.SetActive(true);
					go_Temp.name = go_Original.name + (i + 4).ToString();
					go_Temp.transform.parent = go_Original.transform.parent;
					go_Temp.transform.localScale = new Vector3(1,1,1);
					go_Temp.transform.localPosition = new Vector3(cardWidth * 1, 
					                                              640f- cardHeight * 1, 
					                                              0) + new Vector3(cardWidth / 2, 0, 0);
				}
			break;
			case 6:
				// Three columns and two rows: x 189.33, 568 and 946.67, with y 480 and 160.
				cardWidth = 1136f / 3;
				cardHeight = 320f;
				for(int i = 0; i < 2;i++){
					go_Temp = obj_Instantiate.GameObjectInstantiate(go_Original);
					go_Temp.SetActive(true);
					go_Temp.name = go_Original.name + i.ToString();
					go_Temp.transform.parent = go_Original.transform.parent;
					go_Temp.transform.localScale = new Vector3(1,1,1);
					go_Temp.transform.localPosition = new Vector3(cardWidth * 0, 
					                                              640f- cardHeight * (i + 1), 
					                                              0) + new Vector3(cardWidth / 2, cardHeight / 2, 0);
					
					go_Temp = obj_Instantiate.GameObjectInstantiate(go_Original);
					go_Temp.SetActive(true);
					go_Temp.name = go_Original.name + (i + 2).ToString();
					go_Temp.transform.parent = go_Original.transform.parent;
					go_Temp.transform.localScale = new Vector3(1,1,1);
					go_Temp.transform.localPosition = new Vector3(cardWidth * 1, 
					                                              640f - cardHeight * (i + 1), 
					                                              0) + new Vector3(cardWidth / 2, cardHeight / 2, 0);
					
					go_Temp = obj_Instantiate.GameObjectInstantiate(go_Original);
					go_Temp.SetActive(true);
					go_Temp.name = go_Original.name + (i + 4).ToString();
					go_Temp.transform.parent = go_Original.transform.parent;
					go_Temp.transform.localScale = new Vector3(1,1,1);
					go_Temp.transform.localPosition = new Vector3(cardWidth * 2, 
					                                              640f - cardHeight * (i + 1), 
					                                              0) + new Vector3(cardWidth / 2, cardHeight / 2, 0);
				}
			break;
			case 7:
				// Cells of 227.2 across five columns. Four cards sit in columns 1 and 3 on two
				// rows, and the loop stepping i by 2 adds three cards on the middle line at x
				// 113.6, 568 and 1022.4.
				cardWidth = 1136f / 5;
				cardHeight = 320f;
				for(int i = 0; i < 2;i++){
					go_Temp = obj_Instantiate.GameObjectInstantiate(go_Original);
					go_Temp.SetActive(true);
					go_Temp.name = go_Original.name + i.ToString();
					go_Temp.transform.parent = go_Original.transform.parent;
					go_Temp.transform.localScale = new Vector3(1,1,1);
					go_Temp.transform.localPosition = new Vector3(cardWidth * 1, 
					                                              640f- cardHeight * (i + 1), 
					                                              0) + new Vector3(cardWidth / 2, cardHeight / 2, 0);
					go_Temp = obj_Instantiate.GameObjectInstantiate(go_Original);
					go_Temp.SetActive(true);
					go_Temp.name = go_Original.name + (i + 2).ToString();
					go_Temp.transform.parent = go_Original.transform.parent;
					go_Temp.transform.localScale = new Vector3(1,1,1);
					go_Temp.transform.localPosition = new Vector3(cardWidth * 3, 
					                                              640f - cardHeight * (i + 1), 
					                                              0) + new Vector3(cardWidth / 2, cardHeight / 2, 0);
				}
				for(int i= 0;i < 5;i += 2){
					go_Temp = obj_Instantiate.GameObjectInstantiate(go_Original);
					go_Temp.SetActive(true);
					go_Temp.name = go_Original.name + (i + 4).ToString();
					go_Temp.transform.parent = go_Original.transform.parent;
					go_Temp.transform.localScale = new Vector3(1,1,1);
					go_Temp.transform.localPosition = new Vector3(cardWidth * i, 
					                                              640f- cardHeight * 1, 
					                                              0) + new Vector3(cardWidth / 2, 0, 0);
				}
			break;
			case 8:
				// Four columns of 284 and two rows, eight cards in all.
				cardWidth = 1136f / 4;
				cardHeight = 320f;
				for(int i = 0; i < 2;i++){
					go_Temp = obj_Instantiate.GameObjectInstantiate(go_Original);
					go_Temp.SetActive(true);
					go_Temp.name = go_Original.name + i.ToString();
					go_Temp.transform.parent = go_Original.transform.parent;
					go_Temp.transform.localScale = new Vector3(1,1,1);
					go_Temp.transform.localPosition = new Vector3(cardWidth * 0, 
					                                              640f- cardHeight * (i + 1), 
					                                              0) + new Vector3(cardWidth / 2, cardHeight / 2, 0);
					
					go_Temp = obj_Instantiate.GameObjectInstantiate(go_Original);
					go_Temp.SetActive(true);
					go_Temp.name = go_Original.name + (i + 2).ToString();
					go_Temp.transform.parent = go_Original.transform.parent;
					go_Temp.transform.localScale = new Vector3(1,1,1);
					go_Temp.transform.localPosition = new Vector3(cardWidth * 1, 
					                                              640f- cardHeight * (i + 1), 
					                                              0) + new Vector3(cardWidth / 2, cardHeight / 2, 0);
					
					go_Temp = obj_Instantiate.GameObjectInstantiate(go_Original);
					go_Temp.SetActive(true);
					go_Temp.name = go_Original.name + (i + 4).ToString();
					go_Temp.transform.parent = go_Original.transform.parent;
					go_Temp.transform.localScale = new Vector3(1,1,1);
					go_Temp.transform.localPosition = new Vector3(cardWidth * 2, 
					                                              640f- cardHeight * (i + 1), 
					                                              0) + new Vector3(cardWidth / 2, cardHeight / 2, 0);
					
					go_Temp = obj_Instantiate.GameObjectInstantiate(go_Original);
					go_Temp.SetActive(true);
					go_Temp.name = go_Original.name + (i + 6).ToString();
					go_Temp.transform.parent = go_Original.transform.parent;
					go_Temp.transform.localScale = new Vector3(1,1,1);
					go_Temp.transform.localPosition = new Vector3(cardWidth * 3, 
					                                              640f- cardHeight * (i + 1), 
					                                              0) + new Vector3(cardWidth / 2, cardHeight / 2, 0);
				}
			break;
			// Any other count only logs; no clones are made, and card_Num keeps the unsupported
			// value.
			default:
				Debug.Log("out of range");
			break;
		}
		flag = 0;
		// Visits the active children, which are the new clones, in hierarchy order. The slots are
		// rounded to whole numbers before being stored, because the shuffle styles compare
		// positions within 5 or 10 units.
		foreach(Transform Child in go_Shuffle.transform.FindChild("Shuffle_List")){
			if(Child.gameObject.activeSelf){
				Child.localPosition = new Vector3(Mathf.Round(Child.localPosition.x), Mathf.Round(Child.localPosition.y), Mathf.Round(Child.localPosition.z));
				positionOrigin_List.Add(Child.localPosition);
				// Renumbers the cards by hierarchy order, so names run from 0 to card_Num - 1 and
				// match indexes in positionOrigin_List. In case 4, clone 2 is parented second and
				// becomes Shuffle_List_1.
				Child.gameObject.name = Child.gameObject.name.Substring(0,Child.gameObject.name.LastIndexOf('_')) + "_" + flag.ToString();
				flag++;
				go_Temp = Child.gameObject;
				go_Card.Add(go_Temp);
				btn_Shuffle = Child.FindChild("Shuffle_Back").gameObject.GetComponent<tk2dButton>();
				// Card backs stay unclickable until endShuffle enables them.
				btn_Shuffle.enabled = false;
				
				Hashtable ht_Move = new Hashtable();
				ht_Move.Add("islocal", true);
				ht_Move.Add("position",new Vector3(0f,0f,0f));
				ht_Move.Add("time",TURN_TIME);
				
				// MoveFrom puts each card at the container's local origin and slides it back to
				// the slot just recorded, over TURN_TIME.
				iTween.MoveFrom(Child.gameObject,ht_Move);
			}
		}
		
		// Blank cards are picked at random and removed from go_Card with their icon hidden. Their
		// icon sprite stays the template's card-front, which onClickShuffleCard reports as N.
		tempInt = int.Parse(td["Blank"]);
		for(int i = 0; i < tempInt; i++){
			flag = Random.Range(0, go_Card.Count);
			go_Card[flag].transform.FindChild("Shuffle_Icon").gameObject.SetActive(false);
			go_Card.RemoveAt(flag);
		}  
		
		// Each category takes cards from the front of go_Card, so categories fill in the order
		// written here; only the Blank picks land on random cards. A value of N skips the
		// category, and a count larger than the cards left stops at the break.
		if(!td["Gold1"].Equals("N")){
			tempInt = int.Parse(td["Gold1"]);
			for(int i = 0; i < tempInt; i++){
				if(go_Card.Count == 0)
					break;
				// Integer Random.Range excludes its upper bound, so flag is 0 or 1, giving 100 or
				// 300.
				flag = Random.Range(0, 2);
				go_Original = go_Card[0].transform.FindChild("Shuffle_Icon").gameObject;
				// The icon sits 25 above centre and the amount 25 below; potion cards centre the
				// icon and clear the label instead.
				go_Original.transform.localPosition = new Vector3(0, 25f, -0.7f);
				sprite_Reward = go_Original.GetComponent<tk2dSprite>();
				sprite_Reward.SetSprite("money-big");
				
				go_Original = go_Card[0].transform.FindChild("Shuffle_Reward").gameObject;
				go_Original.transform.localPosition = new Vector3(0, -25f, -0.7f);
				label_Text = go_Original.GetComponent<tk2dTextMesh>();
				go_Original.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
				switch(flag){
					case 0:
					label_Text.text = "100";
					break;
					case 1:
					label_Text.text = "300";
					break;
					default:
					label_Text.text = "0";
					break;
				}
				go_Card.RemoveAt(0);
			}
		}
		
		
		if(!td["Gold2"].Equals("N")){
			tempInt = int.Parse(td["Gold2"]);
			for(int i = 0; i < tempInt; i++){
				if(go_Card.Count == 0)
					break;
				// Four equally likely amounts: 100, 300, 500 or 1000.
				flag = Random.Range(0, 4);
				go_Original = go_Card[0].transform.FindChild("Shuffle_Icon").gameObject;
				go_Original.transform.localPosition = new Vector3(0, 25f, -0.7f);
				sprite_Reward = go_Original.GetComponent<tk2dSprite>();
				sprite_Reward.SetSprite("money-big");
				
				go_Original = go_Card[0].transform.FindChild("Shuffle_Reward").gameObject;
				go_Original.transform.localPosition = new Vector3(0, -25f, -0.7f);
				label_Text = go_Original.GetComponent<tk2dTextMesh>();
				go_Original.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
				switch(flag){
					case 0:
					label_Text.text = "100";
					break;
					case 1:
					label_Text.text = "300";
					break;
					case 2:
					label_Text.text = "500";
					break;
					case 3:
					label_Text.text = "1000";
					break;
					default:
					label_Text.text = "0";
					break;
				}
				go_Card.RemoveAt(0);
			}
		}
		
		
		// The icon is centred and the label is cleared, so choosing this card yields
		// "Item_Small_Time_Potion N".
		if(!td["Potion1"].Equals("N")){
			tempInt = int.Parse(td["Potion1"]);
			for(int i = 0; i < tempInt; i++){
				if(go_Card.Count == 0)
					break;
				go_Original = go_Card[0].transform.FindChild("Shuffle_Icon").gameObject;
				go_Original.transform.localPosition = new Vector3(0, 0, -0.7f);
				sprite_Reward = go_Original.GetComponent<tk2dSprite>();
				sprite_Reward.SetSprite("Item_Small_Time_Potion");
				go_Original = go_Card[0].transform.FindChild("Shuffle_Reward").gameObject;
				go_Original.transform.localPosition = new Vector3(0, 0, -0.7f);
				label_Text = go_Original.GetComponent<tk2dTextMesh>();
				label_Text.text = string.Empty;
				go_Original.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
				go_Card.RemoveAt(0);
			}
		}
		
		// Laid out like a Potion1 card: a centred potion icon and an empty label.
		if(!td["Potion2"].Equals("N")){
			tempInt = int.Parse(td["Potion2"]);
			for(int i = 0; i < tempInt; i++){
				if(go_Card.Count == 0)
					break;
				flag = Random.Range(0, 2);
				go_Original = go_Card[0].transform.FindChild("Shuffle_Icon").gameObject;
				go_Original.transform.localPosition = new Vector3(0, 0, -0.7f);
				sprite_Reward = go_Original.GetComponent<tk2dSprite>();
				
				go_Original = go_Card[0].transform.FindChild("Shuffle_Reward").gameObject;
				go_Original.transform.localPosition = new Vector3(0, 0, -0.7f);
				label_Text = go_Original.GetComponent<tk2dTextMesh>();
				label_Text.text = string.Empty;
				go_Original.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
				switch(flag){
					case 0:
					sprite_Reward.SetSprite("Item_Small_Time_Potion");
					break;
					case 1:
					sprite_Reward.SetSprite("Item_Small_Time_Potion");
					break;
				}
				go_Card.RemoveAt(0);
			}
		}
		
		// Always a single bullet, labelled 1.
		if(!td["Bullet1"].Equals("N")){
			tempInt = int.Parse(td["Bullet1"]);
			for(int i = 0; i < tempInt; i++){
				if(go_Card.Count == 0)
					break;
				go_Original = go_Card[0].transform.FindChild("Shuffle_Icon").gameObject;
				go_Original.transform.localPosition = new Vector3(0, 25f, -0.7f);
				sprite_Reward = go_Original.GetComponent<tk2dSprite>();
				sprite_Reward.SetSprite("bullet-small");
				go_Original = go_Card[0].transform.FindChild("Shuffle_Reward").gameObject;
				go_Original.transform.localPosition = new Vector3(0, -25f, -0.7f);
				label_Text = go_Original.GetComponent<tk2dTextMesh>();
				label_Text.text = "1";
				go_Original.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
				go_Card.RemoveAt(0);
			}
		}
		
		if(!td["Bullet2"].Equals("N")){
			tempInt = int.Parse(td["Bullet2"]);
			for(int i = 0; i < tempInt; i++){
				if(go_Card.Count == 0)
					break;
				// Flag 0 or 1 gives a label of 1 or 2.
				flag = Random.Range(0, 2);
				go_Original = go_Card[0].transform.FindChild("Shuffle_Icon").gameObject;
				go_Original.transform.localPosition = new Vector3(0, 25f, -0.7f);
				sprite_Reward = go_Original.GetComponent<tk2dSprite>();
				sprite_Reward.SetSprite("bullet-small");
				go_Original = go_Card[0].transform.FindChild("Shuffle_Reward").gameObject;
				go_Original.transform.localPosition = new Vector3(0, -25f, -0.7f);
				label_Text = go_Original.GetComponent<tk2dTextMesh>();
				go_Original.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
				switch(flag){
					case 0:
					label_Text.text = "1";
					break;
					case 1:
					label_Text.text = "2";
					break;
					default:
					label_Text.text = "1";
					break;
				}
				go_Card.RemoveAt(0);
			}
		}
		
		if(!td["Bullet3"].Equals("N")){
			tempInt = int.Parse(td["Bullet3"]);
			for(int i = 0; i < tempInt; i++){
				if(go_Card.Count == 0)
					break;
				// Flag 0 to 2 gives a label of 1 to 3.
				flag = Random.Range(0, 3);
				go_Original = go_Card[0].transform.FindChild("Shuffle_Icon").gameObject;
				go_Original.transform.localPosition = new Vector3(0, 25f, -0.7f);
				sprite_Reward = go_Original.GetComponent<tk2dSprite>();
				sprite_Reward.SetSprite("bullet-small");
				go_Original = go_Card[0].transform.FindChild("Shuffle_Reward").gameObject;
				go_Original.transform.localPosition = new Vector3(0, -25f, -0.7f);
				label_Text = go_Original.GetComponent<tk2dTextMesh>();
				go_Original.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
				switch(flag){
					case 0:
					label_Text.text = "1";
					break;
					case 1:
					label_Text.text = "2";
					break;
					case 2:
					label_Text.text = "3";
					break;
					default:
					label_Text.text = "1";
					break;
				}
				go_Card.RemoveAt(0);
			}
		}
		
		if(!td["Bullet4"].Equals("N")){
			tempInt = int.Parse(td["Bullet4"]);
			for(int i = 0; i < tempInt; i++){
				if(go_Card.Count == 0)
					break;
				// Flag 0 to 4 gives a label of 1 to 5.
				flag = Random.Range(0, 5);
				go_Original = go_Card[0].transform.FindChild("Shuffle_Icon").gameObject;
				go_Original.transform.localPosition = new Vector3(0, 25f, -0.7f);
				sprite_Reward = go_Original.GetComponent<tk2dSprite>();
				sprite_Reward.SetSprite("bullet-small");
				go_Original = go_Card[0].transform.FindChild("Shuffle_Reward").gameObject;
				go_Original.transform.localPosition = new Vector3(0, -25f, -0.7f);
				label_Text = go_Original.GetComponent<tk2dTextMesh>();
				go_Original.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
				switch(flag){
					case 0:
					label_Text.text = "1";
					break;
					case 1:
					label_Text.text = "2";
					break;
					case 2:
					label_Text.text = "3";
					break;
					case 3:
					label_Text.text = "4";
					break;
					case 4:
					label_Text.text = "5";
					break;
					default:
					label_Text.text = "1";
					break;
				}
				go_Card.RemoveAt(0);
			}
		}
		
		if(!td["Double1"].Equals("N")){
			tempInt = int.Parse(td["Double1"]);
			for(int i = 0; i < tempInt; i++){
				if(go_Card.Count == 0)
					break;
				// Flag 0 to 2: two outcomes give a potion with an empty label and one gives a
				// bullet labelled 1. The icon and label stay offset up and down whichever is
				// drawn.
				flag = Random.Range(0, 3);
				go_Original = go_Card[0].transform.FindChild("Shuffle_Icon").gameObject;
				go_Original.transform.localPosition = new Vector3(0, 25f, -0.7f);
				sprite_Reward = go_Original.GetComponent<tk2dSprite>();
				
				go_Original = go_Card[0].transform.FindChild("Shuffle_Reward").gameObject;
				go_Original.transform.localPosition = new Vector3(0, -25f, -0.7f);
				label_Text = go_Original.GetComponent<tk2dTextMesh>();
				go_Original.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
				switch(flag){
					case 0:
					sprite_Reward.SetSprite("Item_Small_Time_Potion");
					label_Text.text = string.Empty;
					break;
					case 1:
					sprite_Reward.SetSprite("Item_Small_Time_Potion");
					label_Text.text = string.Empty;
					break;
					case 2:
					sprite_Reward.SetSprite("bullet-small");
					label_Text.text = "1";
					break;
					default:
					sprite_Reward.SetSprite("Item_Small_Time_Potion");
					label_Text.text = string.Empty;
					break;
				}
				go_Card.RemoveAt(0);
			}
		}
		
		if(!td["Double2"].Equals("N")){
			tempInt = int.Parse(td["Double2"]);
			for(int i = 0; i < tempInt; i++){
				if(go_Card.Count == 0)
					break;
				// Flag 0 to 3: half the time a potion, a quarter a bullet labelled 1, and a
				// quarter a bullet labelled 2.
				flag = Random.Range(0, 4);
				go_Original = go_Card[0].transform.FindChild("Shuffle_Icon").gameObject;
				go_Original.transform.localPosition = new Vector3(0, 25f, -0.7f);
				sprite_Reward = go_Original.GetComponent<tk2dSprite>();
				
				go_Original = go_Card[0].transform.FindChild("Shuffle_Reward").gameObject;
				go_Original.transform.localPosition = new Vector3(0, -25f, -0.7f);
				label_Text = go_Original.GetComponent<tk2dTextMesh>();
				go_Original.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
				switch(flag){
					case 0:
					sprite_Reward.SetSprite("Item_Small_Time_Potion");
					label_Text.text = string.Empty;
					break;
					case 1:
					sprite_Reward.SetSprite("Item_Small_Time_Potion");
					label_Text.text = string.Empty;
					break;
					case 2:
					sprite_Reward.SetSprite("bullet-small");
					label_Text.text = "1";
					break;
					case 3:
					sprite_Reward.SetSprite("bullet-small");
					label_Text.text = "2";
					break;
					default:
					sprite_Reward.SetSprite("Item_Small_Time_Potion");
					label_Text.text = string.Empty;
					break;
				}
				go_Card.RemoveAt(0);
			}
		}
		
		// Cards left over after all categories keep the template's card-front icon. This tween
		// scales the Mono object from 0.9 back to its current scale over 0.8 s, and its end sends
		// SettingCompleteShuffle.
		ht.Add("islocal",true);
		ht.Add("scale",new Vector3(DEFAULT_SHUFFLE_TIME,DEFAULT_SHUFFLE_TIME,DEFAULT_SHUFFLE_TIME));
		ht.Add("time",0.8f);
		ht.Add("oncomplete","SettingCompleteShuffle");
		ht.Add("oncompletetarget",obj_Instantiate.gameObject);
		
		iTween.ScaleFrom(obj_Instantiate.gameObject, ht);
	}
	
	/// <summary>
	/// Hides the dealt layout; initShuffle shows it again.
	/// </summary>
	public void settingCompleteShuffle(){
		go_Shuffle.SetActive(false);
	}
	
	/// <summary>
	/// Shows the panel with the box, text and label hidden, shrinks every card to zero and grows it
	/// back to full size after TURN_TIME. Card 0's tween shows the label at its start and hides it
	/// at its end. The last card's end sends TurnShuffleCard.
	/// </summary>
	public void initShuffle(){
		GameObject go_Shuffling = null;
		tk2dButton btn_Back = null;
		
		//초기세팅 완료 후 인게임UI OFF
		GameManager.SharedGameManager.OffInGameUI();
		
		go_Shuffle.SetActive(true);
		
		go_Shuffling = go_Shuffle.transform.FindChild("Shuffle_Box").gameObject;
		go_Shuffling.SetActive(false);
		go_Shuffling = go_Shuffle.transform.FindChild("Shuffle_Text").gameObject;
		go_Shuffling.SetActive(false);
		go_Shuffling = go_Shuffle.transform.FindChild("Shuffle_Label").gameObject;
		go_Shuffling.SetActive(false);
		
		for(int i =0;i < card_Num;i++){
			Hashtable ht = new Hashtable();
			go_Shuffling = go_Shuffle.transform.FindChild("Shuffle_List").FindChild("Shuffle_List_" + i.ToString()).gameObject;
			go_Shuffling.transform.localScale = new Vector3(0,0,0);
			btn_Back = go_Shuffling.transform.FindChild("Shuffle_Back").gameObject.GetComponent<tk2dButton>();
			btn_Back.enabled = false;
			
			// Every card shares the same delay and time, so the last card finishes together with
			// the others, and its callback marks the end of the pop-in.
			if(i == card_Num - 1){
				ht.Add("oncomplete","TurnShuffleCard");
				ht.Add("oncompletetarget",obj_Instantiate.gameObject);
			}
			
			// The onstartparams and oncompleteparams values are the bool given to the
			// SetShuffleLabel message: true at the start, false at the end.
			if(i == 0){
				ht.Add("onstart","SetShuffleLabel");
				ht.Add("onstarttarget",obj_Instantiate.gameObject);
				ht.Add("onstartparams",true);
				
				ht.Add("oncomplete","SetShuffleLabel");
				ht.Add("oncompletetarget",obj_Instantiate.gameObject);
				ht.Add("oncompleteparams",false);
			}
			
			ht.Add("delay",TURN_TIME);
			ht.Add("islocal",true);
			ht.Add("scale",new Vector3(1,1,1));
			ht.Add("time",TURN_TIME);
			
			iTween.ScaleTo(go_Shuffling, ht);
		}
	}
	
	/// <summary>
	/// True shows the label on its own. False hides it and brings up the box and the looping
	/// "animation" track on Shuffle_Text for the shuffling phase.
	/// </summary>
	public void setShuffleLabel(bool value){
		GameObject go_Shuffling = null;
		go_Shuffling = go_Shuffle.transform.FindChild("Shuffle_Label").gameObject;
		go_Shuffling.SetActive(value);
		if(!value){
			go_Shuffle.transform.FindChild("Shuffle_Box").gameObject.SetActive(true);
			go_Shuffle.transform.FindChild("Shuffle_Text").gameObject.SetActive(true);
			go_Shuffle.transform.FindChild("Shuffle_Text").GetComponent<SkeletonAnimation>().state.SetAnimation(0, "animation", true);
		}
	}
	
	/// <summary>
	/// Serves two phases, chosen by isClick. Before a choice, it flips every card half a turn about
	/// y after a 1 s delay and sends ShuffleCard when the last flip ends. After a choice, it scales
	/// the chosen card to 1.3 and the rest to 0.7, flips all of them at once, and sends
	/// ShuffleToResult 1.5 s later.
	/// </summary>
	public void turnShuffleCard(){
		GameObject go_Shuffling = null;
		GameManager.SharedGameManager.SetLoadingBlack();
		go_Shuffling = go_Shuffle.transform.FindChild("Shuffle_Label").gameObject;
		go_Shuffling.SetActive(false);
		
		
		// While tutorial 7 is unfinished, the flip waits for the tutorial; completeShuffleTutorial
		// marks it done and calls back here.
		if(GameManager.SharedGameManager.GetTutorialStatus(7).Equals("false")){
			GameManager.SharedGameManager.InitTutorial(7);
		}else{
			for(int i =0;i < card_Num;i++){
					Hashtable ht = new Hashtable();
					Hashtable ht2 = new Hashtable();
					Hashtable ht3 = new Hashtable();
					go_Shuffling = go_Shuffle.transform.FindChild("Shuffle_List").FindChild("Shuffle_List_" + i.ToString()).gameObject;
					
					// The !isClick test keeps the ShuffleCard callback off the reveal flip, so
					// revealing does not start another round.
					if(i == card_Num - 1 && !isClick){
						ht2.Add("oncomplete","ShuffleCard");
						ht2.Add("oncompletetarget",obj_Instantiate.gameObject);
					}
					
					if(isClick && clickCard != -1){
						if(clickCard == i){
							ht3.Add("islocal",true);
							ht3.Add("scale",new Vector3(1.3f,1.3f,1.0f));
							ht3.Add("time",TURN_TIME);
							iTween.ScaleTo(go_Shuffling, ht3);
						}else{
							ht3.Add("islocal",true);
							ht3.Add("scale",new Vector3(0.7f,0.7f,1.0f));
							ht3.Add("time",TURN_TIME);
							iTween.ScaleTo(go_Shuffling, ht3);
						}
						
						// The move is a single unit. What matters is its end, after the 1.0 s
						// delay plus 0.5 s, which sends ShuffleToResult.
						if(i == card_Num - 1){
							ht.Add("delay",TURN_TIME * 2);
							ht.Add("islocal",true);
							ht.Add("position",go_Shuffling.transform.localPosition + new Vector3(1,1,0));
							ht.Add("time",TURN_TIME);
							ht.Add("oncomplete","ShuffleToResult");
							ht.Add("oncompletetarget",obj_Instantiate.gameObject);
							iTween.MoveTo(go_Shuffling, ht);
						}
						
						ht2.Add("islocal",true);
					  // Each call adds 180 to the current y angle, so the pre-shuffle flip and the
					  // reveal flip turn a card over and back.
					  ht2.Add("y",go_Shuffling.transform.eulerAngles.y + 180f);
					  ht2.Add("time",TURN_TIME);
					  iTween.RotateTo(go_Shuffling, ht2);
					}else{
						ht2.Add("delay",TURN_TIME * 2);
						ht2.Add("islocal",true);
					  ht2.Add("y",go_Shuffling.transform.eulerAngles.y + 180f);
					  ht2.Add("time",TURN_TIME);
					  // Each card's flip starts the shuffle sound as it begins.
					  ht2.Add("onstart","InitShuffleSound");
					  ht2.Add("onstarttarget",obj_Instantiate.gameObject);
					  iTween.RotateTo(go_Shuffling, ht2);
					}
					
				}
		}
  }
	
	/// <summary>
	/// Called once per round through the ShuffleCard message. With shuffle_Num 3, calls at flow 0,
	/// 1 and 2 shuffle and the call at flow 3 ends shuffling.
	/// </summary>
	public void shuffleCard(){
		int ranNumber = 0;
		int stageValue = 0;
		
		stageValue = int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"]);
		
		if(shuffle_Flow == shuffle_Num){
			endShuffle();
		}else{
			// Zone 1 stages below 7 get a fixed style: stages 0 to 2 use shuffleType1, 3 and 4 use
			// shuffleType2, and 5 and 6 use shuffleType3.
			if(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] == "1" && stageValue < 7){
				if(stageValue < 3){
					shuffleType1();
				}else if(stageValue < 5){
					shuffleType2();
				}else if(stageValue < 7){
					shuffleType3();
				}
			}else{
				// Range(1, 10001) yields 1 to 10000. Rolls of 1 to 3999 give style 1, 4000 to 7999
				// give style 2, and 8000 to 10000 give style 3, roughly 40, 40 and 20 percent.
				ranNumber = Random.Range(1,10001);
				if(ranNumber < CHOICE_TYPE_1){
					shuffleType1();
				}else if(ranNumber < CHOICE_TYPE_1 + CHOICE_TYPE_2){
					shuffleType2();
				}else{
					shuffleType3();
				}
			}
		}
		
		// Runs on the ending call too, so after shuffling ends the count stands one above
		// shuffle_Num.
		shuffle_Flow++;
	}
	
	/// <summary>
	/// Hides the shuffling box and text, makes every card back clickable and starts the countdown.
	/// </summary>
	public void endShuffle(){
		GameObject go_Shuffling = null;
		tk2dButton btn_Back = null;
		go_Shuffle.transform.FindChild("Shuffle_Box").gameObject.SetActive(false);
		go_Shuffle.transform.FindChild("Shuffle_Text").gameObject.SetActive(false);
		
		for(int i =0;i < card_Num;i++){
			go_Shuffling = go_Shuffle.transform.FindChild("Shuffle_List").FindChild("Shuffle_List_" + i.ToString()).gameObject;
			btn_Back = go_Shuffling.transform.FindChild("Shuffle_Back").gameObject.GetComponent<tk2dButton>();
			btn_Back.enabled = true;
		}
		
		countingShuffle();
	}
	
	/// <summary>
	/// Each call is one tick. It lowers Shuffle_Time's number, pops the label from double scale
	/// over 1 s, and calls itself again through the CountingShuffle message. Starting from "3" it
	/// shows 2, 1 and 0 on successive ticks; on the next tick the value would be -1, so a random
	/// card is picked as if clicked. The label text must parse as an integer.
	/// </summary>
	public void countingShuffle(){
		GameObject go_Shuffling = null;
		tk2dTextMesh label_Shuffling = null;
		int tempCount = 0;
		Hashtable ht = new Hashtable();

		// Once a card is chosen the tick chain stops here, so a callback still pending after a
		// click does nothing more.
		if(isClick){
			return;
		}
		go_Shuffling = go_Shuffle.transform.FindChild("Shuffle_TimeLabel").gameObject;
		go_Shuffling.SetActive(true);
		go_Shuffling = go_Shuffle.transform.FindChild("Shuffle_Time").gameObject;
		go_Shuffling.SetActive(true);
		
		label_Shuffling = go_Shuffling.GetComponent<tk2dTextMesh>();
		tempCount = int.Parse(label_Shuffling.text);
		tempCount--;
		
		if(tempCount == -1){
			// The random index is 0 to card_Num - 1. The card's Shuffle_Back child is passed
			// because the click handler reads the card number from obj's parent.
			tempCount = Random.Range(0,card_Num);
			Debug.Log("num : " + card_Num + "\t\tran : " + tempCount);
			go_Shuffling = go_Shuffle.transform.FindChild("Shuffle_List").FindChild("Shuffle_List_" + tempCount.ToString()).FindChild("Shuffle_Back").gameObject;
			//유저에게 클릭이펙트 표시
			onClickShuffleCard(go_Shuffling);
		}else{
			label_Shuffling.text = tempCount.ToString();

			ht.Add("islocal",true);
		  ht.Add("scale",new Vector3(2,2,2));
		  ht.Add("time",1.0f);
		  ht.Add("oncomplete","CountingShuffle");
		  ht.Add("oncompletetarget",obj_Instantiate.gameObject);
			
		  iTween.ScaleFrom(go_Shuffling, ht);
		}
	}
	
	/// <summary>
	/// obj must be a card's Shuffle_Back, because the card number comes from the third part of its
	/// parent's name: Shuffle_List_4 splits into Shuffle, List and 4, giving clickCard 4.
	/// </summary>
	public void onClickShuffleCard(GameObject obj){
		GameObject go_Shuffling = null;
		tk2dButton btn_Back = null;
		tk2dTextMesh label_Text = null;
		tk2dSpriteDefinition targetSprite = null;
		string sendingMsg = string.Empty;
		
		clickCard = int.Parse(obj.transform.parent.gameObject.name.Split('_')[2]);
		go_Shuffling = obj.transform.parent.FindChild("Shuffle_Icon").gameObject;
		targetSprite = go_Shuffling.GetComponent<tk2dSprite>().CurrentSprite;
		
		// A money icon with label 300 gives "money-big 300", and a potion with an empty label
		// gives "Item_Small_Time_Potion N". An untouched card-front icon gives N followed by its
		// label.
		if(targetSprite.name == "card-front"){
			sendingMsg = "N";
		}else{
			sendingMsg = targetSprite.name;
		}
		
		go_Shuffling = obj.transform.parent.FindChild("Shuffle_Reward").gameObject;
		label_Text = go_Shuffling.GetComponent<tk2dTextMesh>();
		if(label_Text.text == string.Empty){
			sendingMsg = sendingMsg + " N";
		}else{
			sendingMsg = sendingMsg + " " + label_Text.text;
		}
		shuffleReward = sendingMsg;
		
		// All backs are disabled at once, so a second card cannot be chosen.
		for(int i =0;i < card_Num;i++){
			go_Shuffling = go_Shuffle.transform.FindChild("Shuffle_List").FindChild("Shuffle_List_" + i.ToString()).gameObject;
			btn_Back = go_Shuffling.transform.FindChild("Shuffle_Back").gameObject.GetComponent<tk2dButton>();
			btn_Back.enabled = false;
		}
		
		// isClick must be set before turnShuffleCard so that it takes the reveal branch; it also
		// ends the countdown.
		isClick = true;
		
		turnShuffleCard();
	}
	
	/// <summary>
	/// Reached through the ShuffleToResult message once the reveal finishes.
	/// </summary>
	public void shuffleToResult(){
		GameManager.SharedGameManager.InitResultReward(shuffleReward);
	}
	
	/// <summary>
	/// Pairs the active cards at random and swaps each pair along a three-point path. The two cards
	/// bend to opposite sides of the midpoint, so they pass each other.
	/// </summary>
	public void shuffleType1(){//마구잡이
    int choiceCount = 0;
		List<int> randomList = new List<int>();
		List<GameObject> listGO_Shuffling = new List<GameObject>();
    Dictionary<int, List<GameObject>> dic = new Dictionary<int, List<GameObject>>();
    
    SoundManager.SharedSoundManager.PlaySFX(3, (int)SFX.SHUFFLE, 0f, 1);
    
		foreach(Transform Child in go_Shuffle.transform.FindChild("Shuffle_List")){
			if(Child.gameObject.activeSelf){
				// Rounding tidies positions left by earlier tweens, so the within-5 tests below
				// treat cards on one row or column as aligned.
				Child.localPosition = new Vector3(Mathf.Round(Child.localPosition.x), Mathf.Round(Child.localPosition.y), Mathf.Round(Child.localPosition.z));
				listGO_Shuffling.Add(Child.gameObject);
			}
		}
		
		choiceCount = listGO_Shuffling.Count;
		
    // Each pass draws two cards without repeats. With an odd count, the leftover card fails the
    // Count < 2 test and stays put: 5 cards give pairs under keys 0 and 1, and then the loop ends.
    for(int i = 0;i < choiceCount;i++){
      int tempInt = 0;
      List<GameObject> go_Shuffling2 = new List<GameObject>();
      
      if(listGO_Shuffling.Count < 2){
      		i = choiceCount;
      }else{
	      tempInt = Random.Range(0, listGO_Shuffling.Count);
	      go_Shuffling2.Add(listGO_Shuffling[tempInt]);
	      listGO_Shuffling.RemoveAt(tempInt);
	      
	      tempInt = Random.Range(0, listGO_Shuffling.Count);
	      go_Shuffling2.Add(listGO_Shuffling[tempInt]);
	      listGO_Shuffling.RemoveAt(tempInt);
	      
	      dic.Add(i, go_Shuffling2);
      }
    }
    
    randomList = new List<int>(dic.Keys);
    
    for(int i = 0; i < randomList.Count;i++){
      Hashtable ht = new Hashtable();
      Hashtable ht2 = new Hashtable();
      Vector3[] pos = new Vector3[3];
      Vector3[] pos2 = new Vector3[3];
      
      // pos runs from card 0 to card 1 and pos2 the reverse; each passes through its own midpoint.
      pos[0] = dic[randomList[i]][0].transform.localPosition;
      pos[2] = dic[randomList[i]][1].transform.localPosition;
      
      pos2[0] = dic[randomList[i]][1].transform.localPosition;
      pos2[2] = dic[randomList[i]][0].transform.localPosition;
      
      // Same row (y within 5) with card 0 on the right: card 0's midpoint drops by 120 and card
      // 1's rises by 120. Card 0 at (852, 480) and card 1 at (284, 480) give (568, 360) and (568,
      // 600).
      if(dic[randomList[i]][0].transform.localPosition.x > dic[randomList[i]][1].transform.localPosition.x && Mathf.Abs(dic[randomList[i]][0].transform.localPosition.y - dic[randomList[i]][1].transform.localPosition.y) < 5){
      		pos[1] = new Vector3(dic[randomList[i]][1].transform.localPosition.x,dic[randomList[i]][1].transform.localPosition.y,0) + new Vector3((dic[randomList[i]][0].transform.localPosition.x - dic[randomList[i]][1].transform.localPosition.x) / 2,(dic[randomList[i]][0].transform.localPosition.y - dic[randomList[i]][1].transform.localPosition.y) / 2,0) - new Vector3(0,SHUFFLE_POS,0);
					pos2[1] = new Vector3(dic[randomList[i]][1].transform.localPosition.x,dic[randomList[i]][1].transform.localPosition.y,0) + new Vector3((dic[randomList[i]][0].transform.localPosition.x - dic[randomList[i]][1].transform.localPosition.x) / 2,(dic[randomList[i]][0].transform.localPosition.y - dic[randomList[i]][1].transform.localPosition.y) / 2,0) + new Vector3(0,SHUFFLE_POS,0);
      }else if(dic[randomList[i]][0].transform.localPosition.x < dic[randomList[i]][1].transform.localPosition.x && Mathf.Abs(dic[randomList[i]][0].transform.localPosition.y - dic[randomList[i]][1].transform.localPosition.y) < 5){
      		pos[1] = new Vector3(dic[randomList[i]][0].transform.localPosition.x,dic[randomList[i]][0].transform.localPosition.y,0) + new Vector3((dic[randomList[i]][1].transform.localPosition.x - dic[randomList[i]][0].transform.localPosition.x) / 2,(dic[randomList[i]][0].transform.localPosition.y - dic[randomList[i]][1].transform.localPosition.y) / 2,0) + new Vector3(0, SHUFFLE_POS, 0);
					pos2[1] = new Vector3(dic[randomList[i]][0].transform.localPosition.x,dic[randomList[i]][0].transform.localPosition.y,0) + new Vector3((dic[randomList[i]][1].transform.localPosition.x - dic[randomList[i]][0].transform.localPosition.x) / 2,(dic[randomList[i]][0].transform.localPosition.y - dic[randomList[i]][1].transform.localPosition.y) / 2,0) - new Vector3(0, SHUFFLE_POS, 0);
      }else if(Mathf.Abs(dic[randomList[i]][0].transform.localPosition.x - dic[randomList[i]][1].transform.localPosition.x) < 5 && dic[randomList[i]][0].transform.localPosition.y > dic[randomList[i]][1].transform.localPosition.y){
      		 pos[1] = new Vector3(dic[randomList[i]][1].transform.localPosition.x,dic[randomList[i]][1].transform.localPosition.y,0) + new Vector3((dic[randomList[i]][1].transform.localPosition.x - dic[randomList[i]][0].transform.localPosition.x) / 2,(dic[randomList[i]][0].transform.localPosition.y - dic[randomList[i]][1].transform.localPosition.y) / 2,0) + new Vector3(SHUFFLE_POS,0,0);
						pos2[1] = new Vector3(dic[randomList[i]][1].transform.localPosition.x,dic[randomList[i]][1].transform.localPosition.y,0) + new Vector3((dic[randomList[i]][1].transform.localPosition.x - dic[randomList[i]][0].transform.localPosition.x) / 2,(dic[randomList[i]][0].transform.localPosition.y - dic[randomList[i]][1].transform.localPosition.y) / 2,0) - new Vector3(SHUFFLE_POS,0,0);
      }else if(Mathf.Abs(dic[randomList[i]][0].transform.localPosition.x - dic[randomList[i]][1].transform.localPosition.x) < 5 && dic[randomList[i]][0].transform.localPosition.y < dic[randomList[i]][1].transform.localPosition.y){
      		pos[1] = new Vector3(dic[randomList[i]][0].transform.localPosition.x,dic[randomList[i]][0].transform.localPosition.y,0) + new Vector3((dic[randomList[i]][1].transform.localPosition.x - dic[randomList[i]][0].transform.localPosition.x) / 2,(dic[randomList[i]][1].transform.localPosition.y - dic[randomList[i]][0].transform.localPosition.y) / 2,0) - new Vector3(SHUFFLE_POS,0,0);
      		pos2[1] = new Vector3(dic[randomList[i]][0].transform.localPosition.x,dic[randomList[i]][0].transform.localPosition.y,0) + new Vector3((dic[randomList[i]][1].transform.localPosition.x - dic[randomList[i]][0].transform.localPosition.x) / 2,(dic[randomList[i]][1].transform.localPosition.y - dic[randomList[i]][0].transform.localPosition.y) / 2,0) + new Vector3(SHUFFLE_POS,0,0);
      }else if(dic[randomList[i]][0].transform.localPosition.x > dic[randomList[i]][1].transform.localPosition.x && dic[randomList[i]][0].transform.localPosition.y > dic[randomList[i]][1].transform.localPosition.y){
      		pos[1] = new Vector3(dic[randomList[i]][1].transform.localPosition.x,dic[randomList[i]][1].transform.localPosition.y,0) + new Vector3((dic[randomList[i]][0].transform.localPosition.x - dic[randomList[i]][1].transform.localPosition.x) / 2,(dic[randomList[i]][0].transform.localPosition.y - dic[randomList[i]][1].transform.localPosition.y) / 2,0) - new Vector3(0,SHUFFLE_POS,0);
					pos2[1] = new Vector3(dic[randomList[i]][1].transform.localPosition.x,dic[randomList[i]][1].transform.localPosition.y,0) + new Vector3((dic[randomList[i]][0].transform.localPosition.x - dic[randomList[i]][1].transform.localPosition.x) / 2,(dic[randomList[i]][0].transform.localPosition.y - dic[randomList[i]][1].transform.localPosition.y) / 2,0) + new Vector3(0,SHUFFLE_POS,0);
      }else if(dic[randomList[i]][0].transform.localPosition.x > dic[randomList[i]][1].transform.localPosition.x && dic[randomList[i]][0].transform.localPosition.y < dic[randomList[i]][1].transform.localPosition.y){
      		pos[1] = new Vector3(dic[randomList[i]][1].transform.localPosition.x,dic[randomList[i]][0].transform.localPosition.y,0) + new Vector3((dic[randomList[i]][0].transform.localPosition.x - dic[randomList[i]][1].transform.localPosition.x) / 2,(dic[randomList[i]][1].transform.localPosition.y - dic[randomList[i]][0].transform.localPosition.y) / 2,0) - new Vector3(0,SHUFFLE_POS,0);
					pos2[1] = new Vector3(dic[randomList[i]][1].transform.localPosition.x,dic[randomList[i]][0].transform.localPosition.y,0) + new Vector3((dic[randomList[i]][0].transform.localPosition.x - dic[randomList[i]][1].transform.localPosition.x) / 2,(dic[randomList[i]][1].transform.localPosition.y - dic[randomList[i]][0].transform.localPosition.y) / 2,0) + new Vector3(0,SHUFFLE_POS,0);
      }else if(dic[randomList[i]][0].transform.localPosition.x < dic[randomList[i]][1].transform.localPosition.x && dic[randomList[i]][0].transform.localPosition.y > dic[randomList[i]][1].transform.localPosition.y){
      		pos[1] = new Vector3(dic[randomList[i]][0].transform.localPosition.x,dic[randomList[i]][1].transform.localPosition.y,0) + new Vector3((dic[randomList[i]][1].transform.localPosition.x - dic[randomList[i]][0].transform.localPosition.x) / 2,(dic[randomList[i]][0].transform.localPosition.y - dic[randomList[i]][1].transform.localPosition.y) / 2,0) + new Vector3(0,SHUFFLE_POS,0);
					pos2[1] = new Vector3(dic[randomList[i]][0].transform.localPosition.x,dic[randomList[i]][1].transform.localPosition.y,0) + new Vector3((dic[randomList[i]][1].transform.localPosition.x - dic[randomList[i]][0].transform.localPosition.x) / 2,(dic[randomList[i]][0].transform.localPosition.y - dic[randomList[i]][1].transform.localPosition.y) / 2,0) - new Vector3(0,SHUFFLE_POS,0);
      }else if(dic[randomList[i]][0].transform.localPosition.x < dic[randomList[i]][1].transform.localPosition.x && dic[randomList[i]][0].transform.localPosition.y < dic[randomList[i]][1].transform.localPosition.y){
      		pos[1] = new Vector3(dic[randomList[i]][0].transform.localPosition.x,dic[randomList[i]][0].transform.localPosition.y,0) + new Vector3((dic[randomList[i]][1].transform.localPosition.x - dic[randomList[i]][0].transform.localPosition.x) / 2,(dic[randomList[i]][1].transform.localPosition.y - dic[randomList[i]][0].transform.localPosition.y) / 2,0) + new Vector3(0, SHUFFLE_POS, 0);
					pos2[1] = new Vector3(dic[randomList[i]][0].transform.localPosition.x,dic[randomList[i]][0].transform.localPosition.y,0) + new Vector3((dic[randomList[i]][1].transform.localPosition.x - dic[randomList[i]][0].transform.localPosition.x) / 2,(dic[randomList[i]][1].transform.localPosition.y - dic[randomList[i]][0].transform.localPosition.y) / 2,0) - new Vector3(0, SHUFFLE_POS, 0);
      }
      
      // Every pair shares one duration, so the last pair ends with the rest, and its end sends
      // ShuffleCard for the next round.
      if(i == randomList.Count - 1){
	      ht.Add("oncomplete","ShuffleCard");
				ht.Add("oncompletetarget",obj_Instantiate.gameObject);
			}
      // With movetopath false, iTween does not first travel to the path start; the path already
      // begins at the card's own position.
      ht.Add("movetopath",false);
      ht.Add("path",pos);
      ht.Add("islocal",true);
      ht.Add("time",DEFAULT_SHUFFLE_TIME - (GAP_SHUFFLE_TIME * (shuffle_Speed -1)));
      iTween.MoveTo(dic[randomList[i]][0], ht);
      ht2.Add("movetopath",false);
      ht2.Add("path",pos2);
      ht2.Add("islocal",true);
      ht2.Add("time",DEFAULT_SHUFFLE_TIME - (GAP_SHUFFLE_TIME * (shuffle_Speed -1)));
      iTween.MoveTo(dic[randomList[i]][1], ht2);
    }
  }
	
	/// <summary>
	/// Uses the same random pairing as shuffleType1, but each pair trades places along a straight
	/// line.
	/// </summary>
	public void shuffleType2(){
		int choiceCount = 0;
		List<int> randomList = new List<int>();
		List<GameObject> listGO_Shuffling = new List<GameObject>();
    Dictionary<int, List<GameObject>> dic = new Dictionary<int, List<GameObject>>();
		
		SoundManager.SharedSoundManager.PlaySFX(3, (int)SFX.SHUFFLE, 0f, 1);
		
    foreach(Transform Child in go_Shuffle.transform.FindChild("Shuffle_List")){
				if(Child.gameObject.activeSelf){
					listGO_Shuffling.Add(Child.gameObject);
				}
			}
			
			choiceCount = listGO_Shuffling.Count;
			
			for(int i = 0;i < choiceCount;i++){
	      int tempInt = 0;
	      List<GameObject> go_Shuffling2 = new List<GameObject>();
	      
	      if(listGO_Shuffling.Count < 2){
	      		i = choiceCount;
	      }else{
		      tempInt = Random.Range(0, listGO_Shuffling.Count);
		      go_Shuffling2.Add(listGO_Shuffling[tempInt]);
		      listGO_Shuffling.RemoveAt(tempInt);
		      
		      tempInt = Random.Range(0, listGO_Shuffling.Count);
		      go_Shuffling2.Add(listGO_Shuffling[tempInt]);
		      listGO_Shuffling.RemoveAt(tempInt);
		      
		      dic.Add(i, go_Shuffling2);
	      }
	    }
	    
	    randomList = new List<int>(dic.Keys);
	    
	    for(int i = 0; i < randomList.Count;i++){
	    	Hashtable ht = new Hashtable();
	    	Hashtable ht2 = new Hashtable();
	      
	      if(i == randomList.Count - 1){
		      ht.Add("oncomplete","ShuffleCard");
					ht.Add("oncompletetarget",obj_Instantiate.gameObject);
				}
	      ht.Add("islocal", true);
				// Both targets are read before either tween moves anything, and Vector3 is a value
				// type, so each card heads for the other card's starting slot.
				ht.Add("position", dic[randomList[i]][1].transform.localPosition);
				ht.Add("time", DEFAULT_SHUFFLE_TIME - (GAP_SHUFFLE_TIME * (shuffle_Speed -1)));
				iTween.MoveTo(dic[randomList[i]][0], ht);
				
				ht2.Add("islocal", true);
				ht2.Add("position", dic[randomList[i]][0].transform.localPosition);
				ht2.Add("time", DEFAULT_SHUFFLE_TIME - (GAP_SHUFFLE_TIME * (shuffle_Speed -1)));
				iTween.MoveTo(dic[randomList[i]][1], ht2);
			}
	}
	
	/// <summary>
	/// Gathers the cards into one pile and deals them out again. A random card stays as the pile,
	/// and the others slide onto it one after another. secondShuffleType3 then sends the pile card
	/// and the others out to the remaining slots.
	/// </summary>
	public void shuffleType3(){
		GameObject go_Shuffling = null;
		tk2dSprite sprite_Reward = null;
		tk2dTextMesh label_Text = null;
		int tempInt = 0;
		List<GameObject> listGO_Shuffling = new List<GameObject>();
		
		// Renames each card after the slot it currently occupies (within 10 units), so
		// Shuffle_List_i is the card at positionOrigin_List[i] for the lookup below.
		for(int i = 0;i < positionOrigin_List.Count;i++){
			foreach(Transform Child in go_Shuffle.transform.FindChild("Shuffle_List")){
				if(Child.gameObject.activeSelf && Mathf.Abs(Vector3.Distance(positionOrigin_List[i], Child.localPosition)) < 10){
					Child.gameObject.name = Child.gameObject.name.Substring(0,Child.gameObject.name.LastIndexOf('_')) + "_" + i.ToString();
				}
			}
		}
		
		for(int i =0; i < positionOrigin_List.Count;i++){
			go_Shuffling = go_Shuffle.transform.FindChild("Shuffle_List").FindChild("Shuffle_List_" + i.ToString()).gameObject;
			listGO_Shuffling.Add(go_Shuffling);
			positionType3_List.Add(positionOrigin_List[i]);
		}
		
		tempInt = listGO_Shuffling.Count;
		
		
		// The first pass moves a random card to the front and drops its slot from
		// positionType3_List; every pass then appends the next card in slot order. With 4 cards
		// and the random index 2, shuffleType3_List becomes c2, c0, c1, c3 and positionType3_List
		// becomes p0, p1, p3.
		for(int i = 0; i < tempInt;i++){
			int Rand = 0;
			
			if(listGO_Shuffling.Count == 0){
				i = tempInt;
			}else{
				if(shuffleType3_List.Count == 0){
					Rand = Random.Range(0, listGO_Shuffling.Count);
					shuffleType3_List.Add(listGO_Shuffling[Rand]);
					listGO_Shuffling.RemoveAt(Rand);
					positionType3_List.RemoveAt(Rand);
				}
				
				shuffleType3_List.Add(listGO_Shuffling[0]);
				listGO_Shuffling.RemoveAt(0);
			}
		}
		
		tempInt = shuffleType3_List.Count;
		
		// Sorting order rises with list position, so each arriving card stacks above the cards
		// already on the pile.
		for(int i = 0 ; i < tempInt;i++){
			Hashtable ht = new Hashtable();
			sprite_Reward = shuffleType3_List[i].transform.FindChild("Shuffle_Back").gameObject.GetComponent<tk2dSprite>();
			sprite_Reward.SortingOrder = SHUFFLE_LAYER+i;
			sprite_Reward = shuffleType3_List[i].transform.FindChild("Shuffle_Front").gameObject.GetComponent<tk2dSprite>();
			sprite_Reward.SortingOrder = SHUFFLE_LAYER+i;
			sprite_Reward = shuffleType3_List[i].transform.FindChild("Shuffle_Icon").gameObject.GetComponent<tk2dSprite>();
			sprite_Reward.SortingOrder = SHUFFLE_LAYER+i;
			label_Text = shuffleType3_List[i].transform.FindChild("Shuffle_Reward").gameObject.GetComponent<tk2dTextMesh>();
			label_Text.SortingOrder = SHUFFLE_LAYER+i;
			
			// The pile card does not move in this phase.
			if(i == 0)
				continue;
			if(i == tempInt - 1){
				ht.Add("oncomplete","SecondShuffleType3");
				ht.Add("oncompletetarget",obj_Instantiate.gameObject);
			}
			// Start times are staggered by i. At speed 1, card 1 leaves after 0.4 s and card 2
			// after 0.8 s, each moving for 0.9 s; the last mover's end sends SecondShuffleType3.
			ht.Add("delay",(TYPE3_SHUFFLE_TIME - 0.1f * (shuffle_Speed -1)) * i);
			ht.Add("islocal",true);
			ht.Add("position", shuffleType3_List[0].transform.localPosition);
			ht.Add("time", (DEFAULT_SHUFFLE_TIME - (GAP_SHUFFLE_TIME * (shuffle_Speed -1))));
			ht.Add("onstart","InitShuffleSound");
			ht.Add("onstarttarget",obj_Instantiate.gameObject);
			iTween.MoveTo(shuffleType3_List[i], ht);
		}
	}
	
	/// <summary>
	/// Pairs shuffleType3_List[i] with positionType3_List[i]. The position list is one shorter, so
	/// the last card stays on the pile card's old slot. In the 4-card case c2 goes to p0, c0 to p1
	/// and c1 to p3, while c3 stays at p2.
	/// </summary>
	public void secondShuffleType3(){
		int listCount = 0;
		
		// With both lists empty, no tweens start and no ShuffleCard message is sent.
		if(shuffleType3_List.Count == 0 && positionType3_List.Count == 0){
		
		}else{
			listCount = positionType3_List.Count;
			
			for(int i = 0; i < listCount;i++){
				Hashtable ht = new Hashtable();
				
				if(i == listCount - 1){
					ht.Add("oncomplete","ShuffleCard");
					ht.Add("oncompletetarget",obj_Instantiate.gameObject);
				}
				// Card 0 leaves at once and the rest follow at the same stagger as the gathering
				// step; the last scheduled move sends ShuffleCard.
				ht.Add("delay",(TYPE3_SHUFFLE_TIME - 0.1f * (shuffle_Speed -1)) * i);
				ht.Add("islocal",true);
				ht.Add("position", positionType3_List[i]);
				ht.Add("time", (DEFAULT_SHUFFLE_TIME - (GAP_SHUFFLE_TIME * (shuffle_Speed -1))));
				ht.Add("onstart","InitShuffleSound");
				ht.Add("onstarttarget",obj_Instantiate.gameObject);
				iTween.MoveTo(shuffleType3_List[i], ht);
			}
			
			// The tweens already hold their targets and objects, so both lists are emptied at
			// once, ready for the next shuffleType3 round.
			shuffleType3_List.Clear();
			positionType3_List.Clear();
		}
	}
	
	/// <summary>
	/// Played at the start of each staggered move or flip that names InitShuffleSound.
	/// </summary>
	public void initShuffleSound(){
		SoundManager.SharedSoundManager.PlaySFX(3, (int)SFX.SHUFFLE, 0f, 1);
	}
	
	/// <summary>
	/// "ShuffleBar" plays Start once and then loops Wait; any other value plays End once on the
	/// same object.
	/// </summary>
	public void setShuffleTutorial(string value){
		GameObject go_Temp = null;
		SkeletonAnimation spine_Anim = null;
		
		go_ShuffleTutorial.SetActive(true);
		
		switch(value){
		case "ShuffleBar":
			go_Temp = go_ShuffleTutorial.transform.FindChild("Tutorial_ShuffleBar").gameObject;
			spine_Anim = go_Temp.GetComponent<SkeletonAnimation>();
			spine_Anim.state.SetAnimation(0,"Start",false);
			spine_Anim.state.AddAnimation(0,"Wait",true, 0);
			break;
		default:
			go_Temp = go_ShuffleTutorial.transform.FindChild("Tutorial_ShuffleBar").gameObject;
			spine_Anim = go_Temp.GetComponent<SkeletonAnimation>();
			spine_Anim.state.SetAnimation(0,"End",false);
			break;
		}
		
	}
	
	/// <summary>
	/// Marks tutorial 7 done before calling turnShuffleCard, so that call takes the flip branch
	/// instead of starting the tutorial again.
	/// </summary>
	public void completeShuffleTutorial(){
		go_ShuffleTutorial.SetActive(false);
    GameManager.SharedGameManager.SetTutorialStatus(7, "true");
		turnShuffleCard();
	}
	
	/// <summary>
	/// Loads the language font for the timer, the timer label and the template reward label, and
	/// ShuffleCollection sprites for the label, the box and the template card parts. Changes to the
	/// template reach the cards only through the clones that firstSettingShuffle makes afterwards.
	/// </summary>
	private void settingShuffleSprite(){
		GameObject go_Temp = null;
		tk2dSprite sprite_Temp = null;
		tk2dButton btn_Temp = null;
		tk2dTextMesh label_Temp = null;
		AssetBundle ab_AssetBundle = null;
		
		ab_AssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle(GameManager.SharedGameManager.GetCurrentLanguageValue() + "_MainFont");
		
		go_Temp = go_Shuffle.transform.FindChild("Shuffle_Time").gameObject;
		label_Temp = go_Temp.GetComponent<tk2dTextMesh>();
		label_Temp.font = ((GameObject)ab_AssetBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
		label_Temp.maxChars = 10;
		// The timer sorts at SHUFFLE_LAYER + 110, above the pile orders that shuffleType3 assigns
		// for up to eight cards.
		label_Temp.SortingOrder = SHUFFLE_LAYER + 110;
		go_Temp.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
		
		
		go_Temp = go_Shuffle.transform.FindChild("Shuffle_List").FindChild("Shuffle_List_").FindChild("Shuffle_Reward").gameObject;
		label_Temp = go_Temp.GetComponent<tk2dTextMesh>();
		label_Temp.font = ((GameObject)ab_AssetBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
		label_Temp.maxChars = 16;
		label_Temp.SortingOrder = STANDARD_LAYER + 10;
		go_Temp.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
		
		go_Temp = go_Shuffle.transform.FindChild("Shuffle_TimeLabel").gameObject;
		label_Temp = go_Temp.GetComponent<tk2dTextMesh>();
		label_Temp.font = ((GameObject)ab_AssetBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
		label_Temp.maxChars = 12;
		label_Temp.SortingOrder = SHUFFLE_LAYER + 110;
		go_Temp.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
		
		
		ab_AssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ShuffleCollection");
		
		go_Temp = go_Shuffle.transform.FindChild("Shuffle_Label").gameObject;
		go_Temp.AddComponent<tk2dSprite>();
		sprite_Temp = go_Temp.GetComponent<tk2dSprite>();
		sprite_Temp.Collection = ((GameObject)ab_AssetBundle.Load("ShuffleCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite_Temp.SetSprite("shuffle");
		sprite_Temp.SortingOrder = STANDARD_LAYER + 100;
		sprite_Temp.Build();
		
		go_Temp = go_Shuffle.transform.FindChild("Shuffle_List").FindChild("Shuffle_List_").FindChild("Shuffle_Icon").gameObject;
		go_Temp.AddComponent<tk2dSprite>();
		sprite_Temp = go_Temp.GetComponent<tk2dSprite>();
		sprite_Temp.Collection = ((GameObject)ab_AssetBundle.Load("ShuffleCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite_Temp.SetSprite("card-front");
		sprite_Temp.SortingOrder = STANDARD_LAYER + 10;
		sprite_Temp.Build();
		
		go_Temp = go_Shuffle.transform.FindChild("Shuffle_List").FindChild("Shuffle_List_").FindChild("Shuffle_Front").gameObject;
		go_Temp.AddComponent<tk2dSprite>();
		sprite_Temp = go_Temp.GetComponent<tk2dSprite>();
		sprite_Temp.Collection = ((GameObject)ab_AssetBundle.Load("ShuffleCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite_Temp.SetSprite("card-front");
		sprite_Temp.SortingOrder = STANDARD_LAYER + 10;
		sprite_Temp.Build();
		
		// Every button state uses card-back, and the press scale is 1 with no time, so pressing
		// changes nothing on screen; the press sends OnClickShuffleCard to the Mono object.
		go_Temp = go_Shuffle.transform.FindChild("Shuffle_List").FindChild("Shuffle_List_").FindChild("Shuffle_Back").gameObject;
		go_Temp.AddComponent<tk2dSprite>();
		sprite_Temp = go_Temp.GetComponent<tk2dSprite>();
		sprite_Temp.Collection = ((GameObject)ab_AssetBundle.Load("ShuffleCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite_Temp.SetSprite("card-back");
		sprite_Temp.SortingOrder = STANDARD_LAYER + 10;
		sprite_Temp.FlipX = true;
		sprite_Temp.Build();
		go_Temp.AddComponent<tk2dButton>();
		btn_Temp = go_Temp.GetComponent<tk2dButton>();
		btn_Temp.buttonPressedSprite = "card-back";
		btn_Temp.buttonDownSprite = "card-back";
		btn_Temp.buttonUpSprite = "card-back";
		btn_Temp.targetObject = obj_Instantiate.gameObject;
		btn_Temp.messageName = "OnClickShuffleCard";
		btn_Temp.targetScale = 1f;
		btn_Temp.scaleTime = 0f;
		
		go_Temp = go_Shuffle.transform.FindChild("Shuffle_Box").gameObject;
		go_Temp.AddComponent<tk2dSprite>();
		sprite_Temp = go_Temp.GetComponent<tk2dSprite>();
		sprite_Temp.Collection = ((GameObject)ab_AssetBundle.Load("ShuffleCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite_Temp.SetSprite("shuffling_box");
		sprite_Temp.SortingOrder = STANDARD_LAYER + 10;
		sprite_Temp.Build();
		
		// The spine text's sub renderers are spawned at SHUFFLE_LAYER.
		ab_AssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Shuffling_SkeletonData");
		go_Temp = go_Shuffle.transform.FindChild("Shuffle_Text").gameObject;
		go_Temp.AddComponent<SkeletonAnimation>();
		go_Temp.AddComponent<SkeletonUtility>();
		go_Temp.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)ab_AssetBundle.Load("Shuffling_effect_SkeletonData");
		go_Temp.GetComponent<SkeletonRenderer>().Reset();
    go_Temp.GetComponent<SkeletonUtility>().SpawnSubRenderers(SHUFFLE_LAYER);
    
    // The tutorial skeleton is loaded only while tutorial 7 is unfinished. The overlay is switched
    // on for this setup and off again, and setShuffleTutorial shows it later.
    if(GameManager.SharedGameManager.GetTutorialStatus(7).Equals("false")){
			go_ShuffleTutorial.SetActive(true);
			ab_AssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_ShuffleBar_SkeletonData");
			go_Temp = go_ShuffleTutorial.transform.FindChild("Tutorial_ShuffleBar").gameObject;
			go_Temp.AddComponent<SkeletonAnimation>();
			go_Temp.AddComponent<SkeletonUtility>();
			go_Temp.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)ab_AssetBundle.Load("Tutorial_ShuffleBar_SkeletonData");
			go_Temp.GetComponent<SkeletonRenderer>().Reset();
			go_Temp.GetComponent<SkeletonUtility>().SpawnSubRenderers(10030);
			go_ShuffleTutorial.SetActive(false);
		}
	}
	
	/// <summary>
	/// Removes, through DeleteComponent on the Mono object, the sprite, button and spine components
	/// and the MeshRenderer and MeshFilter on the objects settingShuffleSprite dressed. The clones
	/// made by firstSettingShuffle are not touched here.
	/// </summary>
	private void removingShuffleSprite(){
		GameObject go_Temp = null;
		go_Temp = go_Shuffle.transform.FindChild("Shuffle_Label").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshFilter>());
		
		go_Temp = go_Shuffle.transform.FindChild("Shuffle_Box").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshFilter>());
		
		go_Temp = go_Shuffle.transform.FindChild("Shuffle_List").FindChild("Shuffle_List_").FindChild("Shuffle_Icon").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshFilter>());
		
		go_Temp = go_Shuffle.transform.FindChild("Shuffle_List").FindChild("Shuffle_List_").FindChild("Shuffle_Front").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshFilter>());
		
		go_Temp = go_Shuffle.transform.FindChild("Shuffle_List").FindChild("Shuffle_List_").FindChild("Shuffle_Back").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshFilter>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<tk2dButton>());
		
		go_Temp = go_Shuffle.transform.FindChild("Shuffle_Text").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonUtility>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonAnimation>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshFilter>());
		// The "Submesh 0" child must exist. It is deactivated and unparented before going to
		// DeleteBasket, so it leaves the UI hierarchy at once.
		go_Temp = go_Temp.transform.FindChild("Submesh 0").gameObject;
		go_Temp.SetActive(false);
		go_Temp.transform.parent = null;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(go_Temp);
		
		go_Temp = go_ShuffleTutorial.transform.FindChild("Tutorial_ShuffleBar").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonUtility>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonAnimation>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshFilter>());
		
		// Unlike Shuffle_Text, this submesh is detached only when the object has children;
		// settingShuffleSprite spawns its sub renderers only while tutorial 7 is unfinished.
		if(go_Temp.transform.childCount != 0){
			go_Temp = go_Temp.transform.FindChild("Submesh 0").gameObject;
			go_Temp.SetActive(false);
			go_Temp.transform.parent = null;
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(go_Temp);
		}
	}
}
