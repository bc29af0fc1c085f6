/*
 * Workflow activity that forwards a platform path, a database catalog, a user name, a password and
 * a server flag to OneC_Plugin.Work.OneC.users_logout and returns that call's bool as its Result.
 * Its inputs and structure mirror UsersAllowLogin; only the called method and the resource keys
 * differ. MEF exports the class as an Activity, and the localized attributes supply its designer
 * texts.
 */
using System.Activities;
using System.ComponentModel.Composition;
using OneC_Plugin.Properties;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OneCPlugin.CommandsCategory
{
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(UsersLogout))]
    [LocalizedCategory("ActivityCategory_Commands", typeof(UsersLogout))]
    [LocalizedDisplayName("ActivityDisplayName_UsersLogout", typeof(UsersLogout))]
    [LocalizedDescription("ActivityDescription_UsersLogout", typeof(UsersLogout))]
    public sealed class UsersLogout : CodeActivity<bool>
    {
        /// <summary>
        /// As on the other inputs here, RequiredArgument blocks execution at validation time when
        /// this argument is unbound.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(UsersLogout))]
        [LocalizedCategory("Main", typeof(UsersLogout))]
        [LocalizedDisplayName("PathToPlatform", typeof(UsersLogout))]
        [LocalizedDescription("Description_PathToPlatform", typeof(UsersLogout))]
        [RequiredArgument]
        public InArgument<string> PathToPlatform { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(UsersLogout))]
        [LocalizedCategory("Main", typeof(UsersLogout))]
        [LocalizedDisplayName("DbCatalog", typeof(UsersLogout))]
        [LocalizedDescription("Description_DbCatalog", typeof(UsersLogout))]
        [RequiredArgument]
        public InArgument<string> DbCatalog { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(UsersLogout))]
        [LocalizedCategory("Main", typeof(UsersLogout))]
        [LocalizedDisplayName("UserName", typeof(UsersLogout))]
        [LocalizedDescription("Description_UserName", typeof(UsersLogout))]
        [RequiredArgument]
        public InArgument<string> UserName { get; set; }

        /// <summary>
        /// The password is read from the workflow as a plain string and passed on unchanged.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(UsersLogout))]
        [LocalizedCategory("Main", typeof(UsersLogout))]
        [LocalizedDisplayName("Password", typeof(UsersLogout))]
        [LocalizedDescription("Description_Password", typeof(UsersLogout))]
        [RequiredArgument]
        public InArgument<string> Password { get; set; }

        /// <summary>
        /// A bool input still needs a binding to pass validation, and false counts as a valid
        /// value.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(UsersLogout))]
        [LocalizedCategory("Main", typeof(UsersLogout))]
        [LocalizedDisplayName("IsServer", typeof(UsersLogout))]
        [LocalizedDescription("Description_IsServer", typeof(UsersLogout))]
        [RequiredArgument]
        public InArgument<bool> IsServer { get; set; }

        public UsersLogout()
        {
            // For example, resource values "P" and "Logout" give the display name "P:Logout".
            DisplayName = $"{Resources.plugin_display_name}:{Resources.ActivityDisplayName_UsersLogout}";
        }

        protected override bool Execute(CodeActivityContext context)
        {
            // The order of arguments is platform path, catalog, user, password, server flag. It
            // must match users_logout, because a swap among the string arguments would still
            // compile. The returned bool becomes Result unchanged, and exceptions from the callee
            // fault the activity.
            return OneC_Plugin.Work.OneC.users_logout(
                PathToPlatform.Get(context),
                DbCatalog.Get(context),
                UserName.Get(context),
                Password.Get(context),
                IsServer.Get(context)
            );
        }
    }
}
