/*
 * Base node of the document tree. Each node owns a GliphList of children created with itself as
 * owner, and its Parent link is excluded from XML so serialization follows only the child
 * direction.
 */
namespace GraphicObjects
{
    using System;

    [Serializable]
    public abstract class Gliph : IGliph
    {
        private Gliph m_parent;
        private GliphList m_children;

        protected Gliph()
        {
            m_parent = null;
            m_children = new GliphList(this);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Gliph Parent
        {
            get { return m_parent; }
            set { m_parent = value; }
        }

        public GliphList Children
        {
            get { return m_children; }
        }
    }
}
