/*
 * Workflow activity that takes the same six inputs as DumpConfig: platform path, catalog, user
 * name, password, config path and server flag. It forwards them in one call to OneC.load_config
 * and returns that call's bool as its Result. The values are read from the current execution
 * context on each run, and nothing is kept on the instance. Failure reporting depends entirely on
 * the called method, either through the returned false or through an exception that faults the
 * activity.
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
    /// Exported under the Activity contract for MEF discovery. Its Config category and localized
    /// texts come from the given resource keys.
    /// </summary>
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(LoadConfig))]
    [LocalizedCategory("ActivityCategory_Config", typeof(LoadConfig))]
    [LocalizedDisplayName("ActivityDisplayName_LoadConfig", typeof(LoadConfig))]
    [LocalizedDescription("ActivityDescription_LoadConfig", typeof(LoadConfig))]
    public sealed class LoadConfig : CodeActivity<bool>
    {
        /// <summary>
        /// RequiredArgument only ensures the argument is bound at validation. The path's content is
        /// not checked here.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(LoadConfig))]
        [LocalizedCategory("Main", typeof(LoadConfig))]
        [LocalizedDisplayName("PathToPlatform", typeof(LoadConfig))]
        [LocalizedDescription("Description_PathToPlatform", typeof(LoadConfig))]
        [RequiredArgument]
        public InArgument<string> PathToPlatform { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(LoadConfig))]
        [LocalizedCategory("Main", typeof(LoadConfig))]
        [LocalizedDisplayName("DbCatalog", typeof(LoadConfig))]
        [LocalizedDescription("Description_DbCatalog", typeof(LoadConfig))]
        [RequiredArgument]
        public InArgument<string> DbCatalog { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(LoadConfig))]
        [LocalizedCategory("Main", typeof(LoadConfig))]
        [LocalizedDisplayName("UserName", typeof(LoadConfig))]
        [LocalizedDescription("Description_UserName", typeof(LoadConfig))]
        [RequiredArgument]
        public InArgument<string> UserName { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(LoadConfig))]
        [LocalizedCategory("Main", typeof(LoadConfig))]
        [LocalizedDisplayName("Password", typeof(LoadConfig))]
        [LocalizedDescription("Description_Password", typeof(LoadConfig))]
        [RequiredArgument]
        public InArgument<string> Password { get; set; }


        /// <summary>
        /// Forwarded to OneC.load_config as the fifth argument, between the password and the server
        /// flag.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(LoadConfig))]
        [LocalizedCategory("Main", typeof(LoadConfig))]
        [LocalizedDisplayName("ConfigPath", typeof(LoadConfig))]
        [LocalizedDescription("Description_ConfigPath", typeof(LoadConfig))]
        [RequiredArgument]
        public InArgument<string> ConfigPath { get; set; }

        /// <summary>
        /// Bool flag forwarded last to OneC.load_config without being interpreted in this class.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(LoadConfig))]
        [LocalizedCategory("Main", typeof(LoadConfig))]
        [LocalizedDisplayName("IsServer", typeof(LoadConfig))]
        [LocalizedDescription("Description_IsServer", typeof(LoadConfig))]
        [RequiredArgument]
        public InArgument<bool> IsServer { get; set; }

        public LoadConfig()
        {
            // Default caption: plugin name, a colon, then the localized activity name.
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_LoadConfig;
        }

        /// <summary>
        /// Reads every input, then makes a single call, so the activity completes only when
        /// OneC.load_config returns.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            // Inputs
            var pathToPlatformValue = PathToPlatform.Get(context);
            var dbCatalogValue = DbCatalog.Get(context);
            var userNameValue = UserName.Get(context);
            var passwordValue = Password.Get(context);
            var configPathValue = ConfigPath.Get(context);
            var isServerValue = IsServer.Get(context);

            // The five strings are passed by position, and swapping any two would still compile.
            // Keep this order aligned with the parameters of OneC.load_config.
            return OneC.load_config(pathToPlatformValue, dbCatalogValue, userNameValue, passwordValue, configPathValue, isServerValue);
        }
    }
}
