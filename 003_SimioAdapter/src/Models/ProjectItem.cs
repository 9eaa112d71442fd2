/*
 * Base data contract for every item sent over the service. The KnownType list lets the serializer
 * send the five subclasses through this base type, while SimioObject stays local and holds the
 * live Simio object.
 */
using System;
using System.Runtime.Serialization;

namespace SimioAdapter.Models
{
    [DataContract]
    [KnownType(typeof(ProjectItems.Model))]
    [KnownType(typeof(ProjectItems.Entity))]
    [KnownType(typeof(ProjectItems.Experiment))]
    [KnownType(typeof(ProjectItems.Scenario))]
    [KnownType(typeof(ProjectItems.Response))]
    public abstract class ProjectItem
    {
        [DataMember]
        public string Guid { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string[] ParentNames { get; set; }
        [IgnoreDataMember]
        public object SimioObject { get; set; }
    }
}
