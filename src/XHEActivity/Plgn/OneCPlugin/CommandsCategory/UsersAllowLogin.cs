/*
 * Workflow activity that passes a platform path, a database catalog, a user name, a password and a
 * server flag to OneC_Plugin.Work.OneC.users_allow_login and returns that call's bool as its
 * Result. It takes the same five inputs as UsersLogout and differs only in the method it calls.
 * ExecuteCommandEpf takes these five plus PathToEpf. MEF exports the class as an Activity, and its
 * designer texts come from resource keys.
 */
using System.Activities;
using System.ComponentModel.Composition;
using OneC_Plugin.Properties;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OneCPlugin.CommandsCategory
{
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(UsersAllowLogin))]
    [LocalizedCategory("ActivityCategory_Commands", typeof(UsersAllowLogin))]
    [LocalizedDisplayName("ActivityDisplayName_UsersAllowLogin", typeof(UsersAllowLogin))]
    [LocalizedDescription("ActivityDescription_UsersAllowLogin", typeof(UsersAllowLogin))]
    public sealed class UsersAllowLogin : CodeActivity<bool>
    {
        /// <summary>
        /// All five inputs are required, so workflow validation rejects the activity if any of them
        /// is unbound.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(UsersAllowLogin))]
        [LocalizedCategory("Main", typeof(UsersAllowLogin))]
        [LocalizedDisplayName("PathToPlatform", typeof(UsersAllowLogin))]
        [LocalizedDescription("Description_PathToPlatform", typeof(UsersAllowLogin))]
        [RequiredArgument]
        public InArgument<string> PathToPlatform { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(UsersAllowLogin))]
        [LocalizedCategory("Main", typeof(UsersAllowLogin))]
        [LocalizedDisplayName("DbCatalog", typeof(UsersAllowLogin))]
        [LocalizedDescription("Description_DbCatalog", typeof(UsersAllowLogin))]
        [RequiredArgument]
        public InArgument<string> DbCatalog { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(UsersAllowLogin))]
        [LocalizedCategory("Main", typeof(UsersAllowLogin))]
        [LocalizedDisplayName("UserName", typeof(UsersAllowLogin))]
        [LocalizedDescription("Description_UserName", typeof(UsersAllowLogin))]
        [RequiredArgument]
        public InArgument<string> UserName { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(UsersAllowLogin))]
        [LocalizedCategory("Main", typeof(UsersAllowLogin))]
        [LocalizedDisplayName("Password", typeof(UsersAllowLogin))]
        [LocalizedDescription("Description_Password", typeof(UsersAllowLogin))]
        [RequiredArgument]
        public InArgument<string> Password { get; set; }

        /// <summary>
        /// Passing false here is a valid bound value; RequiredArgument only insists that the
        /// argument be bound.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(UsersAllowLogin))]
        [LocalizedCategory("Main", typeof(UsersAllowLogin))]
        [LocalizedDisplayName("IsServer", typeof(UsersAllowLogin))]
        [LocalizedDescription("Description_IsServer", typeof(UsersAllowLogin))]
        [RequiredArgument]
        public InArgument<bool> IsServer { get; set; }

        public UsersAllowLogin()
        {
            // The name is set once in the constructor, as the plugin name and the activity name
            // joined by a colon.
            DisplayName = $"{Resources.plugin_display_name}:{Resources.ActivityDisplayName_UsersAllowLogin}";
        }

        protected override bool Execute(CodeActivityContext context)
        {
            // The arguments are passed by position in the order platform path, catalog, user,
            // password, server flag. The four leading strings can be swapped without a compile
            // error, so this order must follow users_allow_login. The bool result is returned as
            // is, and any exception from the callee faults the activity.
            return OneC_Plugin.Work.OneC.users_allow_login(
                PathToPlatform.Get(context),
                DbCatalog.Get(context),
                UserName.Get(context),
                Password.Get(context),
                IsServer.Get(context)
            );
        }
    }
}
