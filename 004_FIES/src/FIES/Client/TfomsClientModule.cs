/*
 * Declares a client module derived from VCMDIBasedClientModule with two private boolean flags,
 * both starting false and hidden from debugger variable windows.
 */
using VCLib.Client;
using PriteTra.Client;
using DevExpress.XtraEditors;
using System.Diagnostics;
using VCLib.Expressions;
using System.Windows.Forms;

namespace FIES.Client
{
	internal class TfomsClientModule: VCLib.Controls.MDI.VCMDIBasedClientModule
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool firstFlag;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool secondFlag;
	}
}
