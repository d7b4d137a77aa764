namespace FIES.Client.Managers
{
    /// <summary>
    /// The operation that fetches the current plan request of the user's organisation.
    /// </summary>
    public static class FetchCurrentPlanRequestOp
    {
        public const string OperationName = "FetchCurrentPlanRequest";
    }
}
