/*
 * Holds one layer of a stage layout: its width, its height, its position in the file's layer list
 * and a flat list of cell values.
 */
using System.Collections.Generic;

public class MahjongStageLayoutClass {
    private int width;
    private int height;
    private int index;
    private List<int> data = new List<int>();

	public MahjongStageLayoutClass() {
        width = 0;
        height = 0;
	}
	
	~MahjongStageLayoutClass() {
        width = 0;
        height = 0;
        data = null;
	}

    public void SetWidth(int value)
    {
        width = value;
    }
    public int GetWidth()
    {
        return width;
    }
    public void SetHeight(int value)
    {
        height = value;
    }
    public int GetHeight()
    {
        return height;
    }
    public void SetIndex(int value)
    {
        index = value;
    }
    public int GetIndex()
    {
        return index;
    }
    /// <summary>
    /// Appends, so cells keep the order they arrive in, which LayoutDataManager makes the file
    /// order.
    /// </summary>
    public void SetData(int value)
    {
        data.Add(value);
    }
    public List<int> GetData()
    {
        return data;
    }
}
