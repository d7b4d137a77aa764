namespace CommandEvents
{
    /// <summary>When a command follower (CommandFollowers.ICommandFollower) is told of a command.</summary>
    public enum CommandEventKind
    {
        /// <summary>Before the command's handlers run.</summary>
        Executing = 0,

        /// <summary>After the command's handlers ran.</summary>
        Executed = 1,
    }
}
