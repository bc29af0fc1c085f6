/*
 * Routes named commands from the XHE plugin host to static methods of OneC_Plugin.Work.OneC and
 * returns each result as a string. RunCommand looks up the command name, reads the arguments it
 * needs by key from the NameValueCollection and converts them with StringObjectConverter.
 * Arguments that are file paths are first resolved by FileTools.GetFullPathFromScriptFolder, using
 * _Connector and the FilePathAttribute found by reflection on the matching OneC parameter. The
 * OneC call runs on the thread pool, and its result goes back through
 * StringObjectConverter.convert_to_string. The constructor stores the instance in the static
 * Current property, and the class also declares two resource files as test content.
 */
using System;
using System.ComponentModel.Composition;  // Export()
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Threading.Tasks;
using System.Reflection;
using System.Linq;
using System.IO;

using XHE.Plugin;
using XHE.Plugin.Tools;
using XHEPluginsCommon;
using XHEPluginsCommon.ForTests;
using XHEPluginsCommon.Attributes;

using OneC_Plugin.Properties;
using OneC_Plugin.Work;




namespace OneC_Plugin
{
	/// <summary>
	/// Export(typeof(PluginBase)) lets a MEF container that imports PluginBase find this class and
	/// build it through its public parameterless constructor.
	/// </summary>
	[Plugin]
	[Export(typeof(PluginBase))]
    public sealed class Plgn1СPlugin : XHE.Plugin.PluginBase
	{

		#region Описание команд плагина

		/// <summary>
		/// Each name here has a case label in RunCommand with exactly the same spelling, and the
		/// switch compares names case-sensitively. Adding a command therefore needs both an entry
		/// here and a case below. "InitTest" is handled in the switch but is not listed here.
		/// </summary>
		public override ICollection<PluginCommandInfo> Commands { get; } = new[]
		{
			new PluginCommandInfo("get_db_file_connection"),
			new PluginCommandInfo("get_db_file_connection_custom"),
			new PluginCommandInfo("get_db_server_connection"),
		    new PluginCommandInfo("get_db_server_connection_custom"),
            new PluginCommandInfo("dump_config"),
			new PluginCommandInfo("load_config"),
			new PluginCommandInfo("update_config"),
			new PluginCommandInfo("open_enterprise"),
		    new PluginCommandInfo("open_enterprise_custom"),
            new PluginCommandInfo("open_configurator"),
		    new PluginCommandInfo("open_configurator_custom"),
            new PluginCommandInfo("dump_db"),
			new PluginCommandInfo("restore_db"),
			new PluginCommandInfo("save_db_config"),
			new PluginCommandInfo("create_db"),
			new PluginCommandInfo("update_db_config"),
			new PluginCommandInfo("users_logout"),
			new PluginCommandInfo("users_allow_login"),
			new PluginCommandInfo("execute_command_epf"),
			new PluginCommandInfo("get_catalogs_names"),
			new PluginCommandInfo("get_catalog_by_name"),
			new PluginCommandInfo("get_documents_names"),
			new PluginCommandInfo("get_document_by_name"),
        };

		#endregion




        /// <summary>
        /// Hands the generated resource manager to PluginBase, so the base class reads this
        /// plugin's localized resources from the Properties resources.
        /// </summary>
        public Plgn1СPlugin()
				: base(Resources.ResourceManager)
		{
			// Each construction overwrites Current, so if more than one instance is built, the
			// static property points to the last one.
			Current = this;
		}





		/// <summary>
		/// Current is null until the first constructor runs, and only the constructor sets it,
		/// because the setter is private.
		/// </summary>
		internal static Plgn1СPlugin Current
		{ get; private set; }




		/// <summary>
		/// The language argument is ignored.
		/// </summary>
		public override string GetFullName(string language)
		{
			// Every language gets the same fixed name.
			return "OneC";
		}




		// Этот плагин предоставляет ресурсы для тестов, указанные здесь
		public override int PluginContentFlags => 9;

		/// <summary>
		/// Static and readonly, so all instances share these two items. Path.Combine builds
		/// relative paths under a "Resources" folder, with a separator that matches the platform.
		/// </summary>
		private static readonly TestContentItem[] _testContentItems = new [] 
		{
			TestContentItemFactory.CreateManualItem(Path.Combine("Resources", "Бром.cfe")),
			TestContentItemFactory.CreateManualItem(Path.Combine("Resources", "brom_УстановкаРолейПользователейс.epf")),
		};

		/// <summary>
		/// Gives the base class the shared array built above. Nothing here filters or copies it.
		/// </summary>
		protected override IEnumerable<TestContentItem> TestContentItems => _testContentItems;




		/// <summary>
		/// Runs one plugin command: the switch picks the OneC method, each argument is read by key
		/// from args, and the awaited result is returned as a string. NameValueCollection returns
		/// null for a key that is absent, so a missing argument reaches the converter as null and
		/// does not throw here. A name with no case returns the text "command not found" rather
		/// than throwing.
		/// </summary>
		public async override Task<string> RunCommand(string command, NameValueCollection args)
		{
			// A null command name is rejected up front, before the switch, instead of falling
			// through to "command not found".
			if(command == null)
				throw new ArgumentNullException(nameof(command));

			// args must be non-null even for "InitTest", which reads no arguments, because this
			// check runs before the switch.
			if(args == null)
				throw new ArgumentNullException(nameof(args));

			// A C# string switch compares exactly, so "Dump_Config" or a name with trailing spaces
			// does not match any case and reaches the final return.
			switch(command)			
			{
                // A test-setup command that appears in no Commands entry. It runs inside the
                // plugin, not through OneC.
                case "InitTest":
                    // InitTest is awaited fully before returning, so test setup finishes before
                    // the caller gets a reply.
                    await InitTest();
                    // Success is signalled by an empty string, not by a converted result.
                    return "";

                // db_file_location is the only argument here that goes through path resolution,
                // while user_name and password are converted as plain strings.
                case "get_db_file_connection":
                    // Task.Run with an async lambda unwraps the inner task, so the awaited value
                    // is the method's result. ContinueWith then converts it to text. If the OneC
                    // call throws, reading x.Result rethrows that error wrapped in an
                    // AggregateException, and that is what the await surfaces to the caller.
                    return await Task
                        .Run(async () =>
                        {
                            // The sentinel strings "null", "null!", "NULL" and "None" become a
                            // real null before path resolution. For example, "None" is passed on
                            // as null, but "none" or "Null" is passed on as text. The
                            // FilePathAttribute is read from the OneC parameter named
                            // db_file_location. If that parameter is renamed, First throws
                            // InvalidOperationException.
                            return OneC_Plugin.Work.OneC.get_db_file_connection(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(await FileTools.GetFullPathFromScriptFolder(((args["db_file_location"] == "null" || args["db_file_location"] == "null!" || args["db_file_location"] == "NULL" || args["db_file_location"] == "None") ? null : args["db_file_location"]), _Connector, typeof(OneC_Plugin.Work.OneC).GetMethod("get_db_file_connection").GetParameters().First(x => x.Name.Equals("db_file_location")).GetCustomAttribute<FilePathAttribute>())),
                            StringObjectConverter.convert_from_string<string>(args["user_name"]),
                            StringObjectConverter.convert_from_string<string>(args["password"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // Takes its settings as one JSON string rather than separate arguments. No path
                // resolution is applied to anything inside it.
                case "get_db_file_connection_custom":
                    // This case runs on the thread pool and converts its result the same way as
                    // the cases above.
                    return await Task
                        .Run(async () =>
                        {
                            // The JSON text is converted as a plain string and is not parsed at
                            // this level.
                            return OneC_Plugin.Work.OneC.get_db_file_connection_custom(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["json_db_file_settings"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // Identifies the database by server_name and db_name, so unlike the file variant
                // there is no path to resolve.
                case "get_db_server_connection":
                    // The call runs on a thread-pool thread and its result is turned into a string
                    // by the continuation.
                    return await Task
                        .Run(async () =>
                        {
                            // The four arguments are passed in the order of the OneC signature:
                            // server, database, user, password.
                            return OneC_Plugin.Work.OneC.get_db_server_connection(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["server_name"]),
                            StringObjectConverter.convert_from_string<string>(args["db_name"]),
                            StringObjectConverter.convert_from_string<string>(args["user_name"]),
                            StringObjectConverter.convert_from_string<string>(args["password"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // The server counterpart of get_db_file_connection_custom: one JSON string carries
                // all settings.
                case "get_db_server_connection_custom":
                    // This case follows the same Task.Run and ContinueWith wrapping as the other
                    // cases.
                    return await Task
                        .Run(async () =>
                        {
                            // json_db_server_settings is converted as plain text and handed over
                            // unchanged.
                            return OneC_Plugin.Work.OneC.get_db_server_connection_custom(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["json_db_server_settings"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // The first of three configuration commands with the same six arguments. Only
                // config_path gets sentinel and path handling, and is_server is converted to bool.
                case "dump_config":
                    // The path resolution is awaited inside the pooled lambda, so it also runs off
                    // the caller's thread.
                    return await Task
                        .Run(async () =>
                        {
                            // The reflection lookup names both the method "dump_config" and the
                            // parameter "config_path". Both strings must match the OneC
                            // declaration, or GetMethod returns null or First throws.
                            return OneC_Plugin.Work.OneC.dump_config(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["path_to_platform"]),
                            StringObjectConverter.convert_from_string<string>(args["db_catalog"]),
                            StringObjectConverter.convert_from_string<string>(args["user_name"]),
                            StringObjectConverter.convert_from_string<string>(args["password"]),
                            StringObjectConverter.convert_from_string<string>(await FileTools.GetFullPathFromScriptFolder(((args["config_path"] == "null" || args["config_path"] == "null!" || args["config_path"] == "NULL" || args["config_path"] == "None") ? null : args["config_path"]), _Connector, typeof(OneC_Plugin.Work.OneC).GetMethod("dump_config").GetParameters().First(x => x.Name.Equals("config_path")).GetCustomAttribute<FilePathAttribute>())),
                            StringObjectConverter.convert_from_string<bool>(args["is_server"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // load_config takes the same arguments in the same order as dump_config. Only the
                // OneC method that is called and the method name used in the reflection lookup
                // differ.
                case "load_config":
                    // The result is handed back through convert_to_string like every other case.
                    return await Task
                        .Run(async () =>
                        {
                            // db_catalog is converted as a plain string with no path resolution,
                            // even though config_path next to it is resolved against the script
                            // folder.
                            return OneC_Plugin.Work.OneC.load_config(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["path_to_platform"]),
                            StringObjectConverter.convert_from_string<string>(args["db_catalog"]),
                            StringObjectConverter.convert_from_string<string>(args["user_name"]),
                            StringObjectConverter.convert_from_string<string>(args["password"]),
                            StringObjectConverter.convert_from_string<string>(await FileTools.GetFullPathFromScriptFolder(((args["config_path"] == "null" || args["config_path"] == "null!" || args["config_path"] == "NULL" || args["config_path"] == "None") ? null : args["config_path"]), _Connector, typeof(OneC_Plugin.Work.OneC).GetMethod("load_config").GetParameters().First(x => x.Name.Equals("config_path")).GetCustomAttribute<FilePathAttribute>())),
                            StringObjectConverter.convert_from_string<bool>(args["is_server"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // update_config repeats the argument layout of load_config, with config_path as
                // the only resolved path.
                case "update_config":
                    // Each command runs on its own pooled task, so long OneC operations do not
                    // block the host's calling thread.
                    return await Task
                        .Run(async () =>
                        {
                            // The FilePathAttribute is taken from update_config's own config_path
                            // parameter, so each method can declare different path rules for the
                            // same argument name.
                            return OneC_Plugin.Work.OneC.update_config(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["path_to_platform"]),
                            StringObjectConverter.convert_from_string<string>(args["db_catalog"]),
                            StringObjectConverter.convert_from_string<string>(args["user_name"]),
                            StringObjectConverter.convert_from_string<string>(args["password"]),
                            StringObjectConverter.convert_from_string<string>(await FileTools.GetFullPathFromScriptFolder(((args["config_path"] == "null" || args["config_path"] == "null!" || args["config_path"] == "NULL" || args["config_path"] == "None") ? null : args["config_path"]), _Connector, typeof(OneC_Plugin.Work.OneC).GetMethod("update_config").GetParameters().First(x => x.Name.Equals("config_path")).GetCustomAttribute<FilePathAttribute>())),
                            StringObjectConverter.convert_from_string<bool>(args["is_server"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // Launch-style command with five arguments and no file path, so no FileTools or
                // reflection call is made.
                case "open_enterprise":
                    // The async lambda here contains no await, but Task.Run still unwraps it into
                    // a single task of the result.
                    return await Task
                        .Run(async () =>
                        {
                            // is_server comes last and is converted with
                            // convert_from_string<bool>. How text such as "true" or "1" is read is
                            // left to that converter.
                            return OneC_Plugin.Work.OneC.open_enterprise(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["path_to_platform"]),
                            StringObjectConverter.convert_from_string<string>(args["db_catalog"]),
                            StringObjectConverter.convert_from_string<string>(args["user_name"]),
                            StringObjectConverter.convert_from_string<string>(args["password"]),
                            StringObjectConverter.convert_from_string<bool>(args["is_server"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // Custom launch: all startup options arrive in one JSON string under
                // json_startup_parameters.
                case "open_enterprise_custom":
                    // The result goes through convert_to_string before it is returned to the host.
                    return await Task
                        .Run(async () =>
                        {
                            // The JSON text is passed through as a string, and its contents are
                            // not checked here.
                            return OneC_Plugin.Work.OneC.open_enterprise_custom(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["json_startup_parameters"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // Takes the same five arguments as open_enterprise but calls the configurator
                // entry point of OneC.
                case "open_configurator":
                    // This case uses the same pooled call and string conversion as
                    // open_enterprise.
                    return await Task
                        .Run(async () =>
                        {
                            // Argument order matches open_enterprise: platform path, catalog,
                            // user, password, server flag.
                            return OneC_Plugin.Work.OneC.open_configurator(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["path_to_platform"]),
                            StringObjectConverter.convert_from_string<string>(args["db_catalog"]),
                            StringObjectConverter.convert_from_string<string>(args["user_name"]),
                            StringObjectConverter.convert_from_string<string>(args["password"]),
                            StringObjectConverter.convert_from_string<bool>(args["is_server"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // Uses the same key, json_startup_parameters, as open_enterprise_custom, so one
                // JSON payload can be reused for either launch.
                case "open_configurator_custom":
                    // The result is converted with convert_to_string like the others.
                    return await Task
                        .Run(async () =>
                        {
                            // The JSON is forwarded unparsed, as a string.
                            return OneC_Plugin.Work.OneC.open_configurator_custom(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["json_startup_parameters"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // The resolved path argument here is output_db_path rather than config_path, and
                // it sits fifth, before is_server.
                case "dump_db":
                    // Any exception from the dump reaches the caller through the awaited
                    // continuation, wrapped as described for the first case.
                    return await Task
                        .Run(async () =>
                        {
                            // The attribute lookup targets dump_db's output_db_path parameter. A
                            // "NULL" value reaches FileTools as a real null, not as the word.
                            return OneC_Plugin.Work.OneC.dump_db(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["path_to_platform"]),
                            StringObjectConverter.convert_from_string<string>(args["db_catalog"]),
                            StringObjectConverter.convert_from_string<string>(args["user_name"]),
                            StringObjectConverter.convert_from_string<string>(args["password"]),
                            StringObjectConverter.convert_from_string<string>(await FileTools.GetFullPathFromScriptFolder(((args["output_db_path"] == "null" || args["output_db_path"] == "null!" || args["output_db_path"] == "NULL" || args["output_db_path"] == "None") ? null : args["output_db_path"]), _Connector, typeof(OneC_Plugin.Work.OneC).GetMethod("dump_db").GetParameters().First(x => x.Name.Equals("output_db_path")).GetCustomAttribute<FilePathAttribute>())),
                            StringObjectConverter.convert_from_string<bool>(args["is_server"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // restore_db mirrors dump_db, but its resolved path argument is input_db_path.
                case "restore_db":
                    // The call runs on the thread pool, and its result is converted to a string.
                    return await Task
                        .Run(async () =>
                        {
                            // input_db_path goes through the same sentinel check and script-folder
                            // resolution, using the FilePathAttribute on restore_db's parameter.
                            return OneC_Plugin.Work.OneC.restore_db(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["path_to_platform"]),
                            StringObjectConverter.convert_from_string<string>(args["db_catalog"]),
                            StringObjectConverter.convert_from_string<string>(args["user_name"]),
                            StringObjectConverter.convert_from_string<string>(args["password"]),
                            StringObjectConverter.convert_from_string<string>(await FileTools.GetFullPathFromScriptFolder(((args["input_db_path"] == "null" || args["input_db_path"] == "null!" || args["input_db_path"] == "NULL" || args["input_db_path"] == "None") ? null : args["input_db_path"]), _Connector, typeof(OneC_Plugin.Work.OneC).GetMethod("restore_db").GetParameters().First(x => x.Name.Equals("input_db_path")).GetCustomAttribute<FilePathAttribute>())),
                            StringObjectConverter.convert_from_string<bool>(args["is_server"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // save_db_config uses the key output_db_path, the same key as dump_db, but reads
                // the attribute from its own method.
                case "save_db_config":
                    // The pooled call and string conversion here are the same as in the dump and
                    // restore cases.
                    return await Task
                        .Run(async () =>
                        {
                            // The reflection string "save_db_config" must stay equal to the OneC
                            // method name. A mismatch makes GetMethod return null before the call
                            // is made.
                            return OneC_Plugin.Work.OneC.save_db_config(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["path_to_platform"]),
                            StringObjectConverter.convert_from_string<string>(args["db_catalog"]),
                            StringObjectConverter.convert_from_string<string>(args["user_name"]),
                            StringObjectConverter.convert_from_string<string>(args["password"]),
                            StringObjectConverter.convert_from_string<string>(await FileTools.GetFullPathFromScriptFolder(((args["output_db_path"] == "null" || args["output_db_path"] == "null!" || args["output_db_path"] == "NULL" || args["output_db_path"] == "None") ? null : args["output_db_path"]), _Connector, typeof(OneC_Plugin.Work.OneC).GetMethod("save_db_config").GetParameters().First(x => x.Name.Equals("output_db_path")).GetCustomAttribute<FilePathAttribute>())),
                            StringObjectConverter.convert_from_string<bool>(args["is_server"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // create_db takes a connection_string, db_name and db_template instead of the
                // catalog, credentials and server flag the other database commands use.
                case "create_db":
                    // The result is converted back with convert_to_string.
                    return await Task
                        .Run(async () =>
                        {
                            // db_template is converted as a plain string. It gets no sentinel or
                            // script-folder handling, even though it is passed on to OneC.
                            return OneC_Plugin.Work.OneC.create_db(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["path_to_platform"]),
                            StringObjectConverter.convert_from_string<string>(args["connection_string"]),
                            StringObjectConverter.convert_from_string<string>(args["db_name"]),
                            StringObjectConverter.convert_from_string<string>(args["db_template"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // Uses the shared five-argument layout with no file path.
                case "update_db_config":
                    // The work runs on the thread pool, like every other command.
                    return await Task
                        .Run(async () =>
                        {
                            // The arguments are passed in the same order as in open_enterprise and
                            // users_logout.
                            return OneC_Plugin.Work.OneC.update_db_config(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["path_to_platform"]),
                            StringObjectConverter.convert_from_string<string>(args["db_catalog"]),
                            StringObjectConverter.convert_from_string<string>(args["user_name"]),
                            StringObjectConverter.convert_from_string<string>(args["password"]),
                            StringObjectConverter.convert_from_string<bool>(args["is_server"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // One of two session commands. It and users_allow_login differ only in the OneC
                // method they call.
                case "users_logout":
                    // The awaited result comes back through the same string conversion.
                    return await Task
                        .Run(async () =>
                        {
                            // The server flag decides how OneC reaches the database. This
                            // dispatcher only converts the flag.
                            return OneC_Plugin.Work.OneC.users_logout(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["path_to_platform"]),
                            StringObjectConverter.convert_from_string<string>(args["db_catalog"]),
                            StringObjectConverter.convert_from_string<string>(args["user_name"]),
                            StringObjectConverter.convert_from_string<string>(args["password"]),
                            StringObjectConverter.convert_from_string<bool>(args["is_server"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // Takes the same five arguments as users_logout.
                case "users_allow_login":
                    // The result is returned through convert_to_string.
                    return await Task
                        .Run(async () =>
                        {
                            // The argument mapping is identical to users_logout, so changing one
                            // key name here should be matched there.
                            return OneC_Plugin.Work.OneC.users_allow_login(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["path_to_platform"]),
                            StringObjectConverter.convert_from_string<string>(args["db_catalog"]),
                            StringObjectConverter.convert_from_string<string>(args["user_name"]),
                            StringObjectConverter.convert_from_string<string>(args["password"]),
                            StringObjectConverter.convert_from_string<bool>(args["is_server"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // Here the path argument path_to_epf comes last, after is_server, unlike the other
                // commands that take a path.
                case "execute_command_epf":
                    // Path resolution and the OneC call both happen inside the pooled lambda.
                    return await Task
                        .Run(async () =>
                        {
                            // The FilePathAttribute is read from execute_command_epf's path_to_epf
                            // parameter. The same four sentinel strings turn into null before
                            // resolution.
                            return OneC_Plugin.Work.OneC.execute_command_epf(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["path_to_platform"]),
                            StringObjectConverter.convert_from_string<string>(args["db_catalog"]),
                            StringObjectConverter.convert_from_string<string>(args["user_name"]),
                            StringObjectConverter.convert_from_string<string>(args["password"]),
                            StringObjectConverter.convert_from_string<bool>(args["is_server"]),
                            StringObjectConverter.convert_from_string<string>(await FileTools.GetFullPathFromScriptFolder(((args["path_to_epf"] == "null" || args["path_to_epf"] == "null!" || args["path_to_epf"] == "NULL" || args["path_to_epf"] == "None") ? null : args["path_to_epf"]), _Connector, typeof(OneC_Plugin.Work.OneC).GetMethod("execute_command_epf").GetParameters().First(x => x.Name.Equals("path_to_epf")).GetCustomAttribute<FilePathAttribute>()))
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // First of four metadata queries that share the arguments connection_string,
                // platform_type and path_to_platform.
                case "get_catalogs_names":
                    // The returned names are serialized with convert_to_string, whatever type OneC
                    // returns.
                    return await Task
                        .Run(async () =>
                        {
                            // platform_type is converted as a plain string. Valid values are
                            // decided by OneC, not checked here.
                            return OneC_Plugin.Work.OneC.get_catalogs_names(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["connection_string"]),
                            StringObjectConverter.convert_from_string<string>(args["platform_type"]),
                            StringObjectConverter.convert_from_string<string>(args["path_to_platform"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // Adds catalog_name to the three shared query arguments to pick a single catalog.
                case "get_catalog_by_name":
                    // The result is passed through convert_to_string.
                    return await Task
                        .Run(async () =>
                        {
                            // catalog_name is forwarded as given. An absent key arrives at the
                            // converter as null.
                            return OneC_Plugin.Work.OneC.get_catalog_by_name(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["connection_string"]),
                            StringObjectConverter.convert_from_string<string>(args["platform_type"]),
                            StringObjectConverter.convert_from_string<string>(args["path_to_platform"]),
                            StringObjectConverter.convert_from_string<string>(args["catalog_name"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // The document counterpart of get_catalogs_names, with the same three arguments.
                case "get_documents_names":
                    // The pooled call and conversion follow the same pattern as the catalog
                    // queries.
                    return await Task
                        .Run(async () =>
                        {
                            // The argument order matches get_catalogs_names exactly.
                            return OneC_Plugin.Work.OneC.get_documents_names(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["connection_string"]),
                            StringObjectConverter.convert_from_string<string>(args["platform_type"]),
                            StringObjectConverter.convert_from_string<string>(args["path_to_platform"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));


                // Adds doc_name to pick a single document, as catalog_name does for catalogs.
                case "get_document_by_name":
                    // The single document result is converted to a string before it is returned.
                    return await Task
                        .Run(async () =>
                        {
                            // doc_name is the fourth argument, in the same position as
                            // catalog_name in get_catalog_by_name.
                            return OneC_Plugin.Work.OneC.get_document_by_name(
                            //args -------------------------------------------------------
                            StringObjectConverter.convert_from_string<string>(args["connection_string"]),
                            StringObjectConverter.convert_from_string<string>(args["platform_type"]),
                            StringObjectConverter.convert_from_string<string>(args["path_to_platform"]),
                            StringObjectConverter.convert_from_string<string>(args["doc_name"])
                            //-------------------------------------------------------------
                            );
                        })
                        .ContinueWith(x => StringObjectConverter.convert_to_string(x.Result));

			}

			// Reached only when no case matched. This text is the only signal of an unknown
			// command, since no exception is thrown.
			return "command not found";
		}		
	}
}
