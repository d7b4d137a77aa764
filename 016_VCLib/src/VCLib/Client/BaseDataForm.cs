namespace VCLib.Client
{
    /// <summary>A form bound to one record (a VCLibDataForm).</summary>
    public class BaseDataForm : VCLibDataForm
    {
    }
}
