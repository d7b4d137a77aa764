/*
 * Holds the controls of ParameterGroupForm, a FIESDataForm: text boxes for name and alias and a
 * FIESNumBox for parameter order, each with a Label.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;

namespace FIES.Client
{
    public partial class ParameterGroupForm : FIESDataForm
    {
        /// <summary>
        /// Disposes the components added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PriteTra.UI.DbcTextBox NameDbcTextBox;
        private PriteTra.UI.FIESNumBox ParametrOrderFIESNumBox;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label ParametrOrderLabel;
        private PriteTra.UI.DbcTextBox aliasTextBox;
        private System.Windows.Forms.Label label5;
    }
}
