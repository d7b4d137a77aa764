namespace SizeNamespace
{
    /// <summary>
    /// How the window that shows a bound panel is sized: None keeps the window at the panel's
    /// size (it cannot be resized past the panel's limits), Default lets the window be resized.
    /// </summary>
    public sealed class SizeMode
    {
        private SizeMode(bool resizable)
        {
            IsResizable = resizable;
        }

        /// <summary>True when the window that shows the panel may be resized.</summary>
        public bool IsResizable { get; private set; }

        public static SizeMode None { get; } = new SizeMode(false);
        public static SizeMode Default { get; } = new SizeMode(true);
    }
}
