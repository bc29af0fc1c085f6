/*
 * Workflow activity that passes one server-settings string to OneC.get_db_server_connection_custom
 * and returns that method's string as its Result. This class does not read or validate the content
 * of the settings, so any error in it surfaces only from the called method.
 */
using System.Activities;
using System.ComponentModel;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;
using OneC_Plugin.Properties;
using OneC_Plugin.Work;

namespace XHEActivity.Plgn.OneCPlugin.ConfigCategory
{
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDbServerConnectionCustom))]
    [LocalizedCategory("ActivityCategory_Config", typeof(GetDbServerConnectionCustom))]
    [LocalizedDisplayName("ActivityDisplayName_GetDbServerConnectionCustom", typeof(GetDbServerConnectionCustom))]
    [LocalizedDescription("ActivityDescription_GetDbServerConnectionCustom", typeof(GetDbServerConnectionCustom))]
    public sealed class GetDbServerConnectionCustom : CodeActivity<string>
    {
        /// <summary>
        /// JSON object with parameters for connection.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDbServerConnectionCustom))]
        [LocalizedCategory("Main", typeof(GetDbServerConnectionCustom))]
        [LocalizedDisplayName("JsonDbServerSettings", typeof(GetDbServerConnectionCustom))]
        [LocalizedDescription("Description_JsonDbServerSettings", typeof(GetDbServerConnectionCustom))]
        [RequiredArgument]
        public InArgument<string> JsonDbServerSettings { get; set; }

        public GetDbServerConnectionCustom()
        {
            // Caption built as plugin name, colon, activity name from the localized resources.
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_GetDbServerConnectionCustom;
        }
        /// <summary>
        /// Runs synchronously: it reads the bound input for the current run and finishes when the
        /// call returns.
        /// </summary>
        protected override string Execute(CodeActivityContext context)
        {
            // Inputs
            var jsonDbServerSettingsValue = JsonDbServerSettings.Get(context);

            // The return value is passed on as Result unchanged, and any exception from the call
            // faults the activity.
            return OneC.get_db_server_connection_custom(jsonDbServerSettingsValue);
        }
    }
}
