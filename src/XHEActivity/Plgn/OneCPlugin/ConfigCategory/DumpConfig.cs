/*
 * Workflow activity that collects a platform path, a catalog, a user name, a password, a config
 * path and a server flag, and passes them in one call to OneC.dump_config. The bool that call
 * returns becomes the activity's Result. Execute reads every argument from the CodeActivityContext
 * of the current run, so the values are the ones bound for that execution and the instance keeps
 * no state between runs. Whatever the call returns or throws goes straight back to the workflow
 * runtime.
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
    /// The Export attribute publishes the class under the Activity contract, so a MEF container
    /// that imports Activity can find it. The Localized attributes resolve their resource keys
    /// against this type to produce the toolbox category, name and description.
    /// </summary>
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(DumpConfig))]
    [LocalizedCategory("ActivityCategory_Config", typeof(DumpConfig))]
    [LocalizedDisplayName("ActivityDisplayName_DumpConfig", typeof(DumpConfig))]
    [LocalizedDescription("ActivityDescription_DumpConfig", typeof(DumpConfig))]
    public sealed class DumpConfig : CodeActivity<bool>
    {
        /// <summary>
        /// RequiredArgument makes workflow validation report an error when this is left unbound. An
        /// empty or odd path is not checked here.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(DumpConfig))]
        [LocalizedCategory("Main", typeof(DumpConfig))]
        [LocalizedDisplayName("PathToPlatform", typeof(DumpConfig))]
        [LocalizedDescription("Description_PathToPlatform", typeof(DumpConfig))]
        [RequiredArgument]
        public InArgument<string> PathToPlatform { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(DumpConfig))]
        [LocalizedCategory("Main", typeof(DumpConfig))]
        [LocalizedDisplayName("DbCatalog", typeof(DumpConfig))]
        [LocalizedDescription("Description_DbCatalog", typeof(DumpConfig))]
        [RequiredArgument]
        public InArgument<string> DbCatalog { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(DumpConfig))]
        [LocalizedCategory("Main", typeof(DumpConfig))]
        [LocalizedDisplayName("UserName", typeof(DumpConfig))]
        [LocalizedDescription("Description_UserName", typeof(DumpConfig))]
        [RequiredArgument]
        public InArgument<string> UserName { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(DumpConfig))]
        [LocalizedCategory("Main", typeof(DumpConfig))]
        [LocalizedDisplayName("Password", typeof(DumpConfig))]
        [LocalizedDescription("Description_Password", typeof(DumpConfig))]
        [RequiredArgument]
        public InArgument<string> Password { get; set; }


        [LocalizedPluginDisplayName("plugin_display_name", typeof(DumpConfig))]
        [LocalizedCategory("Main", typeof(DumpConfig))]
        [LocalizedDisplayName("ConfigPath", typeof(DumpConfig))]
        [LocalizedDescription("Description_ConfigPath", typeof(DumpConfig))]
        [RequiredArgument]
        public InArgument<string> ConfigPath { get; set; }

        /// <summary>
        /// This flag is the final argument to OneC.dump_config. Like the strings, it is forwarded
        /// without being interpreted in this class.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(DumpConfig))]
        [LocalizedCategory("Main", typeof(DumpConfig))]
        [LocalizedDisplayName("IsServer", typeof(DumpConfig))]
        [LocalizedDescription("Description_IsServer", typeof(DumpConfig))]
        [RequiredArgument]
        public InArgument<bool> IsServer { get; set; }

        public DumpConfig()
        {
            // Builds the default designer caption as the plugin name, a colon, then the activity
            // name. For example, "A" and "B" give "A:B". A workflow author can still rename the
            // activity instance.
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_DumpConfig;
        }

        /// <summary>
        /// Runs synchronously on the workflow thread, so the activity does not complete until
        /// OneC.dump_config returns.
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

            // The five strings are passed by position, so swapping two of them would still compile
            // but send the wrong values. Keep this order in step with the parameters of
            // OneC.dump_config.
            return OneC.dump_config(pathToPlatformValue, dbCatalogValue, userNameValue, passwordValue, configPathValue, isServerValue);
        }
    }
}
