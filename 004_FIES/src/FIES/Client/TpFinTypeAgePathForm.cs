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

namespace FIES.Client
{
	/// <summary>
	/// Form for an age-path rule: the type of coefficient and the condition it applies under.
	/// </summary>
	public class TpFinTypeAgePathForm : FIESDataForm
	{
 
		private IContainer components;
        private PriteTra.UI.DbcComboBoxTbl typeDbcComboBoxTbl;
        private Label CoefficientTypeLabel;
        /// <summary>
        /// Holds the condition under which the rule applies.
        /// </summary>
        private PriteTra.UI.FIESForms.PersiveFilterControl conditionFilter;
	}
}
