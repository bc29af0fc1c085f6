/*
 * Workflow activity that reads a connection string, a platform type, a platform path and a
 * document name and returns the string that OneC_Plugin.Work.OneC.get_document_by_name gives for
 * them. It has the same shape as GetCatalogByName, with DocName taking the place of the catalog
 * name. MEF exports the class as an Activity, and its designer texts come from resource keys.
 */
using System.Activities;
using System.ComponentModel.Composition;
using OneC_Plugin.Properties;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OneCPlugin.DocumentsCategory
{
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDocumentByName))]
    [LocalizedCategory("ActivityCategory_Documents", typeof(GetDocumentByName))]
    [LocalizedDisplayName("ActivityDisplayName_GetDocumentByName", typeof(GetDocumentByName))]
    [LocalizedDescription("ActivityDescription_GetDocumentByName", typeof(GetDocumentByName))]
    public sealed class GetDocumentByName : CodeActivity<string>
    {
        /// <summary>
        /// Required: workflow validation reports an unbound connection string before Execute can
        /// run.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDocumentByName))]
        [LocalizedCategory("Main", typeof(GetDocumentByName))]
        [LocalizedDisplayName("ConnectionString", typeof(GetDocumentByName))]
        [LocalizedDescription("Description_ConnectionString", typeof(GetDocumentByName))]
        [RequiredArgument]
        public InArgument<string> ConnectionString { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDocumentByName))]
        [LocalizedCategory("Main", typeof(GetDocumentByName))]
        [LocalizedDisplayName("PlatformType", typeof(GetDocumentByName))]
        [LocalizedDescription("Description_PlatformType", typeof(GetDocumentByName))]
        [RequiredArgument]
        public InArgument<string> PlatformType { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDocumentByName))]
        [LocalizedCategory("Main", typeof(GetDocumentByName))]
        [LocalizedDisplayName("PathToPlatform", typeof(GetDocumentByName))]
        [LocalizedDescription("Description_PathToPlatform", typeof(GetDocumentByName))]
        [RequiredArgument]
        public InArgument<string> PathToPlatform { get; set; }

        /// <summary>
        /// The name is forwarded exactly as bound, with no trimming or null check in this activity.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDocumentByName))]
        [LocalizedCategory("Main", typeof(GetDocumentByName))]
        [LocalizedDisplayName("DocName", typeof(GetDocumentByName))]
        [LocalizedDescription("Description_DocName", typeof(GetDocumentByName))]
        [RequiredArgument]
        public InArgument<string> DocName { get; set; }

        public GetDocumentByName()
        {
            // The plugin name and the activity name from resources are joined by a colon as the
            // default instance name.
            DisplayName = $"{Resources.plugin_display_name}:{Resources.ActivityDisplayName_GetDocumentByName}";
        }

        protected override string Execute(CodeActivityContext context)
        {
            // The four values are passed by position as connection string, platform type, platform
            // path, document name, and must keep the callee's parameter order. The result string
            // is returned as Result without parsing, and any exception from the callee faults the
            // activity.
            return OneC_Plugin.Work.OneC.get_document_by_name(ConnectionString.Get(context), PlatformType.Get(context), PathToPlatform.Get(context), DocName.Get(context));
        }
    }
}
