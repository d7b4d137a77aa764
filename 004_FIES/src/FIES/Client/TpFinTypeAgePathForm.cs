/*
 * Declares the controls of a FIESDataForm subclass: a DbcComboBoxTbl for a type, its label, and a
 * PersiveFilterControl for a condition.
 */
using System.Windows.Forms;
using System.ComponentModel;
using PriteTra.UI;
using VCLib.Client;

namespace FIES.Client
{
	public partial class TpFinTypeAgePathForm : FIESDataForm
	{
 
		private IContainer components;
        private PriteTra.UI.DbcComboBoxTbl typeDbcComboBoxTbl;
        private Label CoefficientTypeLabel;
        private PriteTra.UI.FIESForms.PersiveFilterControl conditionFilter;
	}
}
