using System;

namespace LookupEvents
{
    /// <summary>
    /// The arguments of a lookup box's Resolving event: the text typed, and the filter and the
    /// chooser's caption a handler gives for it (no filter: the usual lookup runs).
    /// </summary>
    public class ResolvingEventArgs : EventArgs
    {
        private FilterBuilder filter;
        private string caption;

        public ResolvingEventArgs(string text)
        {
            Text = text;
        }

        /// <summary>The text typed into the box.</summary>
        public string Text { get; private set; }

        public void SetFilter(FilterBuilder value)
        {
            filter = value;
        }

        public void SetCaption(string value)
        {
            caption = value;
        }

        /// <summary>The filter the handler gave; null when it gave none.</summary>
        public FilterBuilder GetFilter()
        {
            return filter;
        }

        /// <summary>The caption of the chooser opened when the filter finds several records.</summary>
        public string GetCaption()
        {
            return caption;
        }
    }
}
