/*
 * Defines a workflow activity that reads four string inputs (a connection string, a platform type,
 * a platform path and a catalog name) and returns the string that
 * OneC_Plugin.Work.OneC.get_catalog_by_name produces from them. The MEF Export lets a host find
 * the class as an Activity. The localized attributes take its designer texts from resource keys.
 * The workflow runtime calls Execute for each run, and the returned string becomes the activity's
 * Result.
 */
using System.Activities;
using System.ComponentModel.Composition;
using OneC_Plugin.Properties;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OneCPlugin.CatalogsCategory
{
    /// <summary>
    /// Each attribute names a resource key rather than literal text, so the category, name and
    /// description shown in the designer come from the resources and not from this code.
    /// </summary>
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(GetCatalogByName))]
    [LocalizedCategory("ActivityCategory_Catalogs", typeof(GetCatalogByName))]
    [LocalizedDisplayName("ActivityDisplayName_GetCatalogByName", typeof(GetCatalogByName))]
    [LocalizedDescription("ActivityDescription_GetCatalogByName", typeof(GetCatalogByName))]
    public sealed class GetCatalogByName : CodeActivity<string>
    {
        /// <summary>
        /// RequiredArgument makes workflow validation report an error when the argument is left
        /// unbound, so Execute is never reached with this input missing.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetCatalogByName))]
        [LocalizedCategory("Main", typeof(GetCatalogByName))]
        [LocalizedDisplayName("ConnectionString", typeof(GetCatalogByName))]
        [LocalizedDescription("Description_ConnectionString", typeof(GetCatalogByName))]
        [RequiredArgument]
        public InArgument<string> ConnectionString { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetCatalogByName))]
        [LocalizedCategory("Main", typeof(GetCatalogByName))]
        [LocalizedDisplayName("PlatformType", typeof(GetCatalogByName))]
        [LocalizedDescription("Description_PlatformType", typeof(GetCatalogByName))]
        [RequiredArgument]
        public InArgument<string> PlatformType { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetCatalogByName))]
        [LocalizedCategory("Main", typeof(GetCatalogByName))]
        [LocalizedDisplayName("PathToPlatform", typeof(GetCatalogByName))]
        [LocalizedDescription("Description_PathToPlatform", typeof(GetCatalogByName))]
        [RequiredArgument]
        public InArgument<string> PathToPlatform { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetCatalogByName))]
        [LocalizedCategory("Main", typeof(GetCatalogByName))]
        [LocalizedDisplayName("CatalogName", typeof(GetCatalogByName))]
        [LocalizedDescription("Description_CatalogName", typeof(GetCatalogByName))]
        [RequiredArgument]
        public InArgument<string> CatalogName { get; set; }

        public GetCatalogByName()
        {
            // Joins the two resource strings with a colon; for example, resource values "P" and
            // "Get" give "P:Get".
            DisplayName = $"{Resources.plugin_display_name}:{Resources.ActivityDisplayName_GetCatalogByName}";
        }

        /// <summary>
        /// No checks or conversions happen here, so empty or null strings from the workflow reach
        /// the callee unchanged.
        /// </summary>
        protected override string Execute(CodeActivityContext context)
        {
            // Obtain the runtime value of the input arguments
            var connectionString = ConnectionString.Get(context);
            var platformType = PlatformType.Get(context);
            var pathToPlatform = PathToPlatform.Get(context);
            var catalogName = CatalogName.Get(context);

            // Arguments are passed by position, so their order must match the parameter order of
            // get_catalog_by_name; any exception the callee throws faults the activity.
            return OneC_Plugin.Work.OneC.get_catalog_by_name(connectionString, platformType, pathToPlatform, catalogName);
        }
    }
}
