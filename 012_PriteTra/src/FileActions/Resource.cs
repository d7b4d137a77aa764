namespace FileActions
{
	/// <summary>
	/// Names the update and backup actions share.
	/// </summary>
	public static class Resource
	{
		/// <summary>
		/// Folder under the data directory that keeps the files replaced or removed by an update.
		/// </summary>
		public const string RESTORE = "RESTORE";
	}
}
