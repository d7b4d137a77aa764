/*
 * Holds the controls of MeetingRuleForm, a FIESDataForm: a name text box and a FilterEditor for
 * the condition, each with a Label.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;
using PriteTra.UIControls.Filter;

namespace FIES.Client
{
    public partial class MeetingRuleForm : FIESDataForm
    {
        private System.ComponentModel.IContainer components;
        private PriteTra.UI.DbcTextBox NameDbcTextBox;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label ConditionLabel;
        /// <summary>
        /// A plain FilterEditor, not the DbcFilterEditor type that MoParameterForm uses.
        /// </summary>
        private FilterEditor conditionFilter;
    }
}
