using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The drop-rate run (MahjongResourcesDropController) plays each stage 100 times, then its own scene for the next.
public class DropRunTests
{
	[Fact]
	public void StageOnesHundredPlaysTotalTheirGoldAndDropsThenTheNextStageRuns()
	{
		Harness.Boot(Harness.NewDataFolder(), true);
		string log = PaymentTests.Logged("add Mono_Out MahjongResourcesDropController", "wait 8");
		int gold = int.Parse(Regex.Match(log, @"Gold : (\d+)").Groups[1].Value);
		int drops = Regex.Matches(log.Substring(0, log.IndexOf("Gold :")), @"value : (\d+)").Sum(m => int.Parse(m.Groups[1].Value));
		// A play takes 8 pairs, two of each of 4 of the 16 blocks: block 16 (10 gold a pair, no drop) or none.
		Assert.True(gold > 0 && gold <= 2000 && gold % 20 == 0);
		Assert.True(drops > 0 && drops <= 800 - gold / 10);
		// Stage 2 ran in the reloaded scene, and stage 3 runs now.
		Assert.Equal(2, Regex.Matches(log, "Gold :").Count);
		Assert.Equal("inGameScene-ResourcesDrop", Application.loadedLevelName);
		Assert.Equal(3, GameManager.SharedGameManager.CurrentStageIndex);
	}
}
