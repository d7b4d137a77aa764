namespace CommandEvents
{
    /// <summary>When a command follower (__nefce4cd4239ea0f661916b8f.__ncd98c8c18d924987a89e104c) is told of a command.</summary>
    public enum CommandEventKind
    {
        /// <summary>Before the command's handlers run.</summary>
        Executing = 0,

        /// <summary>After the command's handlers ran.</summary>
        Executed = 1,
    }
}
