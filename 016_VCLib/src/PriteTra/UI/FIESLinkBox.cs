namespace PriteTra.UI
{
    /// <summary>The link box of the FIES forms (a LinkBox).</summary>
    public class FIESLinkBox : LinkBox
    {
        private bool allowDropDown = true;

        /// <summary>Whether the box offers the list of records to choose from (its choose button).</summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool AllowDropDown
        {
            get { return allowDropDown; }
            set
            {
                allowDropDown = value;
                Controls["chooseButton"].Visible = value;
            }
        }
    }
}
