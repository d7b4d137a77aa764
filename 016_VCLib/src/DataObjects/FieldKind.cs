namespace DataObjects
{
    /// <summary>
    /// What a column of a data object holds; decides the field object a record gets for it.
    /// </summary>
    public enum FieldKind
    {
        Id,
        Text,
        Integer,
        Status,
        DateTime,
        Flag,
        Amount,
        Link,
        Set,
        /// <summary>Bytes (PostgreSQL bytea); the field's value is a byte[].</summary>
        Binary
    }
}
