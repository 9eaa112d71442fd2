/*
 * Derives the application title from StandAlone, picking either the standalone or the normal title
 * text resource.
 */
using ComparerUI.Resources;

namespace ComparerUI.Models
{
    public class Settings : BaseModel
    {
        #region Properties
        public bool StandAlone { get; set; }

        public string AppTitle
        {
            get { return StandAlone ? Text.App_Standalone : Text.App_Title; }
        }
        #endregion Properties
    }
}
