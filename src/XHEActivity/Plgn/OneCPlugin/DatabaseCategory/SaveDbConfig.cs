/*
 * Runs OneC.save_db_config from a workflow, and the class is exported to MEF as an Activity so the
 * designer can list it. The user binds five required strings, one of them an output path, and one
 * required bool. When the activity executes, each value is fetched from the context and passed in
 * a single positional call. The returned bool is the activity's Result. No per-instance state is
 * kept, so one definition can run many times with fresh inputs.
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
    /// Элемент дизайнера действия "Сохранить конфигурации в файл"
    /// </summary>
    [Export(typeof(System.Activities.Activity))]
    [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(SaveDbConfig))]
    [LocalizedCategory(nameof(Resources.ActivityCategory_Database), typeof(SaveDbConfig))]
    [LocalizedDisplayName(nameof(Resources.ActivityDisplayName_SaveDbConfig), typeof(SaveDbConfig))]
    [LocalizedDescription(nameof(Resources.ActivityDescription_SaveDbConfig), typeof(SaveDbConfig))]
    public sealed class SaveDbConfig : CodeActivity<bool>
    {
        #region In

        #region Main

        /// <summary>
        /// This and the remaining inputs all carry RequiredArgument, so leaving any of them empty
        /// in the designer is a validation error rather than a null at run time. Each uses the Main
        /// category key.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(SaveDbConfig))]
        [LocalizedCategory(nameof(Resources.Main), typeof(SaveDbConfig))]
        [LocalizedDisplayName(nameof(Resources.PathToPlatform), typeof(SaveDbConfig))]
        [LocalizedDescription(nameof(Resources.Description_PathToPlatform), typeof(SaveDbConfig))]
        [RequiredArgument]
        public InArgument<string> PathToPlatform { get; set; }

        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(SaveDbConfig))]
        [LocalizedCategory(nameof(Resources.Main), typeof(SaveDbConfig))]
        [LocalizedDisplayName(nameof(Resources.DbCatalog), typeof(SaveDbConfig))]
        [LocalizedDescription(nameof(Resources.Description_DbCatalog), typeof(SaveDbConfig))]
        [RequiredArgument]
        public InArgument<string> DbCatalog { get; set; }

        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(SaveDbConfig))]
        [LocalizedCategory(nameof(Resources.Main), typeof(SaveDbConfig))]
        [LocalizedDisplayName(nameof(Resources.UserName), typeof(SaveDbConfig))]
        [LocalizedDescription(nameof(Resources.Description_UserName), typeof(SaveDbConfig))]
        [RequiredArgument]
        public InArgument<string> UserName { get; set; }

        /// <summary>
        /// Fetched as a string during Execute and handed straight to save_db_config. The class
        /// keeps no field that outlives the call.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(SaveDbConfig))]
        [LocalizedCategory(nameof(Resources.Main), typeof(SaveDbConfig))]
        [LocalizedDisplayName(nameof(Resources.Password), typeof(SaveDbConfig))]
        [LocalizedDescription(nameof(Resources.Description_Password), typeof(SaveDbConfig))]
        [RequiredArgument]
        public InArgument<string> Password { get; set; }

        /// <summary>
        /// This is the fifth positional argument of save_db_config. It sits between Password and
        /// IsServer in the call below.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(SaveDbConfig))]
        [LocalizedCategory(nameof(Resources.Main), typeof(SaveDbConfig))]
        [LocalizedDisplayName(nameof(Resources.OutputDbPath), typeof(SaveDbConfig))]
        [LocalizedDescription(nameof(Resources.Description_OutputDbPath), typeof(SaveDbConfig))]
        [RequiredArgument]
        public InArgument<string> OutputDbPath { get; set; }

        /// <summary>
        /// Even though it is a bool, this must be bound before validation passes. Binding it to a
        /// literal false satisfies the rule.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(SaveDbConfig))]
        [LocalizedCategory(nameof(Resources.Main), typeof(SaveDbConfig))]
        [LocalizedDisplayName(nameof(Resources.IsServer), typeof(SaveDbConfig))]
        [LocalizedDescription(nameof(Resources.Description_IsServer), typeof(SaveDbConfig))]
        [RequiredArgument]
        public InArgument<bool> IsServer { get; set; }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Joins two resource strings with a colon, so plugin name P and action name N give "P:N".
        /// Saved XAML that sets DisplayName is applied after this constructor and wins.
        /// </summary>
        public SaveDbConfig()
        {
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_SaveDbConfig;
        }

        #endregion

        protected override bool Execute(CodeActivityContext context)
        {
            // Order matters. The five strings must line up with save_db_config's parameters
            // because the compiler cannot catch a swap between two strings, and only the bool in
            // last place is checked by type.
            return OneC.save_db_config(PathToPlatform.Get(context), DbCatalog.Get(context), UserName.Get(context), Password.Get(context), OutputDbPath.Get(context), IsServer.Get(context));
        }
    }
}
