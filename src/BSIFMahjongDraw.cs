/*
 * A mahjong draw controller takes a list of 2D int grids plus tile objects, and mahjongDraw
 * returns a tile list.
 */
using System.Collections.Generic;

public interface BSIFMahjongDraw {


	
	void initDrawController(List<int[,]> data, List<AdvanceMahjongClass> mahjongCarrier);
	List<AdvanceMahjongClass> mahjongDraw();
}
