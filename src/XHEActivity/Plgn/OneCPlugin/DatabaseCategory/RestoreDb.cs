/*
 * Turns OneC.restore_db into a designer activity that MEF can find through its Activity export. It
 * has five required string inputs, one of them the path of the file to read, plus a required bool.
 * Execute collects every value from the current execution context, makes one call, and returns
 * that call's bool as the activity's Result. Nothing is cached on the instance, so repeated runs
 * depend only on their bindings.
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
    /// Элемент дизайнера действия "Восстановление данных базы из dt файла"
    /// </summary>
    [Export(typeof(System.Activities.Activity))]
    [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(RestoreDb))]
    [LocalizedCategory(nameof(Resources.ActivityCategory_Database), typeof(RestoreDb))]
    [LocalizedDisplayName(nameof(Resources.ActivityDisplayName_RestoreDb), typeof(RestoreDb))]
    [LocalizedDescription(nameof(Resources.ActivityDescription_RestoreDb), typeof(RestoreDb))]
    public sealed class RestoreDb : CodeActivity<bool>
    {
        #region In

        #region Main

        /// <summary>
        /// RequiredArgument on this and on every later input means an unbound argument stops
        /// validation before the workflow runs. The localization attributes look up keys checked at
        /// compile time through nameof.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(RestoreDb))]
        [LocalizedCategory(nameof(Resources.Main), typeof(RestoreDb))]
        [LocalizedDisplayName(nameof(Resources.PathToPlatform), typeof(RestoreDb))]
        [LocalizedDescription(nameof(Resources.Description_PathToPlatform), typeof(RestoreDb))]
        [RequiredArgument]
        public InArgument<string> PathToPlatform { get; set; }

        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(RestoreDb))]
        [LocalizedCategory(nameof(Resources.Main), typeof(RestoreDb))]
        [LocalizedDisplayName(nameof(Resources.DbCatalog), typeof(RestoreDb))]
        [LocalizedDescription(nameof(Resources.Description_DbCatalog), typeof(RestoreDb))]
        [RequiredArgument]
        public InArgument<string> DbCatalog { get; set; }

        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(RestoreDb))]
        [LocalizedCategory(nameof(Resources.Main), typeof(RestoreDb))]
        [LocalizedDisplayName(nameof(Resources.UserName), typeof(RestoreDb))]
        [LocalizedDescription(nameof(Resources.Description_UserName), typeof(RestoreDb))]
        [RequiredArgument]
        public InArgument<string> UserName { get; set; }

        /// <summary>
        /// The value reaches restore_db as an ordinary string read in Execute. This class has no
        /// field that keeps it once the call returns.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(RestoreDb))]
        [LocalizedCategory(nameof(Resources.Main), typeof(RestoreDb))]
        [LocalizedDisplayName(nameof(Resources.Password), typeof(RestoreDb))]
        [LocalizedDescription(nameof(Resources.Description_Password), typeof(RestoreDb))]
        [RequiredArgument]
        public InArgument<string> Password { get; set; }

        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(RestoreDb))]
        [LocalizedCategory(nameof(Resources.Main), typeof(RestoreDb))]
        [LocalizedDisplayName(nameof(Resources.InputDbPath), typeof(RestoreDb))]
        [LocalizedDescription(nameof(Resources.Description_InputDbPath), typeof(RestoreDb))]
        [RequiredArgument]
        public InArgument<string> InputDbPath { get; set; }

        /// <summary>
        /// A bool still counts as unbound until it is given an expression or a literal, so this
        /// must be set explicitly, even to false.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(RestoreDb))]
        [LocalizedCategory(nameof(Resources.Main), typeof(RestoreDb))]
        [LocalizedDisplayName(nameof(Resources.IsServer), typeof(RestoreDb))]
        [LocalizedDescription(nameof(Resources.Description_IsServer), typeof(RestoreDb))]
        [RequiredArgument]
        public InArgument<bool> IsServer { get; set; }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// The name comes out as plugin name, colon, action name, for example "P:N", with no space
        /// in between. A DisplayName deserialized from XAML is assigned later and overrides it.
        /// </summary>
        public RestoreDb()
        {
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_RestoreDb;
        }

        #endregion

        protected override bool Execute(CodeActivityContext context)
        {
            // restore_db receives these by position. Its five string parameters cannot be told
            // apart by type, so moving InputDbPath or any other string here would compile and
            // silently change which value lands where.
            return OneC.restore_db(PathToPlatform.Get(context), DbCatalog.Get(context), UserName.Get(context), Password.Get(context), InputDbPath.Get(context), IsServer.Get(context));
        }
    }
}
