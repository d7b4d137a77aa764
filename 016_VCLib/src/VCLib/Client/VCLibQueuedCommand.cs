using System.Collections.Generic;

namespace VCLib.Client
{
    /// <summary>The commands a form queued to run after its record is saved, in the order they were chosen.</summary>
    public class VCLibQueuedCommand
    {
        private readonly List<CommandItem> queue = new List<CommandItem>();

        public void Enqueue(CommandItem command)
        {
            queue.Add(command);
        }

        public int Count
        {
            get { return queue.Count; }
        }

        public void Clear()
        {
            queue.Clear();
        }

        /// <summary>Runs the processes of the queued commands (on the server) and empties the queue.</summary>
        public void RunAll()
        {
            CommandItem[] commands = queue.ToArray();
            queue.Clear();
            foreach (CommandItem command in commands)
                if (command.Process != null)
                    command.Process.Run();
        }
    }
}
