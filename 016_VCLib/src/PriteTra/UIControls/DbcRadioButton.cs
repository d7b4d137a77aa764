using System.ComponentModel;
using System.Windows.Forms;

namespace PriteTra.UIControls
{
    /// <summary>A choice of a DbcRadioGroupPanel: the value its field takes when the button is checked.</summary>
    public class DbcRadioButton : RadioButton
    {
        /// <summary>The value of the group's field this button stands for (a status code).</summary>
        [DefaultValue(0)]
        public int Value { get; set; }
    }
}
