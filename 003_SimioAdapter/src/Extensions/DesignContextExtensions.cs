using SimioAPI.Extensions;
using SimioAdapter.Commands;

namespace SimioAdapter.Extensions
{
    /// <summary>
    /// Lets callers pass a SimioCommand value instead of a raw command string.
    /// </summary>
    public static class DesignContextExtensions
    {
        /// <summary>
        /// Executes a UI command without a command value.
        /// </summary>
        /// <param name="designContext">Simio specific design data.</param>
        /// <param name="command">The UI command that should be executed.</param>
        public static void ExecuteUICommand(this IDesignContext designContext, SimioCommand command)
        {
            // The enum member name is sent as the command string, so members must be spelled
            // exactly as the command names Simio expects.
            designContext.ExecuteUICommand(command.ToString(), null);
        }

        /// <summary>
        /// Executes a UI command with a command value.
        /// </summary>
        /// <param name="designContext">Simio specific design data.</param>
        /// <param name="command">The UI command that should be executed.</param>
        /// <param name="commandValue">An additional command value.</param>
        public static void ExecuteUICommand(this IDesignContext designContext, SimioCommand command, object commandValue)
        {
            // Same as above, with commandValue passed as the object the command acts on, such as a
            // model or an experiment.
            designContext.ExecuteUICommand(command.ToString(), commandValue);
        }

    }
}
