using System;
using DataObjects;
using EntityFactories;

namespace TextFields
{
    /// <summary>
    /// A text column.
    /// </summary>
    [Serializable]
    public class FolderRef : Fields.DataField
    {
        public FolderRef(EntityRecord owner, FieldDefinition definition) : base(owner, definition) { }

        public new string Value
        {
            get { return (string)base.Value; }
            set { base.Value = value; }
        }

        /// <summary>The text, or an empty string when the column is null.</summary>
        public string GetText()
        {
            return Value ?? string.Empty;
        }

        /// <summary>Sets the text (an empty text clears the column).</summary>
        public void SetText(string text)
        {
            Value = string.IsNullOrEmpty(text) ? null : text;
        }

        public override bool IsEmpty()
        {
            return string.IsNullOrEmpty(Value);
        }
    }
}
