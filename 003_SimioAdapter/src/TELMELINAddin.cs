/*
 * Adds an About button to the TELMELIN tab; clicking it hands a web address to Process.Start,
 * which opens it with the system's default handler rather than starting a program.
 */
using SimioAPI.Extensions;
using System.Drawing;
using System.Diagnostics;

namespace SimioAdapter
{
    public class TELMELINAddin : IDesignAddIn, IDesignAddInGuiDetails
    {
        public string CategoryName => string.Empty;

        public string TabName => "TELMELIN";

        public string GroupName => "About";

        public string Name => "TELMELIN";

        public string Description => "Take a look and enjoy!";

        public Image Icon => Resources.icon_telmelin;

        // Indicates the entry point for Add-In execution on button click
        public void Execute(IDesignContext designContext)
        {
            Process.Start(@"https://simulation.example/de/");
        }
    }
}
