namespace GraphicObjects
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Children of one gliph. Every item put in the list gets that gliph as its Parent, also when
    /// XmlSerializer fills the list while loading a document.
    /// </summary>
    [Serializable]
    public class GliphList : Collection<Gliph>
    {
        private Gliph m_owner;

        public GliphList(Gliph owner)
        {
            m_owner = owner;
        }

        protected override void InsertItem(int index, Gliph item)
        {
            item.Parent = m_owner;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, Gliph item)
        {
            item.Parent = m_owner;
            base.SetItem(index, item);
        }
    }
}
