/*
 * Workflow activity that takes a single settings string and returns the string that
 * OneC.get_db_file_connection_custom produces from it. The text is forwarded as is: this class
 * does no parsing or checking, so malformed content is left for the called method to handle.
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
    [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDbFileConnectionCustom))]
    [LocalizedCategory("ActivityCategory_Config", typeof(GetDbFileConnectionCustom))]
    [LocalizedDisplayName("ActivityDisplayName_GetDbFileConnectionCustom", typeof(GetDbFileConnectionCustom))]
    [LocalizedDescription("ActivityDescription_GetDbFileConnectionCustom", typeof(GetDbFileConnectionCustom))]
    public sealed class GetDbFileConnectionCustom : CodeActivity<string>
    {
        /// <summary>
        /// JSON object with parameters for connection.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDbFileConnectionCustom))]
        [LocalizedCategory("Main", typeof(GetDbFileConnectionCustom))]
        [LocalizedDisplayName("JsonDbFileSettings", typeof(GetDbFileConnectionCustom))]
        [LocalizedDescription("Description_JsonDbFileSettings", typeof(GetDbFileConnectionCustom))]
        [RequiredArgument]
        public InArgument<string> JsonDbFileSettings { get; set; }

        public GetDbFileConnectionCustom()
        {
            // Caption is the plugin name and this activity's name joined by a colon.
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_GetDbFileConnectionCustom;
        }

        /// <summary>
        /// Reads the one bound input for this run; an unbound argument is caught earlier by the
        /// RequiredArgument validation.
        /// </summary>
        protected override string Execute(CodeActivityContext context)
        {
            // Inputs
            var jsonDbFileSettingsValue = JsonDbFileSettings.Get(context);

            // The returned string becomes Result unmodified. If the call throws, the exception
            // propagates and faults the activity.
            return OneC.get_db_file_connection_custom(jsonDbFileSettingsValue);
        }
    }
}
