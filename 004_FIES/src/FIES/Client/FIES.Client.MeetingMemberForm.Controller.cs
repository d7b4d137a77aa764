/*
 * Holds the controls of MeetingMemberForm, a FIESDataForm: three DbcTextBox fields for last name,
 * first name and patronymic, and a VCLibLinkBox. The form declares no labels.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;

namespace FIES.Client
{
    public partial class MeetingMemberForm : FIESDataForm
    {
        private System.ComponentModel.IContainer components;
        private PriteTra.UI.DbcTextBox LastNameDbcTextBox;
        private PriteTra.UI.DbcTextBox FirstNameDbcTextBox;
        private PriteTra.UI.DbcTextBox PatronymicDbcTextBox;
        private PriteTra.UI.VCLibLinkBox MoVCLibLinkBox;
    }
}
