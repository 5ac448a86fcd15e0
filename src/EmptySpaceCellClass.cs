/*
 * A data holder for one cell, with four grid corner points, layer, cell and aggregation indexes, a
 * ratio value and a public Friend field. Its identity rests only on CellIndex: both Equals
 * overloads and GetHashCode compare or return that one integer. Two cells with the same CellIndex
 * count as equal even when their points or layer differ. A hash set or dictionary built from these
 * cells therefore keeps at most one cell per CellIndex.
 */
using UnityEngine;
using System;


public class EmptySpaceCellClass : IEquatable<EmptySpaceCellClass>
{

    private BSPoint headPos_;
    public BSPoint HeadPos
    {
        get{return headPos_;}
        set{headPos_ = value;}
    }
    private BSPoint headRightPos_;
    public BSPoint HeadRightPos
    {
        get{return headRightPos_;}
        set{headRightPos_ = value;}
    }

    private BSPoint footPos_;
    public BSPoint FootPos
    {
        get{return footPos_;}
        set{footPos_ = value;}
    }
    private BSPoint footRightPos_;
    public BSPoint FootRightPos
    {
        get{return footRightPos_;}
        set{footRightPos_ = value;}
    }

    private int layerIndex_;
    public int LayerIndex
    {
        get{return layerIndex_;}
        set{layerIndex_ = value;}
    }

    private int cellIndex_;
    public int CellIndex
    {
        get{return cellIndex_;}
        set{cellIndex_ = value;}
    }

    private int aggregationIndex_;
    public int AggregationIndex
    {
        get{return aggregationIndex_;}
        set{aggregationIndex_ = value;}
    }

    public int Friend;

    private int ratioValue_;
    public int RatioValue
    {
        get{return ratioValue_;}
        set{ratioValue_ = value;}
    }


    public EmptySpaceCellClass()
    {
    }

    /// <summary>
    /// index is stored as LayerIndex, cidx as CellIndex and aggidx as AggregationIndex; RatioValue
    /// and Friend keep their default of 0.
    /// </summary>
    public EmptySpaceCellClass(BSPoint hp, BSPoint hrp, BSPoint fp, BSPoint frp, int index, int cidx, int aggidx)
    {
        this.headPos_ = hp;
        this.headRightPos_ = hrp;
        this.footPos_ = fp;
        this.footRightPos_ = frp;
        this.layerIndex_ = index;
        this.cellIndex_ = cidx;
        this.aggregationIndex_ = aggidx;
    }

    public override bool Equals(object obj)
    {
        if ( obj == null )
        {
            return false;
        }

        EmptySpaceCellClass cell = obj as EmptySpaceCellClass;
        if ( cell == null )
        {
            return false;
        }

        return Equals(cell);
    }

    /// <summary>
    /// Returning cellIndex_ keeps the hash consistent with Equals. Changing CellIndex while the
    /// cell is a key in a hash-based collection leaves it filed under its old hash, so lookups will
    /// miss it.
    /// </summary>
    public override int GetHashCode()
    {
        return cellIndex_;
    }

    /// <summary>
    /// Only CellIndex is compared, so cells at different positions or layers with the same
    /// CellIndex are equal.
    /// </summary>
    public bool Equals(EmptySpaceCellClass other)
    {
        if ( other == null )
        {
            return false;
        }

        return cellIndex_.Equals(other.CellIndex);
    }

}
