/*
 * Nine screen anchor positions in a 3x3 grid, numbered 0 to 8 row by row.
 */
using UnityEngine;

public enum ScreenPosition {
	UpperLeft, UpperMiddle, UpperRight,
	Left, Middle, Right,
	LowerLeft, LowerMiddle, LowerRight
}
