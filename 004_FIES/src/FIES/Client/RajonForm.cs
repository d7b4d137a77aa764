/*
 * Declares the controls of a data-entry form derived from FIESDataForm: name, code and OKATO text
 * boxes, a link box to a region, four labels and a components container.
 */
using System.Windows.Forms;
using System.ComponentModel;
using PriteTra.UI;
using VCLib.Client;
using PriteTra.UI.FIESForms;

namespace FIES.Client
{
    public partial class RajonForm : FIESDataForm
    {
        
        private IContainer components;

       
        private Label label1;

        private PriteTra.UI.DbcTextBox NameTextBox;
        private DbcTextBox CodeTextBox;

        private Label label2;

        private DbcTextBox OKATOTextBox;

        private Label label3;

        private Label label5;

        private FIESLinkBox RegionLinkBox;
    }
}
