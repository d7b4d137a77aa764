/*
 * Hosts a WPF CoefficentsViewer inside a BaseForm through a Windows Forms ElementHost.
 */
using System.ComponentModel;
using System.Windows.Forms;
using PriteTra.UI;
using FIES.Client.DataForms.Financial_Forms.WPF.Controls;
using VCLib.Client;

namespace FIES.Client
{
  public partial class CoefficentsViewForm : BaseForm
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Integration.ElementHost elementHost1;
    private CoefficentsViewer coefficentsViewer;
  }
}
