namespace VCLib.Common
{
    /// <summary>What kind of information a ProcessException gives the user.</summary>
    public enum ClientInformationCode
    {
        Error,
        WrongInformation
    }
}
