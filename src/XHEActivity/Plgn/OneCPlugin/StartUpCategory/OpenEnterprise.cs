/*
 * Starts the call OneC.open_enterprise from a workflow, and an MEF Activity export lets the
 * designer find it. The user binds four required strings and a required bool. Execute reads them
 * from the execution context in one pass and forwards them positionally. The bool that comes back
 * is the activity's Result. The class holds no state, so each run uses only its own bound values.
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
    /// Элемент дизайнера действия "Запуск в режиме предприятия"
    /// </summary>
    [Export(typeof(System.Activities.Activity))]
    [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(OpenEnterprise))]
    [LocalizedCategory(nameof(Resources.ActivityCategory_StartUp), typeof(OpenEnterprise))]
    [LocalizedDisplayName(nameof(Resources.ActivityDisplayName_OpenEnterprise), typeof(OpenEnterprise))]
    [LocalizedDescription(nameof(Resources.ActivityDescription_OpenEnterprise), typeof(OpenEnterprise))]
    public sealed class OpenEnterprise : CodeActivity<bool>
    {
        #region In

        #region Main

        /// <summary>
        /// RequiredArgument on this and on the following inputs makes validation fail while any is
        /// unbound. All of them use the Main category key.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(OpenEnterprise))]
        [LocalizedCategory(nameof(Resources.Main), typeof(OpenEnterprise))]
        [LocalizedDisplayName(nameof(Resources.PathToPlatform), typeof(OpenEnterprise))]
        [LocalizedDescription(nameof(Resources.Description_PathToPlatform), typeof(OpenEnterprise))]
        [RequiredArgument]
        public InArgument<string> PathToPlatform { get; set; }

        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(OpenEnterprise))]
        [LocalizedCategory(nameof(Resources.Main), typeof(OpenEnterprise))]
        [LocalizedDisplayName(nameof(Resources.DbCatalog), typeof(OpenEnterprise))]
        [LocalizedDescription(nameof(Resources.Description_DbCatalog), typeof(OpenEnterprise))]
        [RequiredArgument]
        public InArgument<string> DbCatalog { get; set; }

        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(OpenEnterprise))]
        [LocalizedCategory(nameof(Resources.Main), typeof(OpenEnterprise))]
        [LocalizedDisplayName(nameof(Resources.UserName), typeof(OpenEnterprise))]
        [LocalizedDescription(nameof(Resources.Description_UserName), typeof(OpenEnterprise))]
        [RequiredArgument]
        public InArgument<string> UserName { get; set; }

        /// <summary>
        /// This is read as a plain string in Execute and passed on unchanged, and no field keeps it
        /// afterwards.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(OpenEnterprise))]
        [LocalizedCategory(nameof(Resources.Main), typeof(OpenEnterprise))]
        [LocalizedDisplayName(nameof(Resources.Password), typeof(OpenEnterprise))]
        [LocalizedDescription(nameof(Resources.Description_Password), typeof(OpenEnterprise))]
        [RequiredArgument]
        public InArgument<string> Password { get; set; }

        /// <summary>
        /// Although this is a value type, it still has to be bound to pass validation. A literal
        /// true or false is enough.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(OpenEnterprise))]
        [LocalizedCategory(nameof(Resources.Main), typeof(OpenEnterprise))]
        [LocalizedDisplayName(nameof(Resources.IsServer), typeof(OpenEnterprise))]
        [LocalizedDescription(nameof(Resources.Description_IsServer), typeof(OpenEnterprise))]
        [RequiredArgument]
        public InArgument<bool> IsServer { get; set; }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Sets a default name of the form "P:N", the plugin name and action name joined by a colon
        /// without a space. XAML that sets DisplayName overrides it after construction.
        /// </summary>
        public OpenEnterprise()
        {
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_OpenEnterprise;
        }

        #endregion

        protected override bool Execute(CodeActivityContext context)
        {
            // These are positional, so the four strings must match open_enterprise's parameter
            // order. Any swap between them compiles silently, and only the trailing bool is
            // checked by type.
            return OneC.open_enterprise(PathToPlatform.Get(context), DbCatalog.Get(context), UserName.Get(context), Password.Get(context), IsServer.Get(context));
        }
    }
}
