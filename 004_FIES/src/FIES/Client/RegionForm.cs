/*
 * Declares the controls of a FIESDataForm subclass: text boxes for name, code, OKATO and type, a
 * link box to a country record, five labels and a components container for disposable parts.
 */
using System.Windows.Forms;
using System.ComponentModel;
using PriteTra.UI;
using VCLib.Client;
using PriteTra.UI.FIESForms;

namespace FIES.Client
{
    public partial class RegionForm : FIESDataForm
    {
        private IContainer components;

       
        private Label label1;

        private PriteTra.UI.DbcTextBox NameTextBox;
        private DbcTextBox CodeTextBox;

        private Label label2;

        private DbcTextBox OkatoTextBox;

        private Label label3;

        private DbcTextBox TypeTextBox;

        private Label label4;

        private Label label5;

        private FIESLinkBox CountryLinkBox;
    }
}
