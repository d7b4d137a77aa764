/// <summary>
/// Marks a client module that extends the record editors (VCLibDataForm) of the records it serves.
/// </summary>
public interface IEntityFormExtender
{
}
