/*
 * Talks to the SimioAdapter WCF service over a local named pipe and converts what it returns into
 * the UI's ProjectItem and Response models. One channel proxy is created in the constructor and
 * kept in a field. Each public method first calls PrepareClientChannel, which swaps in a new proxy
 * when the current one is closed or faulted, and then makes its call. Responses are copied only
 * from scenario items.
 */
using ComparerUI.Managers;
using ComparerUI.Models;
using ProjectItem = SimioAdapter.Models.ProjectItem;
using System.Collections.Generic;
using System.ServiceModel;
using SimioAdapter;
using System.Linq;

namespace ComparerUI.Services
{
    public class SimioPipeService : IManager
    {
        #region Fields
        private ISimioAdapter simioAdapter;
        #endregion Fields

        #region Constructor
        public SimioPipeService()
        {
            simioAdapter = CreateChannel();
        }
        #endregion Constructor

        #region Methods
        private static ISimioAdapter CreateChannel()
        {
            // Named pipe binding without transport security; the buffer, received-message and
            // buffer-pool limits are raised to 20,000,000 bytes so large project item lists fit in
            // one message.
            return ChannelFactory<ISimioAdapter>.CreateChannel(new NetNamedPipeBinding(NetNamedPipeSecurityMode.None)
            {
                MaxBufferSize = 20000000,
                MaxReceivedMessageSize = 20000000,
                MaxBufferPoolSize = 20000000
            }, new EndpointAddress("net.pipe://localhost/SimioTools/SimioAdapter"));
        }

        public void DisposeProcess()
        {
            PrepareClientChannel();
            simioAdapter.DisposeProcess();
        }

        public List<Models.ProjectItem> GetProjectItems()
        {
            PrepareClientChannel();

            var projectItems = new List<Models.ProjectItem>();

            foreach (var projectItem in simioAdapter?.GetProjectItems())
            {
                // Non-scenario items get a null Responses list because the as-cast to Scenario
                // yields null; scenarios with a null response collection also get null.
                projectItems.Add(new Models.ProjectItem
                {
                    Name = projectItem.Name,
                    Guid = projectItem.Guid,
                    ParentNames = projectItem.ParentNames,
                    ProjectItemType = GetProjectItemType(projectItem),
                    Responses = (projectItem as SimioAdapter.Models.ProjectItems.Scenario)?.Responses?.Select(response => new Response
                    {
                        Name = response.Name,
                        Value = response.Value,
                        Expression = response.Expression
                    }).ToList()
                });
            }

            return projectItems;
        }

        public void CloneModel(Models.ProjectItem projectItem)
        {
            PrepareClientChannel();

            simioAdapter.CloneProjectItem(projectItem.Guid);
        }

        /// <summary>
        /// The tests run in order, and any item that is none of Model, Entity, Experiment or
        /// Scenario is classed as a Response.
        /// </summary>
        private ProjectItemType GetProjectItemType(ProjectItem projectItem)
        {
            return projectItem is SimioAdapter.Models.ProjectItems.Model ? ProjectItemType.Model
                : projectItem is SimioAdapter.Models.ProjectItems.Entity ? ProjectItemType.Entity
                : projectItem is SimioAdapter.Models.ProjectItems.Experiment ? ProjectItemType.Experiment
                : projectItem is SimioAdapter.Models.ProjectItems.Scenario ? ProjectItemType.Scenario
                : ProjectItemType.Response;
        }

        private void PrepareClientChannel()
        {
            // This cast works because channel proxies created by ChannelFactory also implement
            // IClientChannel.
            var clientChannel = (IClientChannel)simioAdapter;

            // The old channel is aborted to release it; the replacement channel has the
            // constructor's binding, with its raised limits.
            if (clientChannel.State == CommunicationState.Closed || clientChannel.State == CommunicationState.Faulted)
            {
                clientChannel.Abort();
                simioAdapter = CreateChannel();
            }
        }
        #endregion Methods
    }
}
