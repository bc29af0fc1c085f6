/*
 * Defines a workflow activity that reads six arguments from the running workflow and passes them
 * to OneC.update_config, returning that call's boolean result as the activity's output. The
 * properties only declare the inputs and their designer labels, and Execute joins them into a
 * single call.
 */
using OneC_Plugin.Work;
using System.Activities;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OneCPlugin.ConfigCategory
{
    /// <summary>
    /// The export makes this class discoverable by a MEF container as a System.Activities.Activity,
    /// and each localized attribute looks up its resource key through the UpdateConfig type.
    /// </summary>
    [Export(typeof(System.Activities.Activity))]
    [LocalizedPluginDisplayName(name: "plugin_display_name", localizerType: typeof(UpdateConfig))]
    [LocalizedCategory(name: "ActivityCategory_Config", localizerType: typeof(UpdateConfig))]
    [LocalizedDisplayName(name: "ActivityDisplayName_UpdateConfig", localizerType: typeof(UpdateConfig))]
    [LocalizedDescription(name: "ActivityDescription_UpdateConfig", localizerType: typeof(UpdateConfig))]
    public sealed class UpdateConfig: CodeActivity<bool>
    {
        public UpdateConfig()
        {
            // The display name joins the plugin name and activity name with a colon: resources "A"
            // and "B" give "A:B".
            this.DisplayName = OneC_Plugin.Properties.Resources.plugin_display_name + ":" + OneC_Plugin.Properties.Resources.ActivityDisplayName_UpdateConfig;
        }

        /// <summary>
        /// RequiredArgument makes workflow validation report an error when this argument is left
        /// unbound, and the same holds for every input below.
        /// </summary>
        [LocalizedPluginDisplayName(name: "plugin_display_name", localizerType: typeof(UpdateConfig))]
        [LocalizedCategory(name: "Main", localizerType: typeof(UpdateConfig))]
        [LocalizedDisplayName(name: "PathToPlatform", localizerType: typeof(UpdateConfig))]
        [LocalizedDescription(name: "Description_PathToPlatform", localizerType: typeof(UpdateConfig))]
        [RequiredArgument]
        public InArgument<string> PathToPlatform { get; set; }

        [LocalizedPluginDisplayName(name: "plugin_display_name", localizerType: typeof(UpdateConfig))]
        [LocalizedCategory(name: "Main", localizerType: typeof(UpdateConfig))]
        [LocalizedDisplayName(name: "DbCatalog", localizerType: typeof(UpdateConfig))]
        [LocalizedDescription(name: "Description_DbCatalog", localizerType: typeof(UpdateConfig))]
        [RequiredArgument]
        public InArgument<string> DbCatalog { get; set; }

        [LocalizedPluginDisplayName(name: "plugin_display_name", localizerType: typeof(UpdateConfig))]
        [LocalizedCategory(name: "Main", localizerType: typeof(UpdateConfig))]
        [LocalizedDisplayName(name: "UserName", localizerType: typeof(UpdateConfig))]
        [LocalizedDescription(name: "Description_UserName", localizerType: typeof(UpdateConfig))]
        [RequiredArgument]
        public InArgument<string> UserName { get; set; }

        [LocalizedPluginDisplayName(name: "plugin_display_name", localizerType: typeof(UpdateConfig))]
        [LocalizedCategory(name: "Main", localizerType: typeof(UpdateConfig))]
        [LocalizedDisplayName(name: "Password", localizerType: typeof(UpdateConfig))]
        [LocalizedDescription(name: "Description_Password", localizerType: typeof(UpdateConfig))]
        [RequiredArgument]
        public InArgument<string> Password { get; set; }

        [LocalizedPluginDisplayName(name: "plugin_display_name", localizerType: typeof(UpdateConfig))]
        [LocalizedCategory(name: "Main", localizerType: typeof(UpdateConfig))]
        [LocalizedDisplayName(name: "ConfigPath", localizerType: typeof(UpdateConfig))]
        [LocalizedDescription(name: "Description_ConfigPath", localizerType: typeof(UpdateConfig))]
        [RequiredArgument]
        public InArgument<string> ConfigPath { get; set; }

        /// <summary>
        /// This is the only non-string input, and its value is passed as the last argument of
        /// update_config.
        /// </summary>
        [LocalizedPluginDisplayName(name: "plugin_display_name", localizerType: typeof(UpdateConfig))]
        [LocalizedCategory(name: "Main", localizerType: typeof(UpdateConfig))]
        [LocalizedDisplayName(name: "IsServer", localizerType: typeof(UpdateConfig))]
        [LocalizedDescription(name: "Description_IsServer", localizerType: typeof(UpdateConfig))]
        [RequiredArgument]
        public InArgument<bool> IsServer { get; set; }
       

        /// <summary>
        /// Runs synchronously on the workflow thread, and its returned value becomes the activity's
        /// Result.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            // Each Get reads the argument's value for this execution only. The values go in by
            // position, and five of them are strings, so reordering them would still compile but
            // would silently pass values into the wrong parameters. Any exception thrown by the
            // call is not caught here and faults the activity.
            return OneC.update_config(
               PathToPlatform.Get(context),
               DbCatalog.Get(context),
               UserName.Get(context),
               Password.Get(context),
               ConfigPath.Get(context),
               IsServer.Get(context)
               );
        }
    }
}
