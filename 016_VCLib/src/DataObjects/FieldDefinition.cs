using System;

namespace DataObjects
{
    /// <summary>
    /// One column (or child set) of a data object, as the metadata describes it.
    /// </summary>
    [Serializable]
    public class FieldDefinition : Contracts.IMonthValue
    {
        public string Name { get; set; }
        public FieldKind Kind;
        /// <summary>Data name of the referenced object (Link) or of the child objects (Set).</summary>
        public string Target;
        /// <summary>For a Set: the Link column of the child that points back to the owner.</summary>
        public string LinkField;
        public bool Required;
        public int Length = -1;
        public ObjectDefinition Owner;

        public bool IsStored
        {
            get { return Kind != FieldKind.Set; }
        }

        /// <summary>
        /// The CLR type of the stored value (a Link stores the key of the referenced object).
        /// </summary>
        public Type ValueType
        {
            get
            {
                switch (Kind)
                {
                    case FieldKind.Id: return Owner.KeyType;
                    case FieldKind.Text: return typeof(string);
                    case FieldKind.Integer:
                    case FieldKind.Status: return typeof(int);
                    case FieldKind.DateTime: return typeof(DateTime);
                    case FieldKind.Flag: return typeof(bool);
                    case FieldKind.Amount: return typeof(decimal);
                    case FieldKind.Link: return DataSources.DataSourceProvider.GetInstance().GetDefinition(Target).KeyType;
                    default: return typeof(object);
                }
            }
        }

        public string GetColumnName()
        {
            return Name;
        }

        public override string ToString()
        {
            return Owner.Name + "." + Name;
        }
    }
}
