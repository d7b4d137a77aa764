

namespace IxbeVel.ChatObjects
{
	/// <summary>Entity Enumeration MessageFileType</summary>
	public enum	MessageFileType : byte
	{
		/// <summary>
		/// Stored as a byte, so existing numeric values must not change.
		/// </summary>
		Image = 0,
		Other = 1,
	}


}
