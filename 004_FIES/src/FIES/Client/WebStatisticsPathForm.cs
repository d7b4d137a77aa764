/*
 * Declares the controls of a FIESDataForm subclass: text boxes for icon, route, NameEn and NameRu,
 * their four labels, and a protected PersiveMembershipControl for roles that derived forms can
 * reach.
 */
using System.Windows.Forms;
using System.ComponentModel;
using PriteTra.UI;
using VCLib.Client;
using PriteTra.UI.FIESForms;

namespace FIES.Client
{
    public partial class WebStatisticsPathForm : FIESDataForm
    {
        private IContainer components;

       
        private PriteTra.UI.DbcTextBox IconDbcTextBox;

        private PriteTra.UI.DbcTextBox NameEnDbcTextBox;
        private PriteTra.UI.DbcTextBox NameRuDbcTextBox;
        protected PersiveMembershipControl rolesList;
        private DbcTextBox RouteDbcTextBox;

        private Label IconLabel;

        private Label NameEnLabel;

        private Label NameRuLabel;

        private Label RouteLabel;
    }
}
