namespace BSGameDataXML {
	/// <summary>
	/// Roles of a cell in an empty-space aggregation; ME is the head cell, marked -1 in the grid.
	/// </summary>
	public static class AggregetionIndex {
		public const int ME = -1;
	}
}
