/*
 * Internal client module that also implements ICommandUIRunTime and holds a few flags and a
 * constant.
 */
using PriteTra.UI;
using VCLib.Client;

namespace FIES.Client
{
	internal class FinancialClientModule : IxbeVelClientModule, ICommandUIRunTime
	{
    /// <summary>
    /// Public and static, so any code can set it and all instances share it.
    /// </summary>
    public static bool CanRefreshFapList = false;
    public const string EditInputData = "EditInputData";
    private bool flag;
	}
}
