using System;

namespace __nf87f53a98b6626e6df5f6c2c
{
    /// <summary>
    /// The arguments of a lookup box's Resolving event: the text typed, and the filter and the
    /// chooser's caption a handler gives for it (no filter: the usual lookup runs).
    /// </summary>
    public class e0db15238c8143efa51c01810f9b250d : EventArgs
    {
        private FilterBuilder filter;
        private string caption;

        public e0db15238c8143efa51c01810f9b250d(string text)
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
        public FilterBuilder c0bf336e0ed84d5e9ca4dd3e73807063()
        {
            return filter;
        }

        /// <summary>The caption of the chooser opened when the filter finds several records.</summary>
        public string __n6969f5a3919eaea31abfec3b()
        {
            return caption;
        }
    }
}
