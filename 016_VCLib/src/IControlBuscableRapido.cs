/// <summary>An editor the user can move through with the arrow keys (it tells which keys it keeps while editing).</summary>
public interface IControlBuscableRapido
{
}
