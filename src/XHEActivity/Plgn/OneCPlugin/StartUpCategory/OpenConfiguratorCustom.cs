/*
 * Workflow activity that passes one startup-parameter string to OneC.open_configurator_custom and
 * returns that call's bool as its Result. This class does not parse or check the string, so
 * invalid content is handled, or rejected, only by the called method.
 */
using System.Activities;
using System.ComponentModel;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;
using OneC_Plugin.Properties;
using OneC_Plugin.Work;

namespace XHEActivity.Plgn.OneCPlugin.StartUpCategory
{
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(OpenConfiguratorCustom))]
    [LocalizedCategory("ActivityCategory_StartUp", typeof(OpenConfiguratorCustom))]
    [LocalizedDisplayName("ActivityDisplayName_OpenConfiguratorCustom", typeof(OpenConfiguratorCustom))]
    [LocalizedDescription("ActivityDescription_OpenConfiguratorCustom", typeof(OpenConfiguratorCustom))]
    public sealed class OpenConfiguratorCustom : CodeActivity<bool>
    {
        /// <summary>
        /// JSON object with parameters for startup.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(OpenConfiguratorCustom))]
        [LocalizedCategory("Main", typeof(OpenConfiguratorCustom))]
        [LocalizedDisplayName("JsonStartupParameters", typeof(OpenConfiguratorCustom))]
        [LocalizedDescription("Description_JsonStartupParameters", typeof(OpenConfiguratorCustom))]
        [RequiredArgument]
        public InArgument<string> JsonStartupParameters { get; set; }

        public OpenConfiguratorCustom()
        {
            // Caption is the plugin name and this activity's localized name joined by a colon.
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_OpenConfiguratorCustom;
        }

        /// <summary>
        /// Reads the single bound input for this run. RequiredArgument validation has already
        /// rejected an unbound argument.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            // Inputs
            var jsonStartupParametersValue = JsonStartupParameters.Get(context);

            // The bool is passed through unchanged as Result, and any exception from the call
            // propagates and faults the activity.
            return OneC.open_configurator_custom(jsonStartupParametersValue);
        }
    }
}
