/*
 * Workflow activity that collects a platform path, a database catalog, a user name, a password, a
 * server flag and a PathToEpf value. It hands them to OneC_Plugin.Work.OneC.execute_command_epf
 * and returns that call's bool as its Result. Unlike the catalog and document activities, it takes
 * no connection string or platform type; it passes DbCatalog, the credentials and IsServer
 * instead. MEF exports the class as an Activity, and its designer texts come from resource keys.
 */
using System.Activities;
using System.ComponentModel.Composition;
using OneC_Plugin.Properties;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OneCPlugin.CommandsCategory
{
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(ExecuteCommandEpf))]
    [LocalizedCategory("ActivityCategory_Commands", typeof(ExecuteCommandEpf))]
    [LocalizedDisplayName("ActivityDisplayName_ExecuteCommandEpf", typeof(ExecuteCommandEpf))]
    [LocalizedDescription("ActivityDescription_ExecuteCommandEpf", typeof(ExecuteCommandEpf))]
    public sealed class ExecuteCommandEpf : CodeActivity<bool>
    {
        /// <summary>
        /// Every input on this activity carries RequiredArgument, so a workflow with any of them
        /// unbound fails validation instead of running.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(ExecuteCommandEpf))]
        [LocalizedCategory("Main", typeof(ExecuteCommandEpf))]
        [LocalizedDisplayName("PathToPlatform", typeof(ExecuteCommandEpf))]
        [LocalizedDescription("Description_PathToPlatform", typeof(ExecuteCommandEpf))]
        [RequiredArgument]
        public InArgument<string> PathToPlatform { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(ExecuteCommandEpf))]
        [LocalizedCategory("Main", typeof(ExecuteCommandEpf))]
        [LocalizedDisplayName("DbCatalog", typeof(ExecuteCommandEpf))]
        [LocalizedDescription("Description_DbCatalog", typeof(ExecuteCommandEpf))]
        [RequiredArgument]
        public InArgument<string> DbCatalog { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(ExecuteCommandEpf))]
        [LocalizedCategory("Main", typeof(ExecuteCommandEpf))]
        [LocalizedDisplayName("UserName", typeof(ExecuteCommandEpf))]
        [LocalizedDescription("Description_UserName", typeof(ExecuteCommandEpf))]
        [RequiredArgument]
        public InArgument<string> UserName { get; set; }

        /// <summary>
        /// The password arrives as a plain string argument and is forwarded unchanged.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(ExecuteCommandEpf))]
        [LocalizedCategory("Main", typeof(ExecuteCommandEpf))]
        [LocalizedDisplayName("Password", typeof(ExecuteCommandEpf))]
        [LocalizedDescription("Description_Password", typeof(ExecuteCommandEpf))]
        [RequiredArgument]
        public InArgument<string> Password { get; set; }

        /// <summary>
        /// IsServer is the only non-string input. Even though bool is a value type,
        /// RequiredArgument still demands a binding, and a binding that evaluates to false is a
        /// valid value.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(ExecuteCommandEpf))]
        [LocalizedCategory("Main", typeof(ExecuteCommandEpf))]
        [LocalizedDisplayName("IsServer", typeof(ExecuteCommandEpf))]
        [LocalizedDescription("Description_IsServer", typeof(ExecuteCommandEpf))]
        [RequiredArgument]
        public InArgument<bool> IsServer { get; set; }

        /// <summary>
        /// The path is forwarded as given; this activity does not check whether it exists or
        /// resolve it.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(ExecuteCommandEpf))]
        [LocalizedCategory("Main", typeof(ExecuteCommandEpf))]
        [LocalizedDisplayName("PathToEpf", typeof(ExecuteCommandEpf))]
        [LocalizedDescription("Description_PathToEpf", typeof(ExecuteCommandEpf))]
        [RequiredArgument]
        public InArgument<string> PathToEpf { get; set; }

        public ExecuteCommandEpf()
        {
            // Same pattern as the other activities: the plugin name and the activity name from
            // resources, separated by a colon.
            DisplayName = $"{Resources.plugin_display_name}:{Resources.ActivityDisplayName_ExecuteCommandEpf}";
        }

        protected override bool Execute(CodeActivityContext context)
        {
            // The six values go in by position: platform path, catalog, user, password, server
            // flag, then the PathToEpf value. Swapping two adjacent string arguments would still
            // compile, so this order has to stay in step with execute_command_epf. The meaning of
            // true or false is decided by the callee.
            return OneC_Plugin.Work.OneC.execute_command_epf(
                PathToPlatform.Get(context),
                DbCatalog.Get(context),
                UserName.Get(context),
                Password.Get(context),
                IsServer.Get(context),
                PathToEpf.Get(context)
            );
        }
    }
}
