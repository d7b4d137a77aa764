namespace DBUtils
{
	/// <summary>
	/// How string columns are stored: single-byte (varchar, char, text) or Unicode (nvarchar,
	/// nchar, ntext). The stylesheets read it from the StringDBType attribute of each Database.
	/// </summary>
	public enum StringDBType
	{
		ANSI,
		UNICODE
	}
}
