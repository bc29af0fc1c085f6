/*
 * Workflow activity that reads a database file location, a user name and a password for the
 * current run. It returns, as its Result, the string that OneC.get_db_file_connection builds from
 * those three values. The class only gathers the arguments and forwards them, and nothing is
 * stored on the instance between executions.
 */
using System.Activities;
using System.ComponentModel;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;
using OneC_Plugin.Properties;
using OneC_Plugin.Work;

namespace XHEActivity.Plgn.OneCPlugin.ConfigCategory
{
    /// <summary>
    /// Exported under the Activity contract for MEF discovery and grouped with the other
    /// Config-category activities through its resource keys.
    /// </summary>
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDbFileConnection))]
    [LocalizedCategory("ActivityCategory_Config", typeof(GetDbFileConnection))]
    [LocalizedDisplayName("ActivityDisplayName_GetDbFileConnection", typeof(GetDbFileConnection))]
    [LocalizedDescription("ActivityDescription_GetDbFileConnection", typeof(GetDbFileConnection))]
    public sealed class GetDbFileConnection : CodeActivity<string>
    {
        /// <summary>
        /// Database location on disk
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDbFileConnection))]
        [LocalizedCategory("Main", typeof(GetDbFileConnection))]
        [LocalizedDisplayName("DbFileLocation", typeof(GetDbFileConnection))]
        [LocalizedDescription("Description_DbFileLocation", typeof(GetDbFileConnection))]
        [RequiredArgument]
        public InArgument<string> DbFileLocation { get; set; }

        /// <summary>
        /// Required, so validation flags it when unbound. An empty string is still passed through
        /// unchanged.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDbFileConnection))]
        [LocalizedCategory("Main", typeof(GetDbFileConnection))]
        [LocalizedDisplayName("UserName", typeof(GetDbFileConnection))]
        [LocalizedDescription("Description_UserName", typeof(GetDbFileConnection))]
        [RequiredArgument]
        public InArgument<string> UserName { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDbFileConnection))]
        [LocalizedCategory("Main", typeof(GetDbFileConnection))]
        [LocalizedDisplayName("Password", typeof(GetDbFileConnection))]
        [LocalizedDescription("Description_Password", typeof(GetDbFileConnection))]
        [RequiredArgument]
        public InArgument<string> Password { get; set; }

        public GetDbFileConnection()
        {
            // Default caption in the form plugin name, colon, activity name, taken from the
            // localized resources.
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_GetDbFileConnection;
        }

        protected override string Execute(CodeActivityContext context)
        {
            // Inputs
            var dbFileLocationValue = DbFileLocation.Get(context);
            var userNameValue = UserName.Get(context);
            var passwordValue = Password.Get(context);

            // The three strings are all of type string, so their order here must match the
            // parameters of OneC.get_db_file_connection. The returned string becomes Result
            // unmodified, and an exception from the call faults the activity.
            return OneC.get_db_file_connection(dbFileLocationValue, userNameValue, passwordValue);
        }
    }
}
