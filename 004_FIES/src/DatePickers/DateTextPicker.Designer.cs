using System;
using System.Windows.Forms;
using EntityFactories;
using NodeFlags;
using NodeInterop;

namespace DatePickers {
 partial class DateTextPicker : IMediatedControl {
  private Controls_Mediator _cse;
  private Panel m_Panel;
  private Common_Button m_calendarButton;
  private Panel _m_textBoxPanel;
  private TextBox m_textBox;
  private ErrorProvider _m_edpFecha;
  private PriteTra.UI.CalendarForm _MonthCalendar;
  private DateRangeEventHandler _DateSelected;
  private string _DateFormat;
  private string _sFecha;
  private bool _IgnorarHoraDefecto;
  private DateFormatKind _MascaraFecha;
  private bool _EsValida;
  private bool _Editado;
  private bool _NoChangeEvent;

  /// <summary>How typed text without separators is read as a date.</summary>
  public enum DateFormatKind {
   Dotted,
   Culture,
   DateAndTime
  }

  public event EventHandler ValueChanged {
   add { _cse.ValueChanged += value; }
   remove { _cse.ValueChanged -= value; }
  }

  public ArgumentValue GetBindingKey() {
   return DataBinding;
  }

  public void SetItem(EntityRecord item) {
   SetModel(item as AccountState);
  }

  public string GetErrorText() {
   string error = _m_edpFecha.GetError(m_textBox);
   return string.IsNullOrEmpty(error) ? null : error;
  }

  public void SetReadOnly(bool readOnly) {
   IsReadOnly = readOnly;
  }

  void IMediatedControl.ShowValue() {
   RefreshText(true);
  }

  bool IMediatedControl.IsValueValid() {
   return _EsValida;
  }
 }
}
