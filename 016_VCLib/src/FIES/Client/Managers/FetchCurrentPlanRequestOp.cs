namespace FIES.Client.Managers
{
    /// <summary>
    /// The operation on the current plan items of plan requests: the server's plan recalculation
    /// (PlanRecalculationProcess) loads the items of the requests (Process.Object: their keys as
    /// strings) valid today and recalculates their insurers' split.
    /// </summary>
    public static class FetchCurrentPlanRequestOp
    {
        public const string OperationName = "RecalculateCurrentPlanSmoValuesProcess";
    }
}
