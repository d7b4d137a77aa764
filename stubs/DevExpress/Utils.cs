// Stand-in for the DevExpress.Utils pieces the client names: each one is the nearest Windows Forms
// piece, with the members the client calls.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Shows tool tips over the controls and grid cells of a form.</summary>
    public partial class ToolTipController : ToolTip
    {
    }
}
