/*
 * Internal CommandUIHandler with one public static, mutable string shared by the whole process.
 */
using VCLib.Client;

namespace FIES.Client
{
	internal class FIESClientCommandUIHandler : CommandUIHandler
	{
		public static string RunQueryValueProcessName;
	}
}
