/*
 * Serves the open Simio project to the comparison program over WCF. One shared instance keeps the
 * process handle and the item list from the last GetProjectItems call. CloneProjectItem finds
 * items in that list by the GUIDs handed out then, so GetProjectItems must run first. Cloning goes
 * through Simio UI commands on the design context the add-in sets.
 */
using SimioAdapter.Commands;
using SimioAdapter.Extensions;
using SimioAdapter.Models;
using SimioAdapter.Models.ProjectItems;
using SimioAPI;
using SimioAPI.Extensions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace SimioAdapter
{
	/// <summary>
	/// A ServiceHost built from an existing object needs Single mode; every call then shares one
	/// item list and one process handle.
	/// </summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
	public class SimioAdapter : ISimioAdapter
	{
		private Process process;
		private List<ProjectItem> projectItems = new List<ProjectItem>();

		[DllImport("User32.dll")]
		private static extern Boolean SetForegroundWindow(IntPtr hWnd);

		public IDesignContext DesignContext { get; set; }

		/// <summary>
		/// Disposes the process.
		/// </summary>
		public void DisposeProcess()
		{
			process?.Dispose();
			process = null;
		}

		public IEnumerable<ProjectItem> GetProjectItems()
		{
			// Rebuilt on each call with fresh GUIDs, so GUIDs from an earlier call no longer match
			// anything.
			projectItems = new List<ProjectItem>();

			foreach (var model in DesignContext.ActiveProject.Models)
			{
				var projectItemModel = new Model
				{
					Name = model.Name,
					Guid = Guid.NewGuid().ToString(),
					SimioObject = model
				};

				// Such models are listed as Entity items, yet their experiments still point to the
				// Model object built above.
				if (model.Name.Contains("Entity"))
					projectItems.Add(new Entity { Name = model.Name, SimioObject = model, Guid = Guid.NewGuid().ToString() });
				else projectItems.Add(projectItemModel);

				foreach (var experiment in model.Experiments)
				{
					var projectItemExperiment = new Experiment
					{
						Name = experiment.Name,
						ParentModel = projectItemModel,
						Guid = Guid.NewGuid().ToString(),
						SimioObject = experiment
					};
					projectItems.Add(projectItemExperiment);

					foreach (IScenario scenario in experiment.Scenarios)
					{
						var projectItemScenario = new Scenario
						{
							Name = scenario.Name,
							ParentExperiment = projectItemExperiment,
							Guid = Guid.NewGuid().ToString(),
							SimioObject = scenario,
							ParentNames = new[] { model.Name, experiment.Name }
						};
						projectItems.Add(projectItemScenario);

						var responses = new List<Response>();

						foreach (IExperimentResponse response in experiment.Responses)
						{
							var projectItemResponse = new Response
							{
								Name = response.Name,
								Value = scenario.ResponseValues[response.Name],
								Expression = response.Expression,
								Guid = Guid.NewGuid().ToString(),
								SimioObject = response
							};
							responses.Add(projectItemResponse);
							projectItems.Add(projectItemResponse);
						}

						projectItemScenario.Responses = responses;
					}
				}
			}

			return projectItems;
		}

		public void CloneProjectItem(string guid)
		{
			// An unknown GUID yields null, which matches neither branch, so nothing happens.
			var projectItem = projectItems.Where(item => item.Guid == guid).FirstOrDefault();

			if (projectItem is Model || projectItem is Entity)
			{
				var name = projectItem.Name;
				(projectItem.SimioObject as IModel).Name = CreateCloneName(name);

				// The model carries the clone name only while the copy command runs and gets its
				// own name back afterwards.
				DesignContext.ExecuteUICommand(SimioCommand.CopyModelFromLibraryForModification, projectItem.SimioObject as IModel);

				(projectItem.SimioObject as IModel).Name = name;
			}
			else if (projectItem is Experiment)
				DesignContext.ExecuteUICommand(SimioCommand.DuplicateExperiment, projectItem.SimioObject as IExperiment);
		}

		public bool TestConnection()
		{
			return true;
		}

		public void StartComparer()
		{
			// Starts the comparison program once, with argument "simio", from the add-in's
			// directory; later calls bring its main window to the front instead.
			if (process == null)
				process = Process.Start(Path.Combine(AssemblyDirectory(), "ComparerUI.exe"), "simio");
			else SetForegroundWindow(process.MainWindowHandle);
		}

		private string CreateCloneName(string name)
		{
			int cloneNumber = 0;
			string cloneName = null;

			// Counts up from 1 until a name is free among the listed items; e.g. with
			// "Line_Clone_1" listed, "Line" gives "Line_Clone_2".
			do
			{
				cloneNumber++;
				cloneName = $"{name}_Clone_{cloneNumber}";
			} while (projectItems.Any(projectItem => projectItem.Name == cloneName));

			return cloneName;
		}

		private string AssemblyDirectory()
		{
			// CodeBase is a URI, so its path is taken and unescaped (%20 back to spaces) before
			// the directory is cut off.
			string codeBase = Assembly.GetExecutingAssembly().CodeBase;
			UriBuilder uri = new UriBuilder(codeBase);
			string path = Uri.UnescapeDataString(uri.Path);
			return Path.GetDirectoryName(path);
		}
	}
}
