/*
 * A TabControl that holds a start colour and an end colour, red and white by default, plus a
 * components container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FIES.Client.CustomControls
{
    public class GradientTab: TabControl
    {
        #region ПОЛЯ

        private Color StartColor = Color.Red;
        private Color EndColor = Color.White;
        private IContainer components;

        #endregion
    }
}
