/*
 * Workflow activity that takes a connection string, a platform type and a platform path and
 * returns the string that OneC_Plugin.Work.OneC.get_catalogs_names produces. It has the same
 * inputs as GetCatalogByName minus the catalog name. Like that class, it is exported through MEF
 * as an Activity and gets its designer texts from resource keys.
 */
using System.Activities;
using System.ComponentModel.Composition;
using OneC_Plugin.Properties;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OneCPlugin.CatalogsCategory
{
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(GetCatalogsNames))]
    [LocalizedCategory("ActivityCategory_Catalogs", typeof(GetCatalogsNames))]
    [LocalizedDisplayName("ActivityDisplayName_GetCatalogsNames", typeof(GetCatalogsNames))]
    [LocalizedDescription("ActivityDescription_GetCatalogsNames", typeof(GetCatalogsNames))]
    public sealed class GetCatalogsNames : CodeActivity<string>
    {
        /// <summary>
        /// Required inputs fail workflow validation when they are unbound, before Execute can run.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetCatalogsNames))]
        [LocalizedCategory("Main", typeof(GetCatalogsNames))]
        [LocalizedDisplayName("ConnectionString", typeof(GetCatalogsNames))]
        [LocalizedDescription("Description_ConnectionString", typeof(GetCatalogsNames))]
        [RequiredArgument]
        public InArgument<string> ConnectionString { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetCatalogsNames))]
        [LocalizedCategory("Main", typeof(GetCatalogsNames))]
        [LocalizedDisplayName("PlatformType", typeof(GetCatalogsNames))]
        [LocalizedDescription("Description_PlatformType", typeof(GetCatalogsNames))]
        [RequiredArgument]
        public InArgument<string> PlatformType { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetCatalogsNames))]
        [LocalizedCategory("Main", typeof(GetCatalogsNames))]
        [LocalizedDisplayName("PathToPlatform", typeof(GetCatalogsNames))]
        [LocalizedDescription("Description_PathToPlatform", typeof(GetCatalogsNames))]
        [RequiredArgument]
        public InArgument<string> PathToPlatform { get; set; }

        public GetCatalogsNames()
        {
            // The display name is built from two resources joined by a colon and is set once, per
            // instance, in the constructor.
            DisplayName = $"{Resources.plugin_display_name}:{Resources.ActivityDisplayName_GetCatalogsNames}";
        }

        protected override string Execute(CodeActivityContext context)
        {
            // The values are read inline, in the order connection string, platform type, platform
            // path, and that order must match the callee's parameters. The returned string is
            // passed through as Result unchanged, and nothing here splits or parses it.
            return OneC_Plugin.Work.OneC.get_catalogs_names(
                ConnectionString.Get(context),
                PlatformType.Get(context),
                PathToPlatform.Get(context));
        }
    }
}
