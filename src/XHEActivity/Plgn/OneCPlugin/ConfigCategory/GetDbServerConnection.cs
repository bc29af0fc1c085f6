/*
 * Workflow activity that reads a server name, a database name, a user name and a password, and
 * returns the string that OneC.get_db_server_connection builds from them. Each run reads its four
 * arguments afresh from the execution context and forwards them in a single call. The result
 * string is neither checked nor altered here.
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
    /// Exported under the Activity contract so a MEF container can discover it. It sits in the same
    /// Config category as the file-based variant.
    /// </summary>
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDbServerConnection))]
    [LocalizedCategory("ActivityCategory_Config", typeof(GetDbServerConnection))]
    [LocalizedDisplayName("ActivityDisplayName_GetDbServerConnection", typeof(GetDbServerConnection))]
    [LocalizedDescription("ActivityDescription_GetDbServerConnection", typeof(GetDbServerConnection))]
    public sealed class GetDbServerConnection : CodeActivity<string>
    {
        /// <summary>
        /// DB server name
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDbServerConnection))]
        [LocalizedCategory("Main", typeof(GetDbServerConnection))]
        [LocalizedDisplayName("ServerName", typeof(GetDbServerConnection))]
        [LocalizedDescription("Description_ServerName", typeof(GetDbServerConnection))]
        [RequiredArgument]
        public InArgument<string> ServerName { get; set; }

        /// <summary>
        /// Required input. Validation rejects an unbound argument, but an empty name reaches the
        /// called method unchanged.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDbServerConnection))]
        [LocalizedCategory("Main", typeof(GetDbServerConnection))]
        [LocalizedDisplayName("DbName", typeof(GetDbServerConnection))]
        [LocalizedDescription("Description_DbName", typeof(GetDbServerConnection))]
        [RequiredArgument]
        public InArgument<string> DbName { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDbServerConnection))]
        [LocalizedCategory("Main", typeof(GetDbServerConnection))]
        [LocalizedDisplayName("UserName", typeof(GetDbServerConnection))]
        [LocalizedDescription("Description_UserName", typeof(GetDbServerConnection))]
        [RequiredArgument]
        public InArgument<string> UserName { get; set; }

        /// <summary>
        /// Held as a plain string argument and handed on unchanged.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDbServerConnection))]
        [LocalizedCategory("Main", typeof(GetDbServerConnection))]
        [LocalizedDisplayName("Password", typeof(GetDbServerConnection))]
        [LocalizedDescription("Description_Password", typeof(GetDbServerConnection))]
        [RequiredArgument]
        public InArgument<string> Password { get; set; }

        public GetDbServerConnection()
        {
            // Default designer caption: plugin name, a colon, then the activity's localized name.
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_GetDbServerConnection;
        }

        protected override string Execute(CodeActivityContext context)
        {
            // Inputs
            var serverNameValue = ServerName.Get(context);
            var dbNameValue = DbName.Get(context);
            var userNameValue = UserName.Get(context);
            var passwordValue = Password.Get(context);

            // All four values are strings passed by position, so a reordered call would still
            // compile. Keep the order server, database, user, password to match
            // OneC.get_db_server_connection. The returned string becomes Result.
            return OneC.get_db_server_connection(serverNameValue, dbNameValue, userNameValue, passwordValue);
        }
    }
}
