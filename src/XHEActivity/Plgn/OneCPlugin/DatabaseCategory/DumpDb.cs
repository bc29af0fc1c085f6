/*
 * Exposes OneC.dump_db as a workflow activity, exported through MEF under the Activity type. It
 * takes five required string inputs and one required bool. Execute reads all six from the current
 * context and forwards them in one call, and that call's bool becomes the activity's Result. The
 * class keeps no fields, so each run works only from the values bound at that moment.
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
    /// Элемент дизайнера действия "Сохранение данных базы в dt файл"
    /// </summary>
    [Export(typeof(System.Activities.Activity))]
    [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(DumpDb))]
    [LocalizedCategory(nameof(Resources.ActivityCategory_Database), typeof(DumpDb))]
    [LocalizedDisplayName(nameof(Resources.ActivityDisplayName_DumpDb), typeof(DumpDb))]
    [LocalizedDescription(nameof(Resources.ActivityDescription_DumpDb), typeof(DumpDb))]
    public sealed class DumpDb : CodeActivity<bool>
    {
        #region In

        #region Main

        /// <summary>
        /// Each input below has RequiredArgument, so the workflow fails validation until every one
        /// is bound. All of them share the Main category key, so they appear under one group name.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(DumpDb))]
        [LocalizedCategory(nameof(Resources.Main), typeof(DumpDb))]
        [LocalizedDisplayName(nameof(Resources.PathToPlatform), typeof(DumpDb))]
        [LocalizedDescription(nameof(Resources.Description_PathToPlatform), typeof(DumpDb))]
        [RequiredArgument]
        public InArgument<string> PathToPlatform { get; set; }

        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(DumpDb))]
        [LocalizedCategory(nameof(Resources.Main), typeof(DumpDb))]
        [LocalizedDisplayName(nameof(Resources.DbCatalog), typeof(DumpDb))]
        [LocalizedDescription(nameof(Resources.Description_DbCatalog), typeof(DumpDb))]
        [RequiredArgument]
        public InArgument<string> DbCatalog { get; set; }

        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(DumpDb))]
        [LocalizedCategory(nameof(Resources.Main), typeof(DumpDb))]
        [LocalizedDisplayName(nameof(Resources.UserName), typeof(DumpDb))]
        [LocalizedDescription(nameof(Resources.Description_UserName), typeof(DumpDb))]
        [RequiredArgument]
        public InArgument<string> UserName { get; set; }

        /// <summary>
        /// This is read as a plain string only inside Execute and handed to dump_db unchanged. No
        /// field holds it afterwards.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(DumpDb))]
        [LocalizedCategory(nameof(Resources.Main), typeof(DumpDb))]
        [LocalizedDisplayName(nameof(Resources.Password), typeof(DumpDb))]
        [LocalizedDescription(nameof(Resources.Description_Password), typeof(DumpDb))]
        [RequiredArgument]
        public InArgument<string> Password { get; set; }

        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(DumpDb))]
        [LocalizedCategory(nameof(Resources.Main), typeof(DumpDb))]
        [LocalizedDisplayName(nameof(Resources.OutputDbPath), typeof(DumpDb))]
        [LocalizedDescription(nameof(Resources.Description_OutputDbPath), typeof(DumpDb))]
        [RequiredArgument]
        public InArgument<string> OutputDbPath { get; set; }

        /// <summary>
        /// Being a value type does not exempt this from RequiredArgument. It must still be bound,
        /// for example to a literal false, before the workflow passes validation.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(DumpDb))]
        [LocalizedCategory(nameof(Resources.Main), typeof(DumpDb))]
        [LocalizedDisplayName(nameof(Resources.IsServer), typeof(DumpDb))]
        [LocalizedDescription(nameof(Resources.Description_IsServer), typeof(DumpDb))]
        [RequiredArgument]
        public InArgument<bool> IsServer { get; set; }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// DisplayName is two resource strings joined by a colon, such as "P:N" for plugin name P
        /// and action name N. Properties applied from saved XAML come after the constructor and can
        /// replace it.
        /// </summary>
        public DumpDb()
        {
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_DumpDb;
        }

        #endregion

        protected override bool Execute(CodeActivityContext context)
        {
            // Five strings come first and then the bool, by position. PathToPlatform, DbCatalog,
            // UserName, Password and OutputDbPath must therefore keep dump_db's order, because a
            // swap among them compiles without any warning.
            return OneC.dump_db(PathToPlatform.Get(context), DbCatalog.Get(context), UserName.Get(context), Password.Get(context), OutputDbPath.Get(context), IsServer.Get(context));
        }
    }
}
