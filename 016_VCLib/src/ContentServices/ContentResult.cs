using System;
using System.Collections.Generic;

namespace ContentServices
{
    /// <summary>The files a report process made (ContentApi), in the order it made them.</summary>
    [Serializable]
    public class ContentResult
    {
        private readonly List<ContentFile> files = new List<ContentFile>();

        public void AddFile(string name, byte[] content)
        {
            files.Add(new ContentFile(name, content));
        }

        public int FileCount
        {
            get { return files.Count; }
        }

        public ContentFile GetFile(int index)
        {
            return files[index];
        }
    }
}
