/*
 * Declares the controls of a FIESDataForm subclass: text boxes for name, code, street type, ZIP
 * code and OKATO, link boxes to a city and a district, seven labels and a components container.
 */
using System.Windows.Forms;
using System.ComponentModel;
using PriteTra.UI;
using VCLib.Client;
using PriteTra.UI.FIESForms;

namespace FIES.Client
{
    public partial class StreetForm : FIESDataForm
    {
        private IContainer components;

       
        private Label label1;

        private PriteTra.UI.DbcTextBox NameTextBox;
        private DbcTextBox CodeTextBox;

        private Label label2;

        private DbcTextBox StreetTypeTextBox;

        private Label label3;

        private DbcTextBox ZIPCodeTextBox;

        private Label label4;

        private Label label5;

        private FIESLinkBox CityLinkBox;

        private FIESLinkBox DistrictLinkBox;

        private Label label6;

        private DbcTextBox OkatoTextBox;

        private Label label7;

        
    }
}
