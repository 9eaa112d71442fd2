/*
 * Lists the kinds of project item, each with a fixed, explicit integer value.
 */
namespace ComparerUI.Models
{
    public enum ProjectItemType
    {
        Entity = 0,
        Model = 1,
        Experiment = 60,
        Scenario = 135,
        Response = 136
    }
}
