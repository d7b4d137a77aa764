using System;

namespace App.Model
{
    /// <summary>The key of a document (its Id column).</summary>
    [Serializable]
    public class DocumentKey
    {
        public DocumentKey(object id)
        {
            Id = id;
        }

        public object Id { get; private set; }
    }
}
