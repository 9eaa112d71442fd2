/*
 * Named-pipe service contract that the comparison program calls into; SessionMode.Required makes
 * each client connection run as one session.
 */
using System.Collections.Generic;
using System.ServiceModel;
using SimioAdapter.Models;

namespace SimioAdapter
{
	[ServiceContract(SessionMode = SessionMode.Required)]
	public interface ISimioAdapter
	{
		[OperationContract]
		void DisposeProcess();

		[OperationContract]
		IEnumerable<ProjectItem> GetProjectItems();

		[OperationContract]
		bool TestConnection();

		[OperationContract]
		void StartComparer();

		[OperationContract]
		void CloneProjectItem(string guid);
	}
}
