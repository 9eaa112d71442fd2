/*
 * Item for models whose name contains "Entity"; it adds no members.
 */
using System.Runtime.Serialization;

namespace SimioAdapter.Models.ProjectItems
{
    [DataContract]
    public class Entity : ProjectItem
    {
    }
}
