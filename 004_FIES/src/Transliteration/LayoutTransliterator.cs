/*
 * An editor control that converts text typed in the Russian layout into the Latin characters on
 * the same keys. Reading GetConvertedText rewrites the edit control's text, calls OnRefresh and
 * returns GetValue().
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Protect_System;
using App.Hosting;

namespace Transliteration
{
    public class LayoutTransliterator : MonthEditor, IControlBuscableRapido
    {
        /// <summary>
        /// Карта подстановок для перевода из RU на EN в случае проблем с клавиатурой.
        /// </summary>
        private static Dictionary<char, char> LayoutMap = new Dictionary<char, char>()
        {

            {'Й', 'Q'},  {'Ц', 'W'},  {'У', 'E'},  {'К', 'R'},  {'Е', 'T'},
            {'Н', 'Y'},  {'Г', 'U'},  {'Ш', 'I'},  {'Щ', 'O'},  {'З', 'P'},
            {'Ф', 'A'},  {'Ы', 'S'},  {'В', 'D'},  {'А', 'F'},  {'П', 'G'},
            {'Р', 'H'},  {'О', 'J'},  {'Л', 'K'},  {'Д', 'L'},  {'Я', 'Z'},
            {'Ч', 'X'},  {'С', 'C'},  {'М', 'V'},  {'И', 'B'},  {'Т', 'N'},
            {'Ь', 'M'},  {'Б', ','},  {'Ю', '.'},
        };

        public LayoutTransliterator()
        {
        }

        /// <summary>
        /// Reading this property changes the edit control's text as a side effect, so repeated
        /// reads convert again.
        /// </summary>
        public object GetConvertedText
        {
            get
            {
                return SearchResult();
            }
        }

        /// <summary>
        /// The text is written back before OnRefresh and GetValue run, so both see the converted
        /// text instead of the typed one.
        /// </summary>
        private object SearchResult()
        {
            ((Control)((IHostEditor)this).EditControl).Text = PrepareFrindlyText(((Control)((IHostEditor)this).EditControl).Text);
            OnRefresh();
            return GetValue();
        }

        protected override void OnRefresh()
        {
            base.OnRefresh();
        }

        /// <summary>
        /// При необходимости производим подготовку строки.
        /// </summary>
        private static string PrepareFrindlyText(string e)
        {
            // A null string throws NullReferenceException here. Example: "йцу1" is uppercased to
            // "ЙЦУ1" and becomes "QWE1". Letters absent from the map, such as Х, Ъ, Ж, Э and Ё,
            // pass through unchanged.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(e.Length);
            e = e.ToUpper();
            foreach (char c in e)
            {
                if (LayoutMap.ContainsKey(c))
                {
                    sb.Append(LayoutMap[c]);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        private void InitializeComponent()
        {
            ((IHostEditor)this).LayoutContainer.SuspendLayout();
            ((IHostEditor)this).SecondLayoutContainer.SuspendLayout();
            SuspendLayout();
            Name = StringTable.ars(194);
            ((IHostEditor)this).LayoutContainer.ResumeLayout(false);
            ((IHostEditor)this).SecondLayoutContainer.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
