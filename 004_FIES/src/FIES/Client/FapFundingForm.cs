/*
 * A FIESDataForm with number boxes for population range start and end and a funding amount, and a
 * begin and end date pair.
 */
using System.ComponentModel;
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;

namespace FIES.Client
{
  public partial class FapFundingForm : FIESDataForm
  {
    private System.ComponentModel.IContainer components = null;
    private FIESNumBox PopulationSizeBeginFIESNumBox;
    private FIESNumBox PopulationSizeEndFIESNumBox;
    private FIESNumBox FundingAmountFIESNumBox;
    private Label PopulationSizeBeginLabel;
    private Label PopulationSizeEndLabel;
    private Label FundingAmountLabel;
    private VCLibDateBox DateBeginVCLibDateBox;
    private VCLibDateBox DateEndVCLibDateBox;
    private Label DateBeginLabel;
    private Label DateEndLabel;
  }
}
