/*
 * Declares the controls of a FIESDataForm subclass: a name text box, a PriteTra.UI DbcListView2
 * for source types, and two labels.
 */
using System.ComponentModel;
using VCLib.Client;
using PriteTra.UI;

namespace FIES.Client
{
	public partial class TpSourceForm : FIESDataForm
	{
		private IContainer components;
        private DbcTextBox NameDbcTextBox;
        private PriteTra.UI.DbcListView2 TpSourceTypesDbcListView2;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label TpSourceTypesLabel;
	}
}
