namespace PriteTra.UI
{
    /// <summary>
    /// A control bound to a field of the form's record by path: the form gives it the record,
    /// it shows the field's value (ReadValue) and writes the edited value back (WriteValue).
    /// </summary>
    public interface IDbcControl
    {
        DataControlConnector Connector { get; }

        /// <summary>Shows the value of the bound field.</summary>
        void ReadValue();

        /// <summary>Writes the shown value into the bound field.</summary>
        void WriteValue();
    }
}
