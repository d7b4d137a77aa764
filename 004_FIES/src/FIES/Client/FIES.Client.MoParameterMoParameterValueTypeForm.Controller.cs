/*
 * Holds the controls of MoParameterMoParameterValueTypeForm, a FIESDataForm: a required-parameter
 * check box and a DbcFilterEditor, with a group box and a panel and no labels.
 */
using System.Linq.Expressions;

using VCLib.Client;

using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.Forms;
using PriteTra.UIControls.Filter;


namespace FIES.Client
{
    public partial class MoParameterMoParameterValueTypeForm : FIESDataForm
    {
        /// <summary>
        /// Disposes the components added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PriteTra.UI.DbcCheckBox RequiredParameterDbcCheckBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private DbcFilterEditor InitializationLexemDbcFilterEditor;
    }
}
