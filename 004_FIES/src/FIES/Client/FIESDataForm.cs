/*
 * Client base data form deriving from VCLibDataForm and holding a temporary DateTime.
 */
using System;
using System.Windows.Forms;
using VCLib.Client;

namespace FIES.Client
{
	public class FIESDataForm : VCLibDataForm
	{
    private DateTime tmpDt;
	}
}
