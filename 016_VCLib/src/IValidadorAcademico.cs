/// <summary>An editor that reports whether its value was changed (IsModified).</summary>
public interface IValidadorAcademico
{
}
