/*
 * Immutable integer point: only the constructor sets the coordinates, and read-only x and y
 * properties expose them.
 */
using UnityEngine;
using System;

// 좌표를 정의하는 구조체 
[Serializable]
public struct BSPoint {
    private int x_;
    private int y_;

    public BSPoint(int ix, int iy) {
        x_ = ix;
        y_ = iy;
    }

    public int x {
        get {
            return x_;
        }
    }

    public int y {
        get {
            return y_;
        }

    }
}
