namespace __nd958ef2be934bf0ed268e77b
{
    /// <summary>When a command follower (__nefce4cd4239ea0f661916b8f.__ncd98c8c18d924987a89e104c) is told of a command.</summary>
    public enum __ne8c13ea4ebd4ad4cfa59e08f
    {
        /// <summary>Before the command's handlers run.</summary>
        Executing = 0,

        /// <summary>After the command's handlers ran.</summary>
        Executed = 1,
    }
}
