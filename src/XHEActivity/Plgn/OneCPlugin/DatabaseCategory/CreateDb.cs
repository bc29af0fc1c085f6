/*
 * Wraps a single call to OneC.create_db as a workflow activity, and its MEF export under the
 * Activity type lets a container discover it. The designer binds four required string arguments.
 * At run time Execute reads each one from the execution context and passes them to that call by
 * position. The bool it returns becomes the activity's Result. The class has no fields, so nothing
 * carries over from one run to the next.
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
    /// Элемент дизайнера действия "Создание базы"
    /// </summary>
    [Export(typeof(System.Activities.Activity))]
    [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(CreateDb))]
    [LocalizedCategory(nameof(Resources.ActivityCategory_Database), typeof(CreateDb))]
    [LocalizedDisplayName(nameof(Resources.ActivityDisplayName_CreateDb), typeof(CreateDb))]
    [LocalizedDescription(nameof(Resources.ActivityDescription_CreateDb), typeof(CreateDb))]
    public sealed class CreateDb : CodeActivity<bool>
    {
        #region In

        #region Main

        /// <summary>
        /// RequiredArgument makes workflow validation report an error while this is unbound, and
        /// the other three inputs carry the same attribute. nameof ties each resource key to a
        /// Resources property, so a renamed key breaks the build rather than the display.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(CreateDb))]
        [LocalizedCategory(nameof(Resources.Main), typeof(CreateDb))]
        [LocalizedDisplayName(nameof(Resources.PathToPlatform), typeof(CreateDb))]
        [LocalizedDescription(nameof(Resources.Description_PathToPlatform), typeof(CreateDb))]
        [RequiredArgument]
        public InArgument<string> PathToPlatform { get; set; }

        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(CreateDb))]
        [LocalizedCategory(nameof(Resources.Main), typeof(CreateDb))]
        [LocalizedDisplayName(nameof(Resources.ConnectionString), typeof(CreateDb))]
        [LocalizedDescription(nameof(Resources.Description_ConnectionString), typeof(CreateDb))]
        [RequiredArgument]
        public InArgument<string> ConnectionString { get; set; }

        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(CreateDb))]
        [LocalizedCategory(nameof(Resources.Main), typeof(CreateDb))]
        [LocalizedDisplayName(nameof(Resources.DbName), typeof(CreateDb))]
        [LocalizedDescription(nameof(Resources.Description_DbName), typeof(CreateDb))]
        [RequiredArgument]
        public InArgument<string> DbName { get; set; }

        [LocalizedPluginDisplayName(nameof(Resources.plugin_display_name), typeof(CreateDb))]
        [LocalizedCategory(nameof(Resources.Main), typeof(CreateDb))]
        [LocalizedDisplayName(nameof(Resources.DbTemplate), typeof(CreateDb))]
        [LocalizedDescription(nameof(Resources.Description_DbTemplate), typeof(CreateDb))]
        [RequiredArgument]
        public InArgument<string> DbTemplate { get; set; }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// This runs for every instance, so a freshly placed item shows the two resource strings
        /// joined by a colon with no space. For example, plugin name P and action name N give
        /// "P:N". A DisplayName loaded from saved XAML is set after construction and replaces this
        /// value.
        /// </summary>
        public CreateDb()
        {
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_CreateDb;
        }

        #endregion

        protected override bool Execute(CodeActivityContext context)
        {
            // The values go in by position, so this order must match create_db's parameter list.
            // Every parameter is a string, so swapping two of them would still compile but send
            // each value to the wrong slot.
            return OneC.create_db(PathToPlatform.Get(context), ConnectionString.Get(context), DbName.Get(context), DbTemplate.Get(context));
        }
    }
}
