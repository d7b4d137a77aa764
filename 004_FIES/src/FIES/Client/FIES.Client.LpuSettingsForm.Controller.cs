/*
 * Declares only the components container of LpuSettingsForm, a FIESDataForm; components added to
 * it are disposed with it.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;

namespace FIES.Client
{
    public partial class LpuSettingsForm : FIESDataForm
    {
        private System.ComponentModel.IContainer components;
    }
}
