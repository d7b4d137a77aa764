using System;

namespace FIES.Client.Managers
{
    /// <summary>
    /// The settings of a handler that fetches records for an operation
    /// (FetchCurrentPlanRequestHandler keeps its default ones); no setting is read yet.
    /// </summary>
    [Serializable]
    public class FetchProcessHandlerInfo
    {
    }
}
