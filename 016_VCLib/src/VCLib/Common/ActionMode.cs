namespace VCLib.Common
{
    /// <summary>
    /// The stages a process passes on the server, in this order; HandleStage is called at each.
    /// Prepare runs before the transaction; BeforeSave (a save) or Delete (a delete) before the
    /// record is written; Runned after the handlers ran and the record was written; Executed after
    /// the added processes ran; AfterCommit after the transaction was committed;
    /// ProcessingComplete when the head process is done; OnFinish last.
    /// </summary>
    public enum ActionMode
    {
        Prepare,
        BeforeSave,
        Delete,
        Runned,
        Executed,
        AfterCommit,
        ProcessingComplete,
        OnFinish
    }
}
