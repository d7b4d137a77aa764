/*
 * A dialog Form with a bottom panel holding OK and Cancel buttons, and a main panel.
 */
using System.ComponentModel;
using System.Windows.Forms;
using VCLib.Client;
using FIES.Entities;
using PriteTra.Expression;
using FIES.Client.PlanForms;
using FIES.Client.Handlers;
using VCLib.Interfaces;
using PriteTra.Expression;
using DevExpress.XtraEditors;
using PriteTra.UI;
using PriteTraE = PriteTra.Expression;
using FIES.Client.CustomClasses;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace FIES.Client.DataForms
{
    public partial class DialogForm : Form
    {
        private IContainer components;
        private Panel bottom_panel;
        private Button cancelbutton;
        private Button okbutton;
        /// <summary>
        /// Public, so code outside the form can add its own controls to this panel.
        /// </summary>
        public Panel main_panel;
    }
}
