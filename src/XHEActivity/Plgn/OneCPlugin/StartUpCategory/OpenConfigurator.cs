/*
 * Workflow activity that reads a platform path, a catalog, a user name, a password and a server
 * flag, and passes them to OneC.open_configurator. It returns that call's bool as its Result. The
 * input set matches LoadConfig without the config path. Each run reads its arguments from the
 * current context, the instance keeps no state, and any exception from the call faults the
 * activity.
 */
using System.Activities;
using System.ComponentModel;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;
using OneC_Plugin.Properties;
using OneC_Plugin.Work;

namespace XHEActivity.Plgn.OneCPlugin.StartUpCategory
{
    /// <summary>
    /// Exported under the Activity contract so MEF can discover it. Its resource keys place it in
    /// the StartUp category rather than Config.
    /// </summary>
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(OpenConfigurator))]
    [LocalizedCategory("ActivityCategory_StartUp", typeof(OpenConfigurator))]
    [LocalizedDisplayName("ActivityDisplayName_OpenConfigurator", typeof(OpenConfigurator))]
    [LocalizedDescription("ActivityDescription_OpenConfigurator", typeof(OpenConfigurator))]
    public sealed class OpenConfigurator : CodeActivity<bool>
    {
        /// <summary>
        /// Required at validation time. The value itself is forwarded without checks.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(OpenConfigurator))]
        [LocalizedCategory("Main", typeof(OpenConfigurator))]
        [LocalizedDisplayName("PathToPlatform", typeof(OpenConfigurator))]
        [LocalizedDescription("Description_PathToPlatform", typeof(OpenConfigurator))]
        [RequiredArgument]
        public InArgument<string> PathToPlatform { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(OpenConfigurator))]
        [LocalizedCategory("Main", typeof(OpenConfigurator))]
        [LocalizedDisplayName("DbCatalog", typeof(OpenConfigurator))]
        [LocalizedDescription("Description_DbCatalog", typeof(OpenConfigurator))]
        [RequiredArgument]
        public InArgument<string> DbCatalog { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(OpenConfigurator))]
        [LocalizedCategory("Main", typeof(OpenConfigurator))]
        [LocalizedDisplayName("UserName", typeof(OpenConfigurator))]
        [LocalizedDescription("Description_UserName", typeof(OpenConfigurator))]
        [RequiredArgument]
        public InArgument<string> UserName { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(OpenConfigurator))]
        [LocalizedCategory("Main", typeof(OpenConfigurator))]
        [LocalizedDisplayName("Password", typeof(OpenConfigurator))]
        [LocalizedDescription("Description_Password", typeof(OpenConfigurator))]
        [RequiredArgument]
        public InArgument<string> Password { get; set; }


        /// <summary>
        /// Bool forwarded as the last argument of OneC.open_configurator.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(OpenConfigurator))]
        [LocalizedCategory("Main", typeof(OpenConfigurator))]
        [LocalizedDisplayName("IsServer", typeof(OpenConfigurator))]
        [LocalizedDescription("Description_IsServer", typeof(OpenConfigurator))]
        [RequiredArgument]
        public InArgument<bool> IsServer { get; set; }

        public OpenConfigurator()
        {
            // Default designer caption, built as plugin name, colon, activity name.
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_OpenConfigurator;
        }

        /// <summary>
        /// Runs synchronously, so the workflow waits here until OneC.open_configurator returns.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            // Inputs
            var pathToPlatformValue = PathToPlatform.Get(context);
            var dbCatalogValue = DbCatalog.Get(context);
            var userNameValue = UserName.Get(context);
            var passwordValue = Password.Get(context);
            var isServerValue = IsServer.Get(context);

            // The four strings are passed by position, so their order must follow the parameters
            // of OneC.open_configurator. The returned bool becomes Result.
            return OneC.open_configurator(pathToPlatformValue, dbCatalogValue, userNameValue, passwordValue, isServerValue);
        }
    }
}
