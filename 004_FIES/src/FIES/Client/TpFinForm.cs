using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraLayout;
using PriteTra.UI;
using VCLib.Client;
using PriteTra.Client;
using VCLib.Classes.Expressions;
using VCLib.Expressions;
using VCLib.Entities;
using FIES.Entities;
using PriteTra.Entities;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors;
using FIES.Client.Plan.TP_FIN.Classes;
using FIES.Client.Еженедельник.Сводная_Программа_ФЭР.MonthlyReports;
using FIES.Client.Plan.TP_FIN.MonthlyReports;
using FIES.Client.CustomClasses;
using FIES.Client.Переопределённые_системные_классы_и_интерфейсы.Object.Value.Objects;
using FIES.Client.Еженедельник.Сводная_Программа_ФЭР.Custom_forms;
using FIES.Client.Plan.TP_FIN.YearlyReports;
using FIES.MdbModule;
using FIES.Client.QuarterInfo;
using CalvaraPlans.CalvaraClient.Custom_grid;
using FIES.CalcSettings;
using VP_editor;
using FIES.Client.Plan.TP_FIN.YearlyReports.XmlGenerator;
using FIES.Client.Экспертиза_ТП.DoctorsSpesialityForm;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FIES.Client.Еженедельник.Сводная_Программа_ФЭР;

namespace FIES.Client
{
	/// <summary>
	/// Form for a financing programme: plan period, programme date, document date and a list of its
	/// groups, with a button that closes the plan.
	/// </summary>
	public class TpFinForm : FIESDataForm
	{
        /// <summary>
        /// Set while the plan is being closed, so that code run during closing can tell that case
        /// apart.
        /// </summary>
        private bool forClosing;

		private IContainer components;

		private VCLibLinkBox PlanPeriodVCLibLinkBox;
        private Label PlanPeriodLabel;
        private VCLibDateBox TpDateVCLibDateBox;
        private Label TpDateLabel;
        /// <summary>
        /// List of the programme's groups, with five columns.
        /// </summary>
        private FIES.Client.DbcListView2 tpfingroupsListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private Panel panel1;
        private GroupBox groupBox1;
        /// <summary>
        /// Closes the plan; the closing flag above is tied to this step.
        /// </summary>
        private Button ClosePlanButton;
        private VCLibDateBox documentDateVcLibDateBox;
        private Label label1;
	}
}
