/*
 * Declares a client module derived from VCMDIBasedClientModule with a private process-name
 * constant and one static string.
 */
using System.Diagnostics;
using System.Windows.Forms;
using VCLib.Client;
using DevExpress.XtraEditors;
using PriteTra.Client;
using VCLib.Expressions;
using VCLib.Controls.MDI;

namespace FIES.Client
{
    internal class TariffGridViewerClientModule : VCLib.Controls.MDI.VCMDIBasedClientModule
	{
		private const string ViewTariffsProcess = "ViewTariffsProcess"; 
		/// <summary>
		/// Static, so a single value is shared by every module instance; hidden from debugger
		/// variable windows.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] 
		private static string cachedValue;
	}
}
