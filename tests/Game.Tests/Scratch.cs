using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;
using static PlayTests;

public class Scratch
{
	readonly ITestOutputHelper o;
	public Scratch(ITestOutputHelper o) { this.o = o; }
	static GameManager GM { get { return GameManager.SharedGameManager; } }

	[Theory]
	[InlineData(1, 20, -1)]
	public void Clear(int zone, int cleared, int seed)
	{
		Play(cleared, zone: zone, seed: seed);
		int bp = GM.GetBluePrintList().Count;
		o.WriteLine("zone " + zone + " stage " + (cleared + 1) + " " + GM.InGameMahjongController?.GetType().Name + " tiles " + Board().Count + " bp " + bp);
		ClearBoard(300);
		o.WriteLine("left " + Board().Count + " status " + GM.GetGameStatus() + " bp " + GM.GetBluePrintList().Count);
		o.WriteLine(Until("UI_Result", "Result_Continue", 60));
		Harness.Run("wait 5", "click Result_Continue", "wait 30");
		o.WriteLine("status " + GM.GetGameStatus() + " scen " + GM.GetScenarioStatus() + " zone2 " + string.Join(",", GM.GetStageZone(1)) + " equip0 " + string.Join(",", GM.GetEquipment(0)));
		o.WriteLine(Harness.Run("tree"));
	}
}
