/*
 * Loads nineteen setting tables from JSON files once, at construction, and serves their rows as
 * string-to-string dictionaries. Each table maps a row key, normally the text of the row's first
 * column, to a dictionary from column name to cell text. Column names come from the first row of
 * each file. Integer ids are turned into text before lookup, so id 5 finds only the key "5". The
 * Zone and Shuffle lookups work differently: they walk rows through the consecutive keys "1", "2",
 * … and filter on column values.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;

public class GameDataTable
{
	/// <summary>
	/// Every table below maps a row key to that row's column-name-to-text dictionary. All of them
	/// are filled only by the constructor.
	/// </summary>
	private Dictionary<string, Dictionary<string, string>> stageDataTable_ = new Dictionary<string, Dictionary<string, string>>();
	private Dictionary<string, Dictionary<string, string>> extendDataTable_ = new Dictionary<string, Dictionary<string, string>>();
	private Dictionary<string, Dictionary<string, string>> blockIndexDataTable_ = new Dictionary<string, Dictionary<string, string>>();
	private Dictionary<string, Dictionary<string, string>> materialIndexDataTable_ = new Dictionary<string, Dictionary<string, string>>();
	private Dictionary<string, Dictionary<string, string>> materialDrop1DataTable_ = new Dictionary<string, Dictionary<string, string>>();
	private Dictionary<string, Dictionary<string, string>> materialDrop2DataTable_ = new Dictionary<string, Dictionary<string, string>>();
	/// <summary>
	/// Keyed by the first two columns joined with "_" rather than by the first column alone,
	/// because one first-column value can appear on several rows here.
	/// </summary>
	private Dictionary<string, Dictionary<string, string>> weaponMaterialDataTable_ = new Dictionary<string, Dictionary<string, string>>();
	private Dictionary<string, Dictionary<string, string>> skillIndexDataTable_ = new Dictionary<string, Dictionary<string, string>>();
	private Dictionary<string, Dictionary<string, string>> itemDataTable_ = new Dictionary<string, Dictionary<string, string>>();
	/// <summary>
	/// The scans in getZoneDataTable and getStageDataTable(zone, stage) expect this table's keys to
	/// run "1" to N with no gaps.
	/// </summary>
	private Dictionary<string, Dictionary<string, string>> stageZoneDataTable_ = new Dictionary<string, Dictionary<string, string>>();
	private Dictionary<string, Dictionary<string, string>> weaponDataTable_ = new Dictionary<string, Dictionary<string, string>>();
	private Dictionary<string, Dictionary<string, string>> characterDataTable_ = new Dictionary<string, Dictionary<string, string>>();
	private Dictionary<string, Dictionary<string, string>> equipmentDataTable_ = new Dictionary<string, Dictionary<string, string>>();
	private Dictionary<string, Dictionary<string, string>> shuffleDataTable_ = new Dictionary<string, Dictionary<string, string>>();
	private Dictionary<string, Dictionary<string, string>> tutorialDataTable_ = new Dictionary<string, Dictionary<string, string>>();
	private Dictionary<string, Dictionary<string, string>> tipDataTable_ = new Dictionary<string, Dictionary<string, string>>();
	private Dictionary<string, Dictionary<string, string>> cashShopDataTable_ = new Dictionary<string, Dictionary<string, string>>();
	private Dictionary<string, Dictionary<string, string>> cashShop1DataTable_ = new Dictionary<string, Dictionary<string, string>>();
	private Dictionary<string, Dictionary<string, string>> textDataTable_ = new Dictionary<string, Dictionary<string, string>>();

	/// <summary>
	/// Does all loading in one pass over the files, in a fixed order. An exception from any file
	/// stops construction, and no instance is produced.
	/// </summary>
	public GameDataTable()
	{
		JSONParser jsonParser = new JSONParser();
		JSONNode textData;

		// Each block from here on repeats the same steps for one file: load it, take column names
		// from its first row, then copy every row into the matching table.
		textData = jsonParser.LoadFile("Data/SettingData/Stage");
		// Only the first row supplies column names. Cell j of every row is stored under the first
		// row's name j, so all rows must list their columns in the same order. A row with more
		// cells than the first row runs past the end of this list.
		ArrayList textDataKeys = textData[0].GetKeys();
		
		for (int i = 0 ; i < textData.Count ; i ++)
		{
			Dictionary<string, string> temp = new Dictionary<string, string>();
			
			for (int j = 0 ; j < textData[i].Count ; j ++)
			{
				// The string cast stores each cell as text whatever its JSON type. A cell holding
				// 3 is stored as "3".
				temp.Add(textDataKeys[j].ToString(), (string)textData[i][j]);
			}			
			// Dictionary.Add throws ArgumentException on a repeated key, so two rows with the same
			// first-column value stop construction.
			stageDataTable_.Add( (string)textData[i][0], temp );			
		}		

		textData = jsonParser.LoadFile("Data/SettingData/Extend");
		textDataKeys = textData[0].GetKeys();
		
		for (int i = 0 ; i < textData.Count ; i ++)
		{
			Dictionary<string, string> temp = new Dictionary<string, string>();
			
			for (int j = 0 ; j < textData[i].Count ; j ++)
			{
				temp.Add(textDataKeys[j].ToString(), (string)textData[i][j]);
			}			
			extendDataTable_.Add( (string)textData[i][0], temp );			
		}				

		textData = jsonParser.LoadFile("Data/SettingData/Block Index");
		textDataKeys = textData[0].GetKeys();
		
		for (int i = 0 ; i < textData.Count ; i ++)
		{
			Dictionary<string, string> temp = new Dictionary<string, string>();
			
			for (int j = 0 ; j < textData[i].Count ; j ++)
			{
				temp.Add(textDataKeys[j].ToString(), (string)textData[i][j]);
			}			
			blockIndexDataTable_.Add( (string)textData[i][0], temp );			
		}
		
		textData = jsonParser.LoadFile("Data/SettingData/Material Index");
		textDataKeys = textData[0].GetKeys();
		
		for (int i = 0 ; i < textData.Count ; i ++)
		{
			Dictionary<string, string> temp = new Dictionary<string, string>();
			
			for (int j = 0 ; j < textData[i].Count ; j ++)
			{
				temp.Add(textDataKeys[j].ToString(), (string)textData[i][j]);
			}			
			materialIndexDataTable_.Add( (string)textData[i][0], temp );			
		}		

		textData = jsonParser.LoadFile("Data/SettingData/Material Drop1");
		textDataKeys = textData[0].GetKeys();
		
		for (int i = 0 ; i < textData.Count ; i ++)
		{
			Dictionary<string, string> temp = new Dictionary<string, string>();
			
			for (int j = 0 ; j < textData[i].Count ; j ++)
			{
				temp.Add(textDataKeys[j].ToString(), (string)textData[i][j]);
			}			
			materialDrop1DataTable_.Add( (string)textData[i][0], temp );			
		}				
		
		textData = jsonParser.LoadFile("Data/SettingData/Material Drop2");
		textDataKeys = textData[0].GetKeys();
		
		for (int i = 0 ; i < textData.Count ; i ++)
		{
			Dictionary<string, string> temp = new Dictionary<string, string>();
			
			for (int j = 0 ; j < textData[i].Count ; j ++)
			{
				temp.Add(textDataKeys[j].ToString(), (string)textData[i][j]);
			}			
			materialDrop2DataTable_.Add( (string)textData[i][0], temp );			
		}				

		textData = jsonParser.LoadFile("Data/SettingData/Weapon Material");
		textDataKeys = textData[0].GetKeys();
		
		for (int i = 0 ; i < textData.Count ; i ++)
		{
			Dictionary<string, string> temp = new Dictionary<string, string>();
			
			for (int j = 0 ; j < textData[i].Count ; j ++)
			{
				temp.Add(textDataKeys[j].ToString(), (string)textData[i][j]);
			}			
			// A row whose first two cells are "3" and "2" is stored under "3_2", the same key
			// getWeaponMaterialDataTable(3, 2) builds.
			weaponMaterialDataTable_.Add( (string)textData[i][0] + "_" + (string)textData[i][1], temp );			
		}					

		textData = jsonParser.LoadFile("Data/SettingData/Skill Index");
		textDataKeys = textData[0].GetKeys();
		
		for (int i = 0 ; i < textData.Count ; i ++)
		{
			Dictionary<string, string> temp = new Dictionary<string, string>();
			
			for (int j = 0 ; j < textData[i].Count ; j ++)
			{
				temp.Add(textDataKeys[j].ToString(), (string)textData[i][j]);
			}			
			skillIndexDataTable_.Add( (string)textData[i][0], temp );			
		}	

		textData = jsonParser.LoadFile("Data/SettingData/Zone");
		textDataKeys = textData[0].GetKeys();
		
		for (int i = 0 ; i < textData.Count ; i ++)
		{
			Dictionary<string, string> temp = new Dictionary<string, string>();
			
			for (int j = 0 ; j < textData[i].Count ; j ++)
			{
				temp.Add(textDataKeys[j].ToString(), (string)textData[i][j]);
			}			
			stageZoneDataTable_.Add( (string)textData[i][0], temp );			
		}	

		textData = jsonParser.LoadFile("Data/SettingData/Item");
		textDataKeys = textData[0].GetKeys();
		
		for (int i = 0 ; i < textData.Count ; i ++)
		{
			Dictionary<string, string> temp = new Dictionary<string, string>();
			
			for (int j = 0 ; j < textData[i].Count ; j ++)
			{
				temp.Add(textDataKeys[j].ToString(), (string)textData[i][j]);
			}			
			itemDataTable_.Add( (string)textData[i][0], temp );			
		}		

		textData = jsonParser.LoadFile("Data/SettingData/Weapon");
		textDataKeys = textData[0].GetKeys();
		
		for (int i = 0 ; i < textData.Count ; i ++)
		{
			Dictionary<string, string> temp = new Dictionary<string, string>();
			
			for (int j = 0 ; j < textData[i].Count ; j ++)
			{
				temp.Add(textDataKeys[j].ToString(), (string)textData[i][j]);
			}			
			weaponDataTable_.Add( (string)textData[i][0], temp );			
		}		
		
		textData = jsonParser.LoadFile("Data/SettingData/Character");
		textDataKeys = textData[0].GetKeys();
		
		for (int i = 0 ; i < textData.Count ; i ++)
		{
			Dictionary<string, string> temp = new Dictionary<string, string>();
			
			for (int j = 0 ; j < textData[i].Count ; j ++)
			{
				temp.Add(textDataKeys[j].ToString(), (string)textData[i][j]);
			}			
			characterDataTable_.Add( (string)textData[i][0], temp );			
		}	
		
		textData = jsonParser.LoadFile("Data/SettingData/Equipment");
		textDataKeys = textData[0].GetKeys();
		
		for (int i = 0 ; i < textData.Count ; i ++)
		{
			Dictionary<string, string> temp = new Dictionary<string, string>();
			
			for (int j = 0 ; j < textData[i].Count ; j ++)
			{
				temp.Add(textDataKeys[j].ToString(), (string)textData[i][j]);
			}			
			equipmentDataTable_.Add( (string)textData[i][0], temp );			
		}
		
		textData = jsonParser.LoadFile("Data/SettingData/Shuffle");
		textDataKeys = textData[0].GetKeys();
		
		for (int i = 0 ; i < textData.Count ; i ++)
		{
			Dictionary<string, string> temp = new Dictionary<string, string>();
			
			for (int j = 0 ; j < textData[i].Count ; j ++)
			{
				temp.Add(textDataKeys[j].ToString(), (string)textData[i][j]);
			}			
			shuffleDataTable_.Add( (string)textData[i][0], temp );			
		}
				
		textData = jsonParser.LoadFile("Data/SettingData/Tutorial");
		textDataKeys = textData[0].GetKeys();
		
		for (int i = 0 ; i < textData.Count ; i ++)
		{
			Dictionary<string, string> temp = new Dictionary<string, string>();
			
			for (int j = 0 ; j < textData[i].Count ; j ++)
			{
				temp.Add(textDataKeys[j].ToString(), (string)textData[i][j]);
			}			
			tutorialDataTable_.Add( (string)textData[i][0], temp );			
		}

		textData = jsonParser.LoadFile("Data/SettingData/Tip");
		textDataKeys = textData[0].GetKeys();
		
		for (int i = 0 ; i < textData.Count ; i ++)
		{
			Dictionary<string, string> temp = new Dictionary<string, string>();
			
			for (int j = 0 ; j < textData[i].Count ; j ++)
			{
				temp.Add(textDataKeys[j].ToString(), (string)textData[i][j]);
			}			
			tipDataTable_.Add( (string)textData[i][0], temp );			
		}		

		textData = jsonParser.LoadFile("Data/SettingData/Cash Shop");
		textDataKeys = textData[0].GetKeys();
		
		for (int i = 0 ; i < textData.Count ; i ++)
		{
			Dictionary<string, string> temp = new Dictionary<string, string>();
			
			for (int j = 0 ; j < textData[i].Count ; j ++)
			{
				temp.Add(textDataKeys[j].ToString(), (string)textData[i][j]);
			}			
			cashShopDataTable_.Add( (string)textData[i][0], temp );			
		}		

		textData = jsonParser.LoadFile("Data/SettingData/Cash Shop1");
		textDataKeys = textData[0].GetKeys();
		
		for (int i = 0 ; i < textData.Count ; i ++)
		{
			Dictionary<string, string> temp = new Dictionary<string, string>();
			
			for (int j = 0 ; j < textData[i].Count ; j ++)
			{
				temp.Add(textDataKeys[j].ToString(), (string)textData[i][j]);
			}			
			cashShop1DataTable_.Add( (string)textData[i][0], temp );			
		}		
		
		textData = jsonParser.LoadFile("Data/SettingData/Text");
		textDataKeys = textData[0].GetKeys();
		
		for (int i = 0 ; i < textData.Count ; i ++)
		{
			Dictionary<string, string> temp = new Dictionary<string, string>();
			
			for (int j = 0 ; j < textData[i].Count ; j ++)
			{
				temp.Add(textDataKeys[j].ToString(), (string)textData[i][j]);
			}			
			textDataTable_.Add( (string)textData[i][0], temp );			
		}		
	}
	
	~GameDataTable()
	{
		stageDataTable_ = null;
		blockIndexDataTable_ = null;
		materialIndexDataTable_ = null;
		materialDrop1DataTable_ = null;
		materialDrop2DataTable_ = null;
		weaponMaterialDataTable_ = null;
	}
	
	/// <summary>
	/// Converts the id to text and indexes directly, so an id with no row throws
	/// KeyNotFoundException. The stored row dictionary itself is returned, and any change a caller
	/// makes to it is seen by every later lookup.
	/// </summary>
	public Dictionary<string, string> getStageDataTable(int value)
	{
		Dictionary<string, string> temp = stageDataTable_[value.ToString()];
		
		return temp;
	}		

	
	public Dictionary<string, string> getExtendDataTable(int value)
	{
		Dictionary<string, string> temp = extendDataTable_[value.ToString()];
		
		return temp;
	}		

	public Dictionary<string, string> getBlockIndexDataTable(int value)
	{
		Dictionary<string, string> temp = blockIndexDataTable_[value.ToString()];
		
		return temp;
	}		

	public Dictionary<string, string> getMaterialIndexDataTable(int value)
	{
		Dictionary<string, string> temp = materialIndexDataTable_[value.ToString()];
		
		return temp;
	}		

	/// <summary>
	/// Copies the keys into a new list in the dictionary's enumeration order. Editing the list
	/// leaves the table unchanged.
	/// </summary>
	public List<string> getAllMaterialIndex()	
	{
		List<string> index = new List<string>(materialIndexDataTable_.Keys);
		
		return index;
	}
	
	
	public Dictionary<string, string> getMaterialDrop1DataTable(int value)
	{
		Dictionary<string, string> temp = materialDrop1DataTable_[value.ToString()];
		
		return temp;
	}		

	public Dictionary<string, string> getMaterialDrop2DataTable(int value)
	{
		Dictionary<string, string> temp = materialDrop2DataTable_[value.ToString()];
		
		return temp;
	}		
	public Dictionary<string, string> getSkillIndexDataTable(int value)
	{
		Dictionary<string, string> temp = skillIndexDataTable_[value.ToString()];
		
		return temp;
	}		

	/// <summary>
	/// Rebuilds the composite "index_value" key used when the Weapon Material rows were loaded; a
	/// missing pair throws KeyNotFoundException.
	/// </summary>
	public Dictionary<string, string> getWeaponMaterialDataTable(int index, int value)
	{
		Dictionary<string, string> temp = weaponMaterialDataTable_[index.ToString() + "_" + value.ToString()];
		
		return temp;
	}		

	/// <summary>
	/// Collects the Zone-table rows whose "Zone" column equals index and keys them by their "Stage"
	/// column. Returns an empty dictionary when no row matches.
	/// </summary>
	public Dictionary<string, Dictionary<string, string>> getZoneDataTable(int index)
	{
		Dictionary<string, Dictionary<string, string>> temp = new Dictionary<string, Dictionary<string, string>>();
			
		// Reads rows through the keys "1" to Count rather than by enumeration, so row order
		// follows the numeric keys. A gap in those keys throws KeyNotFoundException.
		for (int i = 0 ; i < stageZoneDataTable_.Count ; i ++)
		{
			if (stageZoneDataTable_[(i+1).ToString()]["Zone"] == index.ToString())
			{
				// Two rows of the same zone with the same "Stage" value make Add throw.
				temp.Add(stageZoneDataTable_[(i+1).ToString()]["Stage"], stageZoneDataTable_[(i+1).ToString()]);
			} else if (temp.Count != 0)
			{
				// Stops at the first non-matching row after matches have begun, so only the first
				// contiguous run of rows for the zone is returned. Example: rows 1–3 are zone 1
				// and rows 4–6 are zone 2; for index 2, rows 1–3 are skipped while temp is empty,
				// rows 4–6 are added, and the loop ends.
				break;
			}
		}
		
		return temp;
	}		

	/// <summary>
	/// Despite sharing a name with the overload above, this reads the Zone table, not the Stage
	/// table. It returns the row whose "Zone" and "Stage" columns match, or a new empty dictionary
	/// when none does.
	/// </summary>
	public Dictionary<string, string> getStageDataTable(int zone, int stage)
	{
		Dictionary<string, string> temp = new Dictionary<string, string>();
			
		for (int i = 0 ; i < stageZoneDataTable_.Count ; i ++)
		{
			if (stageZoneDataTable_[(i+1).ToString()]["Zone"] == zone.ToString())
			{
				if (stageZoneDataTable_[(i+1).ToString()]["Stage"] == stage.ToString())
				{
					temp = stageZoneDataTable_[(i+1).ToString()];
					// continue skips the break check for the matching row itself. The next row
					// either matches again and replaces temp, or reaches the check below and ends
					// the loop.
					continue;
				}
			}
			
			// Ends the scan on the row after a match. Before any match, temp is empty and the scan
			// goes on.
			if (temp.Count != 0)
			{
				break;
			}
		}
		
		return temp;
	}		

	public Dictionary<string, string> getItemDataTable(int value)
	{
		Dictionary<string, string> temp = itemDataTable_[value.ToString()];
		
		return temp;
	}		

	/// <summary>
	/// Returns the table itself, not a copy, so adding or removing rows through it changes what
	/// every later lookup sees. The same holds for the other getAll methods below.
	/// </summary>
	public Dictionary<string, Dictionary<string, string>> getAllItemDataTable()
	{
		return itemDataTable_;
	}

	public Dictionary<string, string> getWeaponDataTable(int value)
	{
		Dictionary<string, string> temp = weaponDataTable_[value.ToString()];
		
		return temp;
	}		

	public Dictionary<string, Dictionary<string, string>> getAllWeaponDataTable()
	{
		return weaponDataTable_;
	}

	public Dictionary<string, string> getCharacterDataTable(int value)
	{
		Dictionary<string, string> temp = characterDataTable_[value.ToString()];
		
		return temp;
	}

	public Dictionary<string, Dictionary<string, string>> getAllCharacterDataTable()
	{
		return characterDataTable_;
	}

	public Dictionary<string, string> getEquipmentDataTable(int value)
	{
		Dictionary<string, string> temp = equipmentDataTable_[value.ToString()];
		
		return temp;
	}

	public Dictionary<string, Dictionary<string, string>> getAllEquipmentDataTable()
	{
		return equipmentDataTable_;
	}

	/// <summary>
	/// Finds the first Shuffle row whose "Zone" and "Stage Index" columns match, reading rows
	/// through the keys "1" to Count. Returns a new empty dictionary when no row matches.
	/// </summary>
	public Dictionary<string, string> getShuffleDataTable(int zone, int stage)
	{
		Dictionary<string, string> temp = new Dictionary<string, string>();
				
		for (int i = 0 ; i < shuffleDataTable_.Count ; i ++)
		{
			// Checking at the top means the loop ends on the iteration after a match. A match on
			// the last row ends the loop through its condition instead.
			if (temp.Count != 0)
			{
				break;
			}
			
			if (shuffleDataTable_[(i+1).ToString()]["Zone"] == zone.ToString())
			{
				if (shuffleDataTable_[(i+1).ToString()]["Stage Index"] == stage.ToString())
				{
					temp = shuffleDataTable_[(i+1).ToString()];
				}
			}
		}
	
		return temp;
	}		

	public Dictionary<string, Dictionary<string, string>> getAllTutorialDataTable()
	{
		return tutorialDataTable_;
	}

	public Dictionary<string, Dictionary<string, string>> getAllTipDataTable()
	{
		return tipDataTable_;
	}

	/// <summary>
	/// String ids are used as given, so the key must match the stored first-column text exactly. A
	/// missing key throws KeyNotFoundException.
	/// </summary>
	public Dictionary<string, string> getCashShopDataTable(string index)
	{
		return cashShopDataTable_[index];
	}	

	/// <summary>
	/// Same direct lookup as getCashShopDataTable, against the table loaded from the "Cash Shop1"
	/// file.
	/// </summary>
	public Dictionary<string, string> getCashShop1DataTable(string index)
	{
		return cashShop1DataTable_[index];
	}	

	/// <summary>
	/// Looks up a row of the Text table by its first-column text, with the same exact-match rule.
	/// </summary>
	public Dictionary<string, string> getTextDataTable(string index)
	{
		return textDataTable_[index];
	}	
}
