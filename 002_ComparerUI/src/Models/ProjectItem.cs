/*
 * Holds one project node as shown in the UI, filled from the adapter's data; only Responses raises
 * change notification, and the other properties are plain auto-properties.
 */
using System;
using System.Collections.Generic;

namespace ComparerUI.Models
{
    public class ProjectItem : BaseModel
    {
        private List<Response> responses;

        public string Guid { get; set; }

        public string Name { get; set; }

        public string[] ParentNames { get; set; }

        public List<ProjectItem> Children { get; set; }

        public List<Response> Responses
        {
            get { return responses; }
            set { SetProperty(ref responses, value); }
        }

        public Version Version { get; set; }

        public DateTime DateCreated { get; set; }

        public ProjectItemType ProjectItemType { get; set; }
    }
}
