/*
 * Invokes OneC.update_db_config from a workflow step, exported to MEF as an Activity for
 * discovery. It needs four required strings and a required bool, and it has no path argument.
 * Execute reads the five values from the current context, passes them in one call, and exposes the
 * returned bool as the activity's Result. There are no fields, so each execution is independent.
 */
using OneC_Plugin.Properties;
using OneC_Plugin.Work;
using System.Activities;
using System.ComponentModel;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OneCPlugin.DatabaseCategory
{
    /// <summary>
    /// Элемент дизайнера действия "Обновление конфигурации"
    /// </summary>
    [Export(typeof(System.Activities.Activity))]
    [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(UpdateDbConfig))]
    [LocalizedCategory(nameof(Resources.ActivityCategory_Database), typeof(UpdateDbConfig))]
    [LocalizedDisplayName(nameof(Resources.ActivityDisplayName_UpdateDbConfig), typeof(UpdateDbConfig))]
    [LocalizedDescription(nameof(Resources.ActivityDescription_UpdateDbConfig), typeof(UpdateDbConfig))]
    public sealed class UpdateDbConfig : CodeActivity<bool>
    {
        #region In

        #region Main

        /// <summary>
        /// Every input in this region has RequiredArgument, so the designer flags any that is
        /// unbound. Their localized labels are resolved by nameof keys.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(UpdateDbConfig))]
        [LocalizedCategory(nameof(Resources.Main), typeof(UpdateDbConfig))]
        [LocalizedDisplayName(nameof(Resources.PathToPlatform), typeof(UpdateDbConfig))]
        [LocalizedDescription(nameof(Resources.Description_PathToPlatform), typeof(UpdateDbConfig))]
        [RequiredArgument]
        public InArgument<string> PathToPlatform { get; set; }

        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(UpdateDbConfig))]
        [LocalizedCategory(nameof(Resources.Main), typeof(UpdateDbConfig))]
        [LocalizedDisplayName(nameof(Resources.DbCatalog), typeof(UpdateDbConfig))]
        [LocalizedDescription(nameof(Resources.Description_DbCatalog), typeof(UpdateDbConfig))]
        [RequiredArgument]
        public InArgument<string> DbCatalog { get; set; }

        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(UpdateDbConfig))]
        [LocalizedCategory(nameof(Resources.Main), typeof(UpdateDbConfig))]
        [LocalizedDisplayName(nameof(Resources.UserName), typeof(UpdateDbConfig))]
        [LocalizedDescription(nameof(Resources.Description_UserName), typeof(UpdateDbConfig))]
        [RequiredArgument]
        public InArgument<string> UserName { get; set; }

        /// <summary>
        /// The value is read as a string only while Execute runs and then forwarded. No member of
        /// this class retains it.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(UpdateDbConfig))]
        [LocalizedCategory(nameof(Resources.Main), typeof(UpdateDbConfig))]
        [LocalizedDisplayName(nameof(Resources.Password), typeof(UpdateDbConfig))]
        [LocalizedDescription(nameof(Resources.Description_Password), typeof(UpdateDbConfig))]
        [RequiredArgument]
        public InArgument<string> Password { get; set; }

        /// <summary>
        /// RequiredArgument applies here as well, so this bool must be bound, even to a literal
        /// false.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(UpdateDbConfig))]
        [LocalizedCategory(nameof(Resources.Main), typeof(UpdateDbConfig))]
        [LocalizedDisplayName(nameof(Resources.IsServer), typeof(UpdateDbConfig))]
        [LocalizedDescription(nameof(Resources.Description_IsServer), typeof(UpdateDbConfig))]
        [RequiredArgument]
        public InArgument<bool> IsServer { get; set; }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// DisplayName becomes plugin name and action name separated by a bare colon, for example
        /// "P:N". A value loaded from XAML later replaces it.
        /// </summary>
        public UpdateDbConfig()
        {
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_UpdateDbConfig;
        }

        #endregion

        protected override bool Execute(CodeActivityContext context)
        {
            // The four strings are passed by position ahead of the bool, so their order must
            // follow update_db_config's parameters. A swap among them compiles unnoticed.
            return OneC.update_db_config(PathToPlatform.Get(context), DbCatalog.Get(context), UserName.Get(context), Password.Get(context), IsServer.Get(context));
        }
    }
}
