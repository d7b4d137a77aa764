

/*
 * Message delivery states stored in one byte, ordered from posting to reading.
 */
namespace IxbeVel.ChatObjects
{
	/// <summary>Entity Enumeration MessageStatus</summary>
	public enum	MessageStatus : byte
	{
		Posted = 0,
		Received = 1,
		Readed = 2,
	}


}
