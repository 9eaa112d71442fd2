using SimioAPI.Extensions;
using System;
using System.Drawing;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace SimioAdapter
{
	/// <summary>
	/// Toolbar button that hosts the adapter as a named-pipe service and launches the comparison
	/// program. The first click creates the adapter and host, and later clicks reuse them once the
	/// host is open.
	/// </summary>
	public class ComparerAddin : IDesignAddIn, IDesignAddInGuiDetails
	{
		private SimioAdapter simioAdapter;
		private ServiceHost serviceHost;

		public string CategoryName => string.Empty;

		public string TabName => "TELMELIN";

		public string GroupName => "AddIns";

		public string Name => "Comparison";

		public string Description => "This Tool allows to clone existing models and compare results";

		public Image Icon => Resources.icon_cloneCompare;

		// Indicates the entry point for Add-In execution on button click
		public void Execute(IDesignContext designContext)
		{
			try
			{
				// Create instance of SimioAdapter with Simio design context and store it
				if (simioAdapter == null)
					simioAdapter = new SimioAdapter() { DesignContext = designContext };

				// Create instance of ServiceHost; one that failed to open is dropped and made anew
				if (serviceHost == null || serviceHost.State != CommunicationState.Opened)
				{
					serviceHost?.Abort();
					// Passing an object to ServiceHost requires a single-instance service, which
					// SimioAdapter declares. The comparison program therefore always talks to this
					// one adapter and its design context.
					serviceHost = new ServiceHost(simioAdapter);
					serviceHost.AddServiceEndpoint(typeof(ISimioAdapter), new NetNamedPipeBinding(NetNamedPipeSecurityMode.None) { MaxBufferSize = 20000000, MaxReceivedMessageSize = 20000000, MaxBufferPoolSize = 20000000 }, @"net.pipe://localhost/SimioTools/SimioAdapter");
					// Once the host is open, repeated clicks do not try to bind the same pipe address
					// twice.
					serviceHost.Open();
				}

				simioAdapter.StartComparer();
			}
			catch (Exception)
			{
				throw;
			}
		}
	}
}
