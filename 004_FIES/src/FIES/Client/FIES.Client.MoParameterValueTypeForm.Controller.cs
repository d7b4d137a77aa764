/*
 * Holds the controls of MoParameterValueTypeForm, a FIESDataForm: text boxes for name and display
 * group path, a VCLibLinkBox for the age group, and a value-type DbcComboBoxTbl, most paired with
 * a Label.
 */
using System.Linq.Expressions;

using VCLib.Client;

using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.Forms;

namespace FIES.Client
{
    public partial class MoParameterValueTypeForm : FIESDataForm
    {
        /// <summary>
        /// Disposes the components added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PriteTra.UI.DbcTextBox NameDbcTextBox;
        private PriteTra.UI.VCLibLinkBox AgeGroupVCLibLinkBox;
        private PriteTra.UI.DbcTextBox DisplayGroupPathDbcTextBox;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label AgeGroupLabel;
        private System.Windows.Forms.Label DisplayGroupPathLabel;
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.DbcComboBoxTbl ValueTypeDbcComboBoxTbl;
    }
}
