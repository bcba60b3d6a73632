/*
 * Uploads a scenario file, using ScenarioId both as the name and as the object id in the query. It
 * returns the task that completes with the file's final state.
 */
using System;
using mpost.SilverlightMultiFileUpload.Utils.Constants;
using System.Windows.Threading;
using System.Threading.Tasks;

namespace questnotesWebSite.Data
{
    using Enums = mpost.SilverlightMultiFileUpload.Utils.Constants.Enums;

    public class ScenarioUserFile : QNUesrFile
    {
        /// <summary>
        /// Gets or sets the scenario id.
        /// </summary>
        /// <value>The scenario id.</value>
        public string ScenarioId { get; set; }

        public Task<Enums.FileStates> UploadScenario(Dispatcher uiDispatcher)
        {
            // Unlike ResourceUserFile, the name is not URL-encoded here.
            var query = string.Format("&name={0}&type={1}&objectId={2}&{3}", ScenarioId, Utility.UploadType.Scenario.ToString().ToLower(), ScenarioId, GetIdentifyQuery());
            return UploadTask(query, uiDispatcher);
        }
    }
}
