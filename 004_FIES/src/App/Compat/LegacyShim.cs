/*
 * An internal shim built only through ShimBase's parameterless constructor.
 */
namespace App.Compat
{
    internal class LegacyShim : ShimBase
    {
	public LegacyShim() : base()
	{
	}
    }

}
