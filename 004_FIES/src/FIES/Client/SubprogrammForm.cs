/*
 * Declares the controls of a FIESDataForm subclass: a name text box, a numeric priority box, a
 * PersiveFilterControl for a condition, three labels and a components container.
 */
using System.Windows.Forms;
using System.ComponentModel;
using PriteTra.UI;
using VCLib.Client;
using DevExpress.XtraGrid.Columns;

namespace FIES.Client
{
	public partial class SubprogrammForm : FIESDataForm
	{
		private IContainer components;

		
        private DbcTextBox NameDbcTextBox;
        private FIESNumBox PriorityFIESNumBox;
        private Label NameLabel;
        private Label PriorityLabel;
        private Label ConditionLabel;
        private PriteTra.UI.FIESForms.PersiveFilterControl conditionFilter;
	}
}
