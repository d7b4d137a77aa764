/// <summary>An editor that checks the value typed into it before it is stored.</summary>
public interface IValidadorDato
{
}
