using System;
using System.Collections.Generic;

namespace Commands
{
    /// <summary>
    /// Collects the commands a record offers (EntityRecord.DefineCommands fills it).
    /// </summary>
    [Serializable]
    public class CommandBuilder : List<CommandItem>
    {
        public void RemoveCommand(CommandItem command)
        {
            RemoveAll(c => c.Name == command.Name);
        }
    }
}
