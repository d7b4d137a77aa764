using System;

namespace ContentServices
{
    /// <summary>A file of a report (ContentResult): its name and its bytes.</summary>
    [Serializable]
    public class ContentFile
    {
        public ContentFile(string name, byte[] content)
        {
            Name = name;
            Content = content;
        }

        public string Name { get; private set; }

        public byte[] Content { get; private set; }
    }
}
