/*
 * Declares a data form type that adds nothing to VCLibDataForm.
 */
using VCLib.Client;

namespace ClientForms
{
	public class IxbeVelDataForm : VCLibDataForm
	{
		public IxbeVelDataForm()
		{
		}
	}
}
