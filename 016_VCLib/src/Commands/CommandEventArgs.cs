using System;

namespace Commands
{
    /// <summary>A command given in the client: its name and its argument.</summary>
    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(string name, object argument)
        {
            Name = name;
            Argument = argument;
        }

        public string Name { get; private set; }
        public object Argument { get; private set; }
    }
}
