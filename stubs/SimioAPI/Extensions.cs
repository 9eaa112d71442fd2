// Stand-in for the host simulation program's API: the add-in contracts that the host loads.
using System.Drawing;

namespace SimioAPI.Extensions
{
    /// <summary>
    /// The host creates one instance of every class that implements this and shows it as a button.
    /// </summary>
    public interface IDesignAddIn
    {
        string Name { get; }
        string Description { get; }
        Image Icon { get; }
        void Execute(IDesignContext context);
    }

    public interface IDesignAddInGuiDetails
    {
        string CategoryName { get; }
        string TabName { get; }
        string GroupName { get; }
    }

    public interface IDesignContext
    {
        IProject ActiveProject { get; }
        void ExecuteUICommand(string command, object commandValue);
    }
}
