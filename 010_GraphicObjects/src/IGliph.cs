namespace GraphicObjects
{
    /// <summary>
    /// A node of a document tree: a document, a page or a graphic.
    /// </summary>
    public interface IGliph
    {
        Gliph Parent { get; set; }

        GliphList Children { get; }
    }
}
