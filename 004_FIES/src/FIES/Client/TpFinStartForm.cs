/*
 * Declares the controls of a FIESDataForm subclass: link boxes named PlanPeriod, TpCost and
 * TpFinSettings, a TP date box, four labels and a components container.
 */
using System.Windows.Forms;
using System.ComponentModel;
using PriteTra.UI;
using VCLib.Client;
using FIES.Client.CustomClasses;
using DevExpress.XtraEditors;

namespace FIES.Client
{
	public partial class TpFinStartForm : FIESDataForm
	{
		private IContainer components;
        private VCLibLinkBox PlanPeriodVCLibLinkBox;
        private Label PlanPeriodLabel;
        private VCLibDateBox TpDateVCLibDateBox;
        private Label TpSourceLabel;
        private Label TpDateLabel;
        private VCLibLinkBox TpCostVCLibLinkBox;
        private Label label1;
        private VCLibLinkBox TpFinSettingsVCLibLinkBox;
	}
}
