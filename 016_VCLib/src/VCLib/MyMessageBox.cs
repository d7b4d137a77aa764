using System;
using System.Windows.Forms;

namespace VCLib
{
    /// <summary>The client's error message: the message of the exception and of its causes.</summary>
    public static class MyMessageBox
    {
        public static void Show(Exception ex)
        {
            string text = ex.Message;
            for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
                text += Environment.NewLine + inner.Message;
            MessageBox.Show(text, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
