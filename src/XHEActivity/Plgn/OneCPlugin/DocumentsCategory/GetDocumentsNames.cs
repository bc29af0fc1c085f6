/*
 * Workflow activity that takes a connection string, a platform type and a platform path and
 * returns the string produced by OneC_Plugin.Work.OneC.get_documents_names. It has the same inputs
 * as GetDocumentByName minus the document name, and it mirrors GetCatalogsNames for documents. MEF
 * exports the class as an Activity, and its designer texts come from resource keys.
 */
using System.Activities;
using System.ComponentModel.Composition;
using OneC_Plugin.Properties;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OneCPlugin.DocumentsCategory
{
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDocumentsNames))]
    [LocalizedCategory("ActivityCategory_Documents", typeof(GetDocumentsNames))]
    [LocalizedDisplayName("ActivityDisplayName_GetDocumentsNames", typeof(GetDocumentsNames))]
    [LocalizedDescription("ActivityDescription_GetDocumentsNames", typeof(GetDocumentsNames))]
    public sealed class GetDocumentsNames : CodeActivity<string>
    {
        /// <summary>
        /// All three inputs are marked RequiredArgument, so a workflow with any of them unbound
        /// fails validation.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDocumentsNames))]
        [LocalizedCategory("Main", typeof(GetDocumentsNames))]
        [LocalizedDisplayName("ConnectionString", typeof(GetDocumentsNames))]
        [LocalizedDescription("Description_ConnectionString", typeof(GetDocumentsNames))]
        [RequiredArgument]
        public InArgument<string> ConnectionString { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDocumentsNames))]
        [LocalizedCategory("Main", typeof(GetDocumentsNames))]
        [LocalizedDisplayName("PlatformType", typeof(GetDocumentsNames))]
        [LocalizedDescription("Description_PlatformType", typeof(GetDocumentsNames))]
        [RequiredArgument]
        public InArgument<string> PlatformType { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(GetDocumentsNames))]
        [LocalizedCategory("Main", typeof(GetDocumentsNames))]
        [LocalizedDisplayName("PathToPlatform", typeof(GetDocumentsNames))]
        [LocalizedDescription("Description_PathToPlatform", typeof(GetDocumentsNames))]
        [RequiredArgument]
        public InArgument<string> PathToPlatform { get; set; }

        public GetDocumentsNames()
        {
            // The display name is built as the plugin name, a colon, and the activity name from
            // resources.
            DisplayName = $"{Resources.plugin_display_name}:{Resources.ActivityDisplayName_GetDocumentsNames}";
        }

        protected override string Execute(CodeActivityContext context)
        {
            // Arguments go in by position: connection string, platform type, platform path. The
            // returned string reaches the workflow unchanged, and nothing here splits it into
            // separate names.
            return OneC_Plugin.Work.OneC.get_documents_names(ConnectionString.Get(context), PlatformType.Get(context), PathToPlatform.Get(context));
        }
    }
}
