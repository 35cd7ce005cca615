using System;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Raised before a command of a view runs; a handler sets Cancel to skip it.
    /// </summary>
    public class CommandExecutingEventArgs<T> : EventArgs
    {
        public CommandExecutingEventArgs(T command)
        {
            Command = command;
        }

        public T Command { get; private set; }

        public bool Cancel { get; set; }
    }

    /// <summary>
    /// Raised after a command of a view has run.
    /// </summary>
    public class CommandExecutedEventArgs<T> : EventArgs
    {
        public CommandExecutedEventArgs(T command)
        {
            Command = command;
        }

        public T Command { get; private set; }
    }
}
