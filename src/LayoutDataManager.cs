/*
 * Loads every stage layout once, in the constructor, from JSON resources and keeps them in two
 * lists so they can be looked up by stage number. Layouts 1 to 200 go into the regular list and
 * layouts 10001 to 10026 into the hidden list. Each layout is a list of layers, one per entry of
 * the file's "layers" array, and each layer holds a width, a height, its position and a flat run
 * of cells clamped to 0 or 1. getLayout turns a stage number back into a list position.
 */
using System;
using System.Collections.Generic;
using SimpleJSON;

public class LayoutDataManager {
    /// <summary>
    /// Position i holds the layers of file Layout(i+1), so stage 1 sits at position 0.
    /// </summary>
    private List<List<MahjongStageLayoutClass>> layoutList_;
    /// <summary>
    /// Position i holds the layers of file Layout(10001+i).
    /// </summary>
    private List<List<MahjongStageLayoutClass>> layoutHiddenList_;
	
	public LayoutDataManager() {
        layoutList_ = new List<List<MahjongStageLayoutClass>>();
        layoutHiddenList_ = new List<List<MahjongStageLayoutClass>>();

        JSONParser jsonParser = new JSONParser();

        // Files are read in number order, which keeps each list position exactly one below its
        // stage number.
        for (int i = 0; i < 200; i++)
        {
            JSONNode node = jsonParser.LoadFile("Data/LayoutData/Layout" + (i + 1).ToString());
            List<MahjongStageLayoutClass> list = new List<MahjongStageLayoutClass>();
            for (int j = 0; j < node["layers"].Count; j++)
            {
                MahjongStageLayoutClass msc = new MahjongStageLayoutClass();
                string MyData = node["layers"][j]["data"].ToString();
                // The data array is read through its JSON text, where each value sits in double
                // quotes. Splitting on the quote character puts every value at an odd index:
                // ["1","0","3"] splits into [, 1, ",", 0, ",", 3, ] and the loop reads 1, 0 and 3.
                string[] values = MyData.Split('"');
                for (int k = 1; k < values.Length; k = k + 2 )
                {
                    int value = int.Parse(values[k]);
                    // Any positive value becomes 1 and anything below zero becomes 0, so 3 is
                    // stored as 1.
                    value = UnityEngine.Mathf.Clamp(value, 0, 1);
                    msc.SetData(value);
                }
                MyData = node["layers"][j]["width"].ToString();
                // The quoted width text, such as "15", splits into an empty piece, 15 and another
                // empty piece, so index 1 holds the number.
                values = MyData.Split('"');
                msc.SetWidth(int.Parse(values[1]));

                MyData = node["layers"][j]["height"].ToString();
                values = MyData.Split('"');
                msc.SetHeight(int.Parse(values[1]));

                // This is the layer's position in the layers array, starting at 0.
                msc.SetIndex(j);
                list.Add(msc);
            }
            layoutList_.Add(list);
        }
        for (int i = 0; i < 26; i++)
        {
            // Reads files Layout10001 through Layout10026 with the same per-layer parsing as the
            // regular loop.
            JSONNode node = jsonParser.LoadFile("Data/LayoutData/Layout" + (10000+i + 1).ToString());
            List<MahjongStageLayoutClass> list = new List<MahjongStageLayoutClass>();
            for (int j = 0; j < node["layers"].Count; j++)
            {
                MahjongStageLayoutClass msc = new MahjongStageLayoutClass();
                string MyData = node["layers"][j]["data"].ToString();
                string[] values = MyData.Split('"');
                for (int k = 1; k < values.Length; k = k + 2)
                {
                    int value = int.Parse(values[k]);
                    value = UnityEngine.Mathf.Clamp(value, 0, 1);
                    msc.SetData(value);
                }
                MyData = node["layers"][j]["width"].ToString();
                values = MyData.Split('"');
                msc.SetWidth(int.Parse(values[1]));

                MyData = node["layers"][j]["height"].ToString();
                values = MyData.Split('"');
                msc.SetHeight(int.Parse(values[1]));

                msc.SetIndex(j);
                list.Add(msc);
            }
            layoutHiddenList_.Add(list);
        }
	}
	
	~LayoutDataManager() {
        layoutList_ = null;
	}

    public List<MahjongStageLayoutClass> getLayout(int idx)
    {
        // Numbers above 10000 select the hidden list, so 10001 maps to 0 and 10026 to 25. Any
        // other number maps to the regular list, so 1 maps to 0 and 200 to 199.
        if (idx > 10000)
        {
            idx -= 10001;
            return layoutHiddenList_[idx];
        }        
        else
        {
            idx -= 1;
            return layoutList_[idx];
        }
    }
}
