/*
 * Supplies an IManager that works without a live connection by returning a fixed, in-memory
 * project tree. GetProjectItems builds a fresh flat list on every call: one entity, then two
 * models, each followed by its experiments, with each experiment followed by its scenarios.
 * Scenario items carry the names of their model and experiment in ParentNames, along with four
 * named responses that have preset values. IsConnectedToSimio reports false, and RefreshProject
 * and DisposeProcess have empty bodies.
 */
using ComparerUI.Models;
using System;
using System.Collections.Generic;

namespace ComparerUI.Managers
{
    /// <summary>
    /// Implements IManager. IsConnectedToSimio and RefreshProject are extra public members that
    /// IManager does not declare, so callers holding only an IManager cannot reach them.
    /// </summary>
    public class StandAloneManager : IManager
    {
        public void CloneModel(ProjectItem projectItem)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The body is empty, so calling this any number of times has no effect.
        /// </summary>
        public void DisposeProcess()
        {
        }

        /// <summary>
        /// Creates a new list and new ProjectItem objects on every call, so changes a caller makes
        /// to the result do not reach later calls. Each item gets Guid.NewGuid().ToString(), so
        /// Guids differ from one call to the next and cannot match items across two calls.
        /// </summary>
        public List<ProjectItem> GetProjectItems()
        {
            var projectItems = new List<ProjectItem>();

            // The single entity item comes first, with no Version, ParentNames or Responses set
            // here.
            projectItems.Add(new ProjectItem()
            {
                Name = "Entity",
                ProjectItemType = ProjectItemType.Entity,
                Guid = Guid.NewGuid().ToString()
            });

            // Only the two model items set Version; the entity, the experiments and the scenarios
            // leave it unset here.
            projectItems.Add(new ProjectItem()
            {
                Version = new Version("1.1.1.1"),
                Name = "Model 1",
                ProjectItemType = ProjectItemType.Model,
                Guid = Guid.NewGuid().ToString()
            });

            // Experiment items set only name, type and Guid. Scenarios refer to them by the name
            // strings in ParentNames, not by Guid. This experiment is named "Experiment 1.1",
            // while its scenarios list "Experiment 1", and the two strings are not equal.
            projectItems.Add(new ProjectItem()
            {
                Name = "Experiment 1.1",
                ProjectItemType = ProjectItemType.Experiment,
                Guid = Guid.NewGuid().ToString(),
            });

            // Each scenario's ParentNames is a two-element array with the model name first and the
            // experiment name second. Each scenario holds exactly four responses named "Response
            // A" to "Response D" in that order, which allows responses to be paired across
            // scenarios by name or by position. Only Name and Value are set on each response.
            projectItems.Add(new ProjectItem()
            {
                Name = "Scenario 1.1.1",
                ProjectItemType = ProjectItemType.Scenario,
                Guid = Guid.NewGuid().ToString(),
                ParentNames = new string[2] { "Model 1", "Experiment 1" },
                Responses = new List<Response>()
                {
                    new Response()
                    {
                        // Values grow linearly with the letter: B, C and D are two, three and four
                        // times A, giving -1,000,000, -2,000,000, -3,000,000 and -4,000,000.
                        Value = -1000000,
                        Name = "Response A"
                    },
                    new Response()
                    {
                        Value = -2000000,
                        Name = "Response B"
                    },
                    new Response()
                    {
                        Value = -3000000,
                        Name = "Response C"
                    },
                    new Response()
                    {
                        Value = -4000000,
                        Name = "Response D"
                    },
                }
            });

            // The name "Scenario 1.1.2" is used by this item and the next four, so five items
            // share the same name and parents, and only their Guids tell them apart.
            projectItems.Add(new ProjectItem()
            {
                Name = "Scenario 1.1.2",
                ProjectItemType = ProjectItemType.Scenario,
                Guid = Guid.NewGuid().ToString(),
                ParentNames = new string[2] { "Model 1", "Experiment 1" },
                Responses = new List<Response>()
                {
                    new Response()
                    {
                        // Follows the same linear pattern as the previous scenario at one
                        // hundredth of its size, from -10,000 down to -40,000.
                        Value = -10000,
                        Name = "Response A"
                    },
                    new Response()
                    {
                        Value = -20000,
                        Name = "Response B"
                    },
                    new Response()
                    {
                        Value = -30000,
                        Name = "Response C"
                    },
                    new Response()
                    {
                        Value = -40000,
                        Name = "Response D"
                    },
                }
            });

            // Every response value in this scenario is zero.
            projectItems.Add(new ProjectItem()
            {
                Name = "Scenario 1.1.2",
                ProjectItemType = ProjectItemType.Scenario,
                Guid = Guid.NewGuid().ToString(),
                ParentNames = new string[2] { "Model 1", "Experiment 1" },
                Responses = new List<Response>()
                {
                    new Response()
                    {
                        Value = 0,
                        Name = "Response A"
                    },
                    new Response()
                    {
                        Value = 0,
                        Name = "Response B"
                    },
                    new Response()
                    {
                        Value = 0,
                        Name = "Response C"
                    },
                    new Response()
                    {
                        Value = 0,
                        Name = "Response D"
                    },
                }
            });

            // These values follow no common pattern: 15, 16, 123 and 67.
            projectItems.Add(new ProjectItem()
            {
                Name = "Scenario 1.1.2",
                ProjectItemType = ProjectItemType.Scenario,
                Guid = Guid.NewGuid().ToString(),
                ParentNames = new string[2] { "Model 1", "Experiment 1" },
                Responses = new List<Response>()
                {
                    new Response()
                    {
                        Value = 15,
                        Name = "Response A"
                    },
                    new Response()
                    {
                        Value = 16,
                        Name = "Response B"
                    },
                    new Response()
                    {
                        Value = 123,
                        Name = "Response C"
                    },
                    new Response()
                    {
                        Value = 67,
                        Name = "Response D"
                    },
                }
            });

            // Close to the previous scenario: A, B and C are each one higher (16, 17, 124), while
            // D rises by 13, from 67 to 80.
            projectItems.Add(new ProjectItem()
            {
                Name = "Scenario 1.1.2",
                ProjectItemType = ProjectItemType.Scenario,
                Guid = Guid.NewGuid().ToString(),
                ParentNames = new string[2] { "Model 1", "Experiment 1" },
                Responses = new List<Response>()
                {
                    new Response()
                    {
                        Value = 16,
                        Name = "Response A"
                    },
                    new Response()
                    {
                        Value = 17,
                        Name = "Response B"
                    },
                    new Response()
                    {
                        Value = 124,
                        Name = "Response C"
                    },
                    new Response()
                    {
                        Value = 80,
                        Name = "Response D"
                    },
                }
            });


            // The second all-zero scenario with this name and these parents, again told apart from
            // the other "Scenario 1.1.2" items only by its Guid.
            projectItems.Add(new ProjectItem()
            {
                Name = "Scenario 1.1.2",
                ProjectItemType = ProjectItemType.Scenario,
                Guid = Guid.NewGuid().ToString(),
                ParentNames = new string[2] { "Model 1", "Experiment 1" },
                Responses = new List<Response>()
                {
                    new Response()
                    {
                        Value = 0,
                        Name = "Response A"
                    },
                    new Response()
                    {
                        Value = 0,
                        Name = "Response B"
                    },
                    new Response()
                    {
                        Value = 0,
                        Name = "Response C"
                    },
                    new Response()
                    {
                        Value = 0,
                        Name = "Response D"
                    },
                }
            });

            // The second experiment of Model 1; its two scenarios list "Experiment 2" as their
            // second parent name.
            projectItems.Add(new ProjectItem()
            {
                Name = "Experiment 1.2",
                ProjectItemType = ProjectItemType.Experiment,
                Guid = Guid.NewGuid().ToString(),
            });

            // Small negative values, -100 through -400, again A multiplied by one to four.
            projectItems.Add(new ProjectItem()
            {
                Name = "Scenario 1.2.1",
                ProjectItemType = ProjectItemType.Scenario,
                Guid = Guid.NewGuid().ToString(),
                ParentNames = new string[2] { "Model 1", "Experiment 2" },
                Responses = new List<Response>()
                {
                    new Response()
                    {
                        Value = -100,
                        Name = "Response A"
                    },
                    new Response()
                    {
                        Value = -200,
                        Name = "Response B"
                    },
                    new Response()
                    {
                        Value = -300,
                        Name = "Response C"
                    },
                    new Response()
                    {
                        Value = -400,
                        Name = "Response D"
                    },
                }
            });

            // Its four values repeat those of the first "Scenario 1.1.2" item exactly, -10,000 to
            // -40,000, though it sits under a different experiment.
            projectItems.Add(new ProjectItem()
            {
                Name = "Scenario 1.2.2",
                ProjectItemType = ProjectItemType.Scenario,
                Guid = Guid.NewGuid().ToString(),
                ParentNames = new string[2] { "Model 1", "Experiment 2" },
                Responses = new List<Response>()
                {
                    new Response()
                    {
                        Value = -10000,
                        Name = "Response A"
                    },
                    new Response()
                    {
                        Value = -20000,
                        Name = "Response B"
                    },
                    new Response()
                    {
                        Value = -30000,
                        Name = "Response C"
                    },
                    new Response()
                    {
                        Value = -40000,
                        Name = "Response D"
                    },
                }
            });

            // The third experiment of Model 1, followed by four scenarios whose parents are "Model
            // 1" and "Experiment 3".
            projectItems.Add(new ProjectItem()
            {
                Name = "Experiment 1.3",
                ProjectItemType = ProjectItemType.Experiment,
                Guid = Guid.NewGuid().ToString(),
            });

            // Positive values of 10,000, 20,000, 30,000 and 40,000, the sign mirror of the -10,000
            // to -40,000 scenarios.
            projectItems.Add(new ProjectItem()
            {
                Name = "Scenario 1.3.1",
                ProjectItemType = ProjectItemType.Scenario,
                Guid = Guid.NewGuid().ToString(),
                ParentNames = new string[2] { "Model 1", "Experiment 3" },
                Responses = new List<Response>()
                {
                    new Response()
                    {
                        Value = 10000,
                        Name = "Response A"
                    },
                    new Response()
                    {
                        Value = 20000,
                        Name = "Response B"
                    },
                    new Response()
                    {
                        Value = 30000,
                        Name = "Response C"
                    },
                    new Response()
                    {
                        Value = 40000,
                        Name = "Response D"
                    },
                }
            });

            // Values run from -1 to -4. The next scenario has the same magnitudes with a positive
            // sign, so each pair of same-named responses sums to zero.
            projectItems.Add(new ProjectItem()
            {
                Name = "Scenario 1.3.2",
                ProjectItemType = ProjectItemType.Scenario,
                Guid = Guid.NewGuid().ToString(),
                ParentNames = new string[2] { "Model 1", "Experiment 3" },
                Responses = new List<Response>()
                {
                    new Response()
                    {
                        Value = -1,
                        Name = "Response A"
                    },
                    new Response()
                    {
                        Value = -2,
                        Name = "Response B"
                    },
                    new Response()
                    {
                        Value = -3,
                        Name = "Response C"
                    },
                    new Response()
                    {
                        Value = -4,
                        Name = "Response D"
                    },
                }
            });

            projectItems.Add(new ProjectItem()
            {
                Name = "Scenario 1.3.3",
                ProjectItemType = ProjectItemType.Scenario,
                Guid = Guid.NewGuid().ToString(),
                ParentNames = new string[2] { "Model 1", "Experiment 3" },
                Responses = new List<Response>()
                {
                    new Response()
                    {
                        Value = 1,
                        Name = "Response A"
                    },
                    new Response()
                    {
                        Value = 2,
                        Name = "Response B"
                    },
                    new Response()
                    {
                        Value = 3,
                        Name = "Response C"
                    },
                    new Response()
                    {
                        Value = 4,
                        Name = "Response D"
                    },
                }
            });

            // Positive values from 1,000 to 4,000, again in steps equal to A.
            projectItems.Add(new ProjectItem()
            {
                Name = "Scenario 1.3.4",
                ProjectItemType = ProjectItemType.Scenario,
                Guid = Guid.NewGuid().ToString(),
                ParentNames = new string[2] { "Model 1", "Experiment 3" },
                Responses = new List<Response>()
                {
                    new Response()
                    {
                        Value = 1000,
                        Name = "Response A"
                    },
                    new Response()
                    {
                        Value = 2000,
                        Name = "Response B"
                    },
                    new Response()
                    {
                        Value = 3000,
                        Name = "Response C"
                    },
                    new Response()
                    {
                        Value = 4000,
                        Name = "Response D"
                    },
                }
            });

            projectItems.Add(new ProjectItem()
            {
                Version = new Version("1.1.1.1"),
                Name = "Model 2",
                ProjectItemType = ProjectItemType.Model,
                Guid = Guid.NewGuid().ToString()
            });

            // Its scenarios list "Experiment 1" as parent name, the same string Model 1's first
            // experiment uses, so only the model name in ParentNames separates the two groups.
            projectItems.Add(new ProjectItem()
            {
                Name = "Experiment 2.1",
                ProjectItemType = ProjectItemType.Experiment,
                Guid = Guid.NewGuid().ToString(),
            });

            // The only scenarios with large positive values, 1,000,000 to 4,000,000, the sign
            // mirror of "Scenario 1.1.1".
            projectItems.Add(new ProjectItem()
            {
                Name = "Scenario 2.1.1",
                ProjectItemType = ProjectItemType.Scenario,
                Guid = Guid.NewGuid().ToString(),
                ParentNames = new string[2] { "Model 2", "Experiment 1" },
                Responses = new List<Response>()
                {
                    new Response()
                    {
                        Value = 1000000,
                        Name = "Response A"
                    },
                    new Response()
                    {
                        Value = 2000000,
                        Name = "Response B"
                    },
                    new Response()
                    {
                        Value = 3000000,
                        Name = "Response C"
                    },
                    new Response()
                    {
                        Value = 4000000,
                        Name = "Response D"
                    },
                }
            });

            // Its values are identical to "Scenario 2.1.1", so the two scenarios of this
            // experiment differ only in name and Guid.
            projectItems.Add(new ProjectItem()
            {
                Name = "Scenario 2.1.2",
                ProjectItemType = ProjectItemType.Scenario,
                Guid = Guid.NewGuid().ToString(),
                ParentNames = new string[2] { "Model 2", "Experiment 1" },
                Responses = new List<Response>()
                {
                    new Response()
                    {
                        Value = 1000000,
                        Name = "Response A"
                    },
                    new Response()
                    {
                        Value = 2000000,
                        Name = "Response B"
                    },
                    new Response()
                    {
                        Value = 3000000,
                        Name = "Response C"
                    },
                    new Response()
                    {
                        Value = 4000000,
                        Name = "Response D"
                    },
                }
            });

            // Returns 21 items: 1 entity, 2 models, 4 experiments and 14 scenarios. No item uses
            // ProjectItemType.Response; responses appear only inside scenarios.
            return projectItems;
        }

        /// <summary>
        /// Always returns false, and nothing in this class opens a connection.
        /// </summary>
        public bool IsConnectedToSimio()
        {
            return false;
        }

        /// <summary>
        /// The class holds no fields, so there is no state for this call to update.
        /// </summary>
        public void RefreshProject()
        {
        }
    }
}
