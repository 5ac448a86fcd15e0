using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The data the game loads (Resources/Data), read through the game's own data manager and loaders.
public class DataTests
{
	[Fact]
	public void EveryStageOfTheZoneMapsHasBoardsOfWholeTileGroups()
	{
		Harness.Boot(Harness.NewDataFolder());
		// The tile loader copies the template tile that InGameScene holds.
		new GameObject("go_ObjContainer").AddComponent<AdvanceMahjongClass>();
		GameManager gm = GameManager.SharedGameManager;
		for (int zone = 1; zone <= 5; zone++)
		{
			Dictionary<string, Dictionary<string, string>> rows = gm.GetZoneDataTable(zone);
			Assert.NotEmpty(rows);
			foreach (Dictionary<string, string> row in rows.Values)
			{
				Assert.Equal(row, gm.GetStageDataTable(zone, int.Parse(row["Stage"])));
				int layout = int.Parse(row["Layout1"]);
				List<AdvanceMahjongClass> tiles = new JSONMahjongObjectLoadClass().jsonMahjongDataLoad(layout);
				MahjongManagerMakeLayoutGridClass grid = new MahjongManagerMakeLayoutGridClass();
				grid.makeLayoutNewGrid(layout);
				// One tile a layout cell, in groups of four of one kind.
				Assert.Equal(grid.SpaceNumber, tiles.Count);
				Assert.Equal(0, tiles.Count % 4);
				for (int i = 0; i < tiles.Count; i += 4)
					Assert.All(tiles.GetRange(i, 4), t => Assert.Equal(tiles[i].Index, t.Index));
			}
		}
	}

	[Fact]
	public void ItemsHaveThePricesTheStoresShow()
	{
		Harness.Boot(Harness.NewDataFolder());
		for (int item = 4001; item <= 4020; item++)
			Assert.True(int.Parse(GameManager.SharedGameManager.GetItemDataTable(item)["Price"]) > 0);
	}
}
