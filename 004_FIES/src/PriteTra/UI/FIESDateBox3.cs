/*
 * Declares a date input user control made of a text box and a drop-down button inside panels. It
 * also holds a calendar form, an error provider and a data connector, and accepts time, date or
 * date-time input. It reports no border impact and exposes the screen rectangle of its text area
 * for an overlay.
 */
using PriteTra.UI;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace PriteTra.UI
{
  public partial class FIESDateBox3 : UserControl, IIgnoresDevExpressSkins, ISupportsModified, IValidateControl, IReset, IBorderControl
  {
    private CalendarForm _CalendarForm;
    private string _DateFormat;
    protected DataControlConnector _dc;
    private string _EditingText;
    private bool _EditTextInShortDateFromat;
    private InputFormat _inp;
    private bool _InternalUpdates;
    private bool _LastValueIsValid;
    private DateRangeEventHandler _OnDateSelected;
    /// <summary>
    /// Two-digit day and month and a four-digit year, separated by dots.
    /// </summary>
    public const string DefaultDateFormat = "dd.MM.yyyy";
    private bool embeddedEditing;
    private ErrorProvider epMain;
    private FlatSimpleButton2 btnDropDown;
    private Panel pnlBG;
    private Panel pnlText;
    private TextBox tbText;

    public Rectangle AbsoluteInsideForOverlayPanel
    {
      get
      {
        // Screen rectangle of the control minus the button width. A 120-pixel-wide box with a
        // 20-pixel button gives a 100-pixel-wide rectangle starting at the control's top-left
        // corner.
        return new Rectangle(this.PointToScreen(new Point(0, 0)), new Size(this.Width - this.btnDropDown.Width, this.Height));
      }
    }

    public BorderImpact BorderImpact
    {
      get
      {
        return BorderImpact.None;
      }
    }

    public enum InputFormat
    {
      Time,
      Date,
      DateTime,
    }
  }
}
