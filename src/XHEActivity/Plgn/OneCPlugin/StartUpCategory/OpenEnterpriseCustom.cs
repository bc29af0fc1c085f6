/*
 * Passes one required string from the workflow to OneC.open_enterprise_custom. The activity is
 * exported to MEF as an Activity, and the call's bool return becomes its Result. It keeps no state
 * between runs.
 */
using System.Activities;
using System.ComponentModel;
using System.ComponentModel.Composition;
using OneC_Plugin.Properties;
using OneC_Plugin.Work;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OneCPlugin.StartUpCategory
{
    /// <summary>
    /// Элемент дизайнера действия "Запуск в режиме предприятия с параметрами из JSON"
    /// </summary>
    [Export(typeof(System.Activities.Activity))]
    [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(OpenEnterpriseCustom))]
    [LocalizedCategory(nameof(Resources.ActivityCategory_StartUp), typeof(OpenEnterpriseCustom))]
    [LocalizedDisplayName(nameof(Resources.ActivityDisplayName_OpenEnterpriseCustom), typeof(OpenEnterpriseCustom))]
    [LocalizedDescription(nameof(Resources.ActivityDescription_OpenEnterpriseCustom), typeof(OpenEnterpriseCustom))]
    public sealed class OpenEnterpriseCustom : CodeActivity<bool>
    {
        #region In

        #region Main

        /// <summary>
        /// This is the only input, and RequiredArgument makes validation fail until it is bound.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(OpenEnterpriseCustom))]
        [LocalizedCategory(nameof(Resources.Main), typeof(OpenEnterpriseCustom))]
        [LocalizedDisplayName(nameof(Resources.JsonStartupParameters), typeof(OpenEnterpriseCustom))]
        [LocalizedDescription(nameof(Resources.Description_JsonStartupParameters), typeof(OpenEnterpriseCustom))]
        [RequiredArgument]
        public InArgument<string> JsonStartupParameters { get; set; }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// The default name joins the plugin name and the action name with a colon, for example
        /// "P:N". Saved XAML can replace it.
        /// </summary>
        public OpenEnterpriseCustom()
        {
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_OpenEnterpriseCustom;
        }

        #endregion

        protected override bool Execute(CodeActivityContext context)
        {
            // The string is forwarded as is. This class neither parses it nor checks that it is
            // JSON.
            return OneC.open_enterprise_custom(JsonStartupParameters.Get(context));
        }
    }
}
