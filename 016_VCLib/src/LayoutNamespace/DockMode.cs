namespace LayoutNamespace
{
    /// <summary>
    /// How a bound panel sits in the window that shows it: None keeps the panel's own size,
    /// Fill docks it over the whole window.
    /// </summary>
    public sealed class DockMode
    {
        private DockMode(System.Windows.Forms.DockStyle style)
        {
            Style = style;
        }

        /// <summary>The Windows Forms dock style of the mode.</summary>
        public System.Windows.Forms.DockStyle Style { get; private set; }

        public static DockMode None { get; } = new DockMode(System.Windows.Forms.DockStyle.None);
        public static DockMode Fill { get; } = new DockMode(System.Windows.Forms.DockStyle.Fill);
    }
}
