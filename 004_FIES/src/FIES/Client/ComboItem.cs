/*
 * Pairs a text string with a value of any type held as object.
 */
namespace FIES.Client
{
	public class ComboItem
	{
		private string _text;
		private object _value;
	}
}
