/*
 * Provides a date entry field built from a borderless text box and a calendar button, which reads
 * and writes a date in a model through a mediator object, `_cse`. Typed text is parsed on every
 * change: first with `DateTime.Parse`, then through the fallback chosen by `ParseFormat`. The
 * result is written to the model only when it differs from the stored value. Focus switches the
 * box between two strings: an edit string kept in `_sFecha`, and a display string formatted with
 * `DisplayFormat`. Picking a date in the pop-up calendar, which is created in `OnLoad`, writes the
 * date straight to the model. Programmatic text writes set `_NoChangeEvent` so they do not loop
 * back into the model.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using NodeCollections;
using NodeKinds;
using Collections2;
using Protect_System;
using NodeInterop;
using App.Actions;

namespace DatePickers {
 /// <summary>
 /// Control de entrada de datos de fecha
 /// </summary>
 public partial class DateTextPicker : UserControl, ControlItem, IControlBuscableRapido, IValidadorDato, IValidadorAcademico {
  /// <summary>
  /// Validation handlers are held by the mediator rather than by the inner text box.
  /// </summary>
  public void AddValidatingHandler( System.ComponentModel.CancelEventHandler e ) {
   _cse.AddValidatingHandler( e );
  }
  public void RemoveValidatingHandler( System.ComponentModel.CancelEventHandler e ) {
   _cse.RemoveValidatingHandler( e );
  }
  public void AddTextChangedHandler( System.EventHandler e ) {
   _cse.AddTextChangedHandler( e );
  }
  public void RemoveTextChangedHandler(System.EventHandler e) {
   _cse.RemoveTextChangedHandler(e);
  }
  /// <summary>
  /// `Create_Children` must run before the mediator is built and before the inner controls are
  /// used. The button text set here replaces the one set in `Create_Children`, and the text box
  /// name uses the `Name` that `Create_Children` assigned.
  /// </summary>
  public DateTextPicker() {
   _DateFormat = StringTable.Get(364);
   _sFecha = string.Empty;
   _IgnorarHoraDefecto = true;
   _MascaraFecha = DateFormatKind.Dotted;
   _EsValida = true;
   Create_Children();
   _cse = new Controls_Mediator(this);
   m_calendarButton.Text = StringTable.Get( 956 );
   m_textBox.MouseDown += new MouseEventHandler(m_textBox_MouseDown);
   m_textBox.KeyDown += new KeyEventHandler(m_textBox_KeyDown);
   m_textBox.KeyPress += new KeyPressEventHandler(m_textBox_KeyPress);
   m_textBox.Name = StringTable.Get(957) + Name;
  }
  /// <summary>
  /// Opens the calendar just below the control by offsetting its location by `Height` and
  /// converting it from parent to screen coordinates. It pre-selects the model's current value; a
  /// non-`DateTime` value makes the cast throw, and the exception is logged.
  /// </summary>
  private void m_calendarButton_Click(object sender, EventArgs e) {
   try {
    if (!DesignMode && GetModel() != null) {
     Point location = Location;
     location.Offset(0, Height);
     object data = GetModel().GetValue( DataBinding );
     if (data != null) {
      _MonthCalendar.Calendar.SelectionStart = ( DateTime ) data;
     }
     _MonthCalendar.Location = Parent.PointToScreen(location);
     _MonthCalendar.Show();
    }
   } catch ( Exception ex ) {
    ErrorLog.Write( ex );
   }
  }
  public void BindModel( ControlItem e ) {
   _cse.BindModel( e );
  }
  /// <summary>
  /// Removes all six text box handlers, which are attached partly here in the constructor and
  /// partly in `Create_Children`. The stored `_DateSelected` delegate is used so that the exact
  /// instance added in `OnLoad` is detached.
  /// </summary>
  protected override void Dispose(bool disposing) {
   if (disposing) {
    if (m_textBox != null) {
     m_textBox.TextChanged -= new EventHandler(m_textBox_TextChanged);
     m_textBox.Leave -= new EventHandler(m_textBox_Leave);
     m_textBox.Enter -= new EventHandler(m_textBox_Enter);
     m_textBox.MouseDown -= new MouseEventHandler(m_textBox_MouseDown);
     m_textBox.KeyDown -= new KeyEventHandler(m_textBox_KeyDown);
     m_textBox.KeyPress -= new KeyPressEventHandler(m_textBox_KeyPress);
     m_textBox = null;
    }
    if (_MonthCalendar != null) {
     if (_DateSelected != null) {
      _MonthCalendar.Calendar.DateSelected -= _DateSelected;
      _DateSelected = null;
     }
     _MonthCalendar.Dispose();
     _MonthCalendar = null;
    }
   }
   base.Dispose(disposing);
  }
  public void RefreshView() {
   _cse.RefreshView();
  }
  public ContextMenuItem[] GetContextMenuItems( MenuContext context ) {
   return null;
  }
  /// <summary>
  /// Adds 4 pixels to the text box's preferred height; `GetMinimumHeight` returns the same value.
  /// </summary>
  public int GetPreferredHeight() {
   return m_textBox.PreferredHeight + 4;
  }
  public int GetMinimumHeight() {
   return m_textBox.PreferredHeight + 4;
  }
  /// <summary>
  /// Only a null context yields a result holding this control's binding; any other context returns
  /// an empty result.
  /// </summary>
  public BindingResult CreateBinding(ActionContext context) {
   BindingResult result = new BindingResult();
   if (context == null) {
    result.Add(DataBinding);
   }
   return result;
  }
  /// <summary>
  /// Answers only while the text box has focus. For example, Left returns true when editing and the
  /// caret is past position 0 or text is selected, and false at the start of unselected text.
  /// Delete is always true, Up and Down are always false, and Home and End follow `_Editado`.
  /// </summary>
  public bool ProcesarTeclaFlecha( KeyEventArgs e ) {
   if ( m_textBox.Focused ) {
    switch ( e.KeyCode ) {
     case Keys.Left:
      if ( _Editado && ( m_textBox.SelectionLength != 0 || m_textBox.SelectionStart != 0 ) ) {
       return true;
      }
      return false;
     case Keys.Right:
      if ( _Editado && ( m_textBox.SelectionLength != 0 || m_textBox.SelectionStart != m_textBox.Text.Length ) ) {
       return true;
      }
      return false;
     case Keys.Delete:
      return true;
     case Keys.Up:
      return false;
     case Keys.Down:
      return false;
     case Keys.Home:
      return _Editado;
     case Keys.End:
      return _Editado;
    }
   }
   return false;
  }
  public virtual void Reset() {
   _cse.Reset();
  }
  /// <summary>
  /// Puts a 3D-bordered panel around a window-coloured panel docked left, which holds the
  /// borderless text box, and a 20x20 button anchored to the right at x=204, so the parts look like
  /// one field.
  /// </summary>
  private void Create_Children() {
   m_Panel = new Panel();
   m_calendarButton = new Common_Button();
   _m_textBoxPanel = new Panel();
   m_textBox = new TextBox();
   _m_edpFecha = new ErrorProvider();
   m_Panel.SuspendLayout();
   _m_textBoxPanel.SuspendLayout();
   SuspendLayout();
   m_Panel.BorderStyle = BorderStyle.Fixed3D;
   m_Panel.Controls.Add(m_calendarButton);
   m_Panel.Controls.Add(_m_textBoxPanel);
   m_Panel.Dock = DockStyle.Fill;
   m_Panel.Location = new Point(0, 0);
   m_Panel.Name = StringTable.Get(958);
   m_Panel.Size = new Size(228, 24);
   m_Panel.TabIndex = 0;
   m_calendarButton.Anchor = ( ( AnchorStyles.Top | AnchorStyles.Bottom ) | AnchorStyles.Right );
   m_calendarButton.BackColor = System.Drawing.SystemColors.Control;
   m_calendarButton.Font = new Font(StringTable.Get( 959 ), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte) ( 2 ) ));
   m_calendarButton.Location = new Point(204, 0);
   m_calendarButton.Name = StringTable.Get( 960 );
   m_calendarButton.Size = new Size(20, 20);
   m_calendarButton.TabIndex = 1;
   m_calendarButton.Text = StringTable.Get( 961 );
   m_calendarButton.Click += new EventHandler(m_calendarButton_Click);
   _m_textBoxPanel.BackColor = System.Drawing.SystemColors.Window;
   _m_textBoxPanel.Controls.Add(m_textBox);
   _m_textBoxPanel.Dock = DockStyle.Left;
   _m_textBoxPanel.Location = new Point(0, 0);
   _m_textBoxPanel.Name = StringTable.Get( 962 );
   _m_textBoxPanel.Size = new Size(204, 20);
   _m_textBoxPanel.TabIndex = 0;
   m_textBox.Anchor = ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right );
   m_textBox.BorderStyle = BorderStyle.None;
   // The negative padding moves the error icon inward, so it sits over the right end of the text
   // box.
   _m_edpFecha.SetIconPadding(m_textBox, -16);
   m_textBox.Location = new Point(1, 0);
   m_textBox.Name = StringTable.Get( 963 );
   m_textBox.Size = new Size(204, 13);
   m_textBox.TabIndex = 0;
   m_textBox.TextChanged += new EventHandler(m_textBox_TextChanged);
   m_textBox.Leave += new EventHandler(m_textBox_Leave);
   m_textBox.Enter += new EventHandler(m_textBox_Enter);
   _m_edpFecha.ContainerControl = this;
   Controls.Add(m_Panel);
   Name = StringTable.Get(908);
   Size = new Size(228, 24);
   m_Panel.ResumeLayout(false);
   _m_textBoxPanel.ResumeLayout(false);
   ResumeLayout(false);
  }
  /// <summary>
  /// Always redraws the display string from the model, while `actualizarDataSource` decides whether
  /// the edit string `_sFecha` is also rebuilt from it. With `UseShortDate`, the edit string is the
  /// short date; otherwise it matches the display string. A non-date value, such as null, gives
  /// empty text.
  /// </summary>
  private void RefreshText(bool actualizarDataSource) {
   _cse.GetStyler().ApplyStyle(this);
   bool bReadOnly = ( GetModel() == null || IsReadOnly );
   m_calendarButton.Enabled = !bReadOnly;
   m_textBox.ReadOnly = bReadOnly;
   _m_textBoxPanel.BackColor = m_textBox.BackColor;
   object value = null;
   if ( GetModel() != null ) {
    value = GetModel().GetValue( DataBinding );
   }
   string sFechaDisplay = string.Empty;
   if ( value is DateTime ) {
    DateTime valueDateTime = ( DateTime ) value;
    sFechaDisplay = valueDateTime.ToString(_DateFormat);
    if ( actualizarDataSource ) {
     if ( UseShortDate ) {
      _sFecha = valueDateTime.ToShortDateString();
     } else {
      _sFecha = sFechaDisplay;
     }
    }
   } else if ( actualizarDataSource ) {
    _sFecha = string.Empty;
   }
   // Suppresses `m_textBox_TextChanged` so that writing display text does not reparse it and write
   // it back to the model.
   _NoChangeEvent = true;
   m_textBox.Text = sFechaDisplay;
   _NoChangeEvent = false;
  }
  public bool IsValid() {
   return GetPresenter().IsValid();
  }
  /// <summary>
  /// Stores only the date part of the selection, raising the changing and changed notifications
  /// around the write, and clears any parse error. If the box has focus, the edit string is shown
  /// instead of the display string.
  /// </summary>
  private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e) {
   try {
    if ( !DesignMode ) {
     _MonthCalendar.Hide();
     _cse.BeginChange();
     _cse.RaiseValueChanging();
     GetModel().SetValue( DataBinding, _MonthCalendar.Calendar.SelectionStart.Date );
     RefreshText( true );
     _cse.RaiseValueChanged();
     _EsValida = true;
     _m_edpFecha.SetError( m_textBox, string.Empty );
     if ( m_textBox.Focused ) {
      _NoChangeEvent = true;
      m_textBox.Text = _sFecha;
      _NoChangeEvent = false;
     }
    }
   } catch ( Exception ex ) {
    ErrorLog.Write( ex );
   }
  }
  /// <summary>
  /// The calendar form and its handler exist only outside design mode, so the button click and
  /// `Dispose` depend on this having run.
  /// </summary>
  protected override void OnLoad(EventArgs e) {
   try {
    base.OnLoad(e);
    if ( !DesignMode ) {
     _MonthCalendar = new PriteTra.UI.CalendarForm();
     _DateSelected = new DateRangeEventHandler( this.monthCalendar1_DateSelected );
     _MonthCalendar.Calendar.DateSelected += ( _DateSelected );
    }
   } catch ( Exception ex ) {
    ErrorLog.Write( ex );
   }
  }
  /// <summary>
  /// Keeps the button square while preserving its right edge. For example, width 20 and height 24
  /// give Left -= 4 and Width = 24. The text panel takes the remaining width, and the text box is
  /// centred vertically: (20 - 13) / 2.0 = 3.5, truncated to 3.
  /// </summary>
  protected override void OnSizeChanged(EventArgs e) {
   try {
    base.OnSizeChanged( e );
    Common_Button button = m_calendarButton;
    button.Left += m_calendarButton.Width - m_calendarButton.Height;
    m_calendarButton.Width = m_calendarButton.Height;
    _m_textBoxPanel.Width = m_Panel.ClientSize.Width - m_calendarButton.Width;
    m_textBox.Top = (int)( ( _m_textBoxPanel.Height - m_textBox.Height ) / 2.0 );
   } catch ( Exception ex ) {
    ErrorLog.Write( ex );
   }
  }
  public void HideBorder() {
   m_Panel.BorderStyle = BorderStyle.None;
  }
  /// <summary>
  /// Rebuilds the edit string from the model and clears the error before the mediator commits.
  /// </summary>
  public void CommitChanges() {
   RefreshText( true );
   _EsValida = true;
   _m_edpFecha.SetError( m_textBox, string.Empty );
   _cse.CommitChanges();
  }
  public void SetValidationResult( ArgumentList e ) {
   _cse.SetValidationResult( e );
  }
  public void SetValidationException(BindingMode e) {
   _cse.SetValidationResult(new ArgumentList(e));
  }
  public bool IsModified() {
   return false;
  }
  /// <summary>
  /// Swaps the formatted display text for the edit string when focus arrives.
  /// </summary>
  private void m_textBox_Enter(object sender, EventArgs e) {
   try {
    if ( !DesignMode ) {
     _NoChangeEvent = true;
     m_textBox.Text = _sFecha;
     _NoChangeEvent = false;
    }
   } catch ( Exception ex ) {
    ErrorLog.Write( ex );
   }
  }
  /// <summary>
  /// Enter on empty text fills in the current date in `DisplayFormat`. That write is not
  /// suppressed, so `m_textBox_TextChanged` parses it and updates the model.
  /// </summary>
  private void m_textBox_KeyDown(object sender, KeyEventArgs e) {
   switch ( e.KeyCode ) {
    case Keys.Delete:
    case Keys.Back:
     _Editado = true;
     break;
    case Keys.Enter:
     if ( string.IsNullOrEmpty( m_textBox.Text ) ) {
      m_textBox.Text = DefaultValues.GetCurrentDate().ToString(DisplayFormat);
     }
     break;
   }
  }
  private void m_textBox_KeyPress(object sender, KeyPressEventArgs e) {
   try {
    _Editado = true;
   } catch ( Exception ex ) {
    ErrorLog.Write( ex );
   }
  }
  /// <summary>
  /// Saves whatever was typed as the edit string, then shows the formatted model value. The error
  /// icon appears only when the typed text is non-empty and the last parse failed.
  /// </summary>
  private void m_textBox_Leave(object sender, EventArgs e) {
   try {
    if ( !DesignMode ) {
     if ( GetModel() != null ) {
      _sFecha = m_textBox.Text;
      RefreshText( false );
      string sMsgError = ( !string.IsNullOrEmpty( _sFecha ) && !_EsValida ) ? StringTable.Get( 245 ) : string.Empty;
      _m_edpFecha.SetError( m_textBox, sMsgError );
     }
    }
   } catch ( Exception ex ) {
    ErrorLog.Write( ex );
   }
  }
  private void m_textBox_MouseDown(object sender, MouseEventArgs e) {
   try {
    _Editado = true;
   } catch ( Exception ex ) {
    ErrorLog.Write( ex );
   }
  }
  /// <summary>
  /// Classifies a lower-cased format part by the first table string it contains, returning 'd', 'm'
  /// or 'y' in that order of checks, or a space when none match.
  /// </summary>
  private char GetDatePartKind(string s) {
   if ( s.Contains( StringTable.Get( 136 ) ) )
    return 'd'; else if ( s.Contains( StringTable.Get( 928 ) ) )
    return 'm'; else if ( s.Contains( StringTable.Get( 964 ) ) )
    return 'y'; else
    return ' ';
  }
  /// <summary>
  /// Regroups a run of 3 to 6 characters into pairs separated by table string 966. Odd lengths get
  /// table string 965 before the first character. For example, 4 characters "ABCD" become AB,
  /// separator, CD. Any other length returns null, which makes the caller's `DateTime.Parse` throw.
  /// </summary>
  private string DateString1mm(string d) {
   string str = null;
   switch ( d.Length ) {
    case 3:
     str = StringTable.Get(965) + d[0] + StringTable.Get(966) + d[1] + d[2];
     break;
    case 4:
     str = d[0].ToString() + d[1] + StringTable.Get(966) + d[2] + d[3];
     break;
    case 5:
     str = StringTable.Get(965) + d[0] + StringTable.Get(966) + d[1] + d[2] + StringTable.Get(966) + d[3] + d[4];
     break;
    case 6:
     str = d[0].ToString() + d[1] + StringTable.Get(966) + d[2] + d[3] + StringTable.Get(966) + d[4] + d[5];
     break;
   }
   return str;
  }
  /// <summary>
  /// Rebuilds a digit run as dotted parts in the order of the date part of `_DateFormat`. For
  /// example, parts of lengths 2, 2 and 4 classified d, m, y turn "25122023" into "25.12.2023". Day
  /// takes characters from index 0, month from index 2, and the year takes the last 4 characters,
  /// or the last 2 for a 6-character run.
  /// </summary>
  private string DateString2mm(string fecha) {
   string strTemp = null;
   string[] format0 = _DateFormat.Split(new char[] { ' ' })[0].Split(new char[] { '.' });
   foreach ( string format in format0 ) {
    switch ( GetDatePartKind( format.ToLower() ) ) {
     case 'm':
      if ( fecha.Length == 6 || fecha.Length == 8 ) {
       for ( int i1 = 2; i1 < format.Length + 2; ++i1 ) {
        strTemp += fecha[i1];
       }
      } else {
       return null;
      }
      break;
     case 'd':
      if ( fecha.Length == 6 || fecha.Length == 8 ) {
       for ( int i1 = 0; i1 < format.Length; ++i1 ) {
        strTemp += fecha[i1];
       }
      } else {
       return null;
      }
      break;
     case 'y':
      if ( fecha.Length == 8 ) {
       int i2 = 4;
       // A two-letter year part on an 8-character run first removes two characters at Length-4,
       // shortening `fecha` for any part handled afterwards; "25122023" becomes "251223" and
       // yields "23".
       if ( format.Length == 2 ) {
        fecha = fecha.Remove(fecha.Length - 4, 2);
        i2 = 2;
       }
       for ( int i1 = fecha.Length - i2; i1 < format.Length + fecha.Length - i2; ++i1 ) {
        strTemp += fecha[i1];
       }
      } else if ( fecha.Length == 6 ) {
       int i2 = 2;
       for ( int i1 = fecha.Length - i2; i1 < fecha.Length; ++i1 ) {
        strTemp += fecha[i1];
       }
      } else {
       return null;
      }
      break;
    }
    // Parts of unknown kind still add a dot, and the final trailing dot is removed.
    strTemp += '.';
   }
   return strTemp.Remove(strTemp.Length - 1);
  }
  /// <summary>
  /// Falls back to the `ParseFormat` rule only when a plain `DateTime.Parse` fails. Any second
  /// failure, including a missing time part in `DateAndTime` mode, returns null and sets
  /// `_EsValida` to false.
  /// </summary>
  private object m_textBox_GetDateTimeObject() {
   object date = null;
   try {
    date = DateTime.Parse(m_textBox.Text);
   } catch ( Exception ) {
    try {
     switch ( _MascaraFecha ) {
      case DateFormatKind.Dotted:
       date = DateTime.Parse( DateString2mm( m_textBox.Text ) );
       break;
      case DateFormatKind.Culture:
       System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(StringTable.Get(967), false);
       ci.DateTimeFormat.FullDateTimePattern = StringTable.Get(968);
       date = DateTime.Parse( DateString1mm( m_textBox.Text ), ci );
       break;
      case DateFormatKind.DateAndTime:
       // The date part goes through `DateString2mm` and the time part through `DateString1mm`, and
       // only the time of day of the second parse is kept and appended after table string 119.
       date = DateTime.Parse( DateString2mm( m_textBox.Text.Split(new char[]{' '})[0] ) + StringTable.Get(119) +  DateTime.Parse(DateString1mm(m_textBox.Text.Split(new char[]{' '})[1])).TimeOfDay);
       break;
     }
    } catch ( Exception ) {
     _EsValida = false;
    }
   }
   return date;
  }
  /// <summary>
  /// Runs only for user edits. Text that fails to parse, or empty text, yields null, and that null
  /// is also written to the model when it differs.
  /// </summary>
  private void m_textBox_TextChanged(object sender, EventArgs e) {
   try {
    if ( !DesignMode && GetModel() != null && !_NoChangeEvent ) {
     object datetemp = null;
     _EsValida = true;
     datetemp = m_textBox_GetDateTimeObject();
     object o = GetModel().GetValue( DataBinding );
     // In `Culture` mode, only the parsed time of day is taken, and it is added to the date
     // already held in the model.
     if ( ( datetemp != null ) && ( _MascaraFecha == DateFormatKind.Culture ) ) {
      DateTime dt = (DateTime) datetemp;
      if ( o != null ) {
       datetemp = ( (DateTime) o ).Date.Add( dt.TimeOfDay );
      }
     }
     if ( !Equals( o, datetemp ) ) {
      _cse.BeginChange();
      _cse.RaiseValueChanging();
      GetModel().SetValue( DataBinding, datetemp );
      _cse.RaiseValueChanged();
     }
    }
   } catch ( Exception ex ) {
    ErrorLog.Write( ex );
   }
  }
  /// <summary>
  /// Removes the panel border width on each side, then the vertical scroll bar width. For example,
  /// with a 2x2 3D border, Bounds 228x24 becomes 224 wide minus the scroll bar width, and 20 high.
  /// </summary>
  public Rectangle GetClientBounds() {
   Rectangle rect = Bounds;
   if ( m_Panel.BorderStyle == BorderStyle.FixedSingle ) {
    Size size = SystemInformation.BorderSize;
    rect.X += size.Width;
    rect.Y += size.Height;
    rect.Height -= size.Height * 2;
    rect.Width -= size.Width * 2;
   } else if ( m_Panel.BorderStyle == BorderStyle.Fixed3D ) {
    Size size = SystemInformation.Border3DSize;
    rect.X += size.Width;
    rect.Y += size.Height;
    rect.Height -= size.Height * 2;
    rect.Width -= size.Width * 2;
   }
   rect.Width -= SystemInformation.VerticalScrollBarWidth;
   return rect;
  }
  public AccountState GetModel() {
   return _cse.GetModel();
  }
  public void SetModel(AccountState value) {
   _cse.SetModel(value);
  }
  [System.ComponentModel.Browsable(false)]
  [System.ComponentModel.DefaultValue((string)(null))]
  public ArgumentList DataBinding {
   get {
    return _cse.GetDataBinding();
   }
  }
  /// <summary>
  /// The constructor sets `_DateFormat` from the string table, not from this attribute value.
  /// `DateString2mm` also splits this format to order its parts.
  /// </summary>
  [System.ComponentModel.DefaultValue("dd.MM.yyyy")]
  public string DisplayFormat {
   get {
    return _DateFormat;
   }
   set {
    _DateFormat = value;
   }
  }
  public DateTextPicker.DateFormatKind ParseFormat {
   get {
    return _MascaraFecha;
   }
   set {
    _MascaraFecha = value;
   }
  }
  public bool GetIsEditing() {
   return _Editado;
  }
  /// <summary>
  /// Switching from not editing to editing drops any selection and puts the caret at the end of the
  /// text.
  /// </summary>
  public void SetIsEditing(bool value) {
   if (!_Editado && value) {
    m_textBox.SelectionLength = 0;
    m_textBox.SelectionStart = m_textBox.Text.Length;
   }
   _Editado = value;
  }
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.DefaultValue(true)]
  public bool UseShortDate {
   get {
    return _IgnorarHoraDefecto;
   }
   set {
    _IgnorarHoraDefecto = value;
   }
  }
  [System.ComponentModel.DefaultValue(false)]
  public bool AllowNull {
   get {
    return _cse.GetAllowNull();
   }
   set {
    _cse.SetAllowNull(value);
   }
  }
  [System.ComponentModel.DefaultValue(false)]
  public bool IsReadOnly {
   get {
    return _cse.GetIsReadOnly();
   }
   set {
    _cse.SetIsReadOnly(value);
   }
  }
  public ControlItem GetPresenter() {
   return _cse.GetPresenter();
  }
  public void SetPresenter(ControlItem value) {
   _cse.SetPresenter(value);
  }
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.DefaultValue(true)]
  public bool ShowCalendarButton {
   get {
    return m_calendarButton.Visible;
   }
   set {
    m_calendarButton.Visible = value;
   }
  }
 }
}
