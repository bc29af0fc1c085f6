using System.Activities;
using System.IO;
using System.Linq;
using System.Threading;
using XHEActivity.Plgn.OneCPlugin.ConfigCategory;
using Xunit;

namespace OneC_Plugin.Tests
{
    /// <summary>The launch jobs, run against the platform stand-in, which logs the arguments it got.</summary>
    public class PlatformTests : PluginTestBase
    {
        /// <summary>
        /// With is_server=false the expected logs carry /F and the catalog path; ServerBase below,
        /// with is_server=true, gives /S and the server path. Run swaps {dir} for the temp folder.
        /// </summary>
        private const string FileBase = "db_catalog={dir}/base|user_name=admin|password=secret|is_server=false";
        private const string ServerBase = "db_catalog=srv1/trade|user_name=admin|password=secret|is_server=true";

        public PlatformTests()
        {
            // The jobs that read a file return "false" when it is missing (see the gone.bin
            // cases), so the inputs and the base folder must exist beforehand.
            Directory.CreateDirectory(Path.Combine(Dir, "base"));
            foreach (var name in new[] { "in.cf", "in.dt", "job.epf" })
                File.WriteAllText(Path.Combine(Dir, name), "");
        }

        /// <summary>Runs a launch job with "name=value|..." pairs and the stand-in as its platform.</summary>
        private string Launch(string command, string pairs, string platform = "{stub}")
        {
            // path_to_platform goes first, then the pairs are split at '|'; Run splits each pair
            // only at its first '=', so a value such as File="..." survives intact.
            return Run(command, ("path_to_platform=" + platform + "|" + pairs).Split('|'));
        }

        [Theory]
        [InlineData("dump_config", FileBase + "|config_path=out.cf", "[DESIGNER][/F][{dir}/base][/N][admin][/P][secret][/DumpCfg][{dir}/out.cf][/Visible]")]
        [InlineData("load_config", ServerBase + "|config_path=in.cf", "[DESIGNER][/S][srv1/trade][/N][admin][/P][secret][/LoadCfg][{dir}/in.cf][/Visible]")]
        [InlineData("update_config", FileBase + "|config_path=in.cf", "[DESIGNER][/F][{dir}/base][/N][admin][/P][secret][/UpdateCfg][{dir}/in.cf][/UpdateDBCfg]")]
        [InlineData("open_enterprise", ServerBase, "[ENTERPRISE][/S][srv1/trade][/N][admin][/P][secret]")]
        [InlineData("open_enterprise", "db_catalog={dir}/my base|user_name=Иван Петров|password=my secret|is_server=false", "[ENTERPRISE][/F][{dir}/my base][/N][Иван Петров][/P][my secret]")]
        [InlineData("open_enterprise_custom", "json_startup_parameters={\"PathToPlatform\":\"{stub}\",\"DbCatalog\":\"{dir}/base\",\"Login\":\"admin\"}", "[ENTERPRISE][/F][{dir}/base][/N][admin]")]
        [InlineData("open_configurator", FileBase, "[DESIGNER][/F][{dir}/base][/N][admin][/P][secret]")]
        [InlineData("open_configurator_custom", "json_startup_parameters={\"PathToPlatform\":\"{stub}\",\"DbAddress\":\"srv1/trade\"}", "[DESIGNER][/S][srv1/trade]")]
        [InlineData("dump_db", FileBase + "|output_db_path={dir}/out.dt", "[DESIGNER][/F][{dir}/base][/N][admin][/P][secret][/DumpIB][{dir}/out.dt][/Visible]")]
        [InlineData("restore_db", FileBase + "|input_db_path=in.dt", "[DESIGNER][/F][{dir}/base][/N][admin][/P][secret][/RestoreIB][{dir}/in.dt][/Visible]")]
        [InlineData("save_db_config", FileBase + "|output_db_path=settings.xml", "[DESIGNER][/F][{dir}/base][/N][admin][/P][secret][/DumpDBCfg][{dir}/settings.xml][/Visible]")]
        [InlineData("create_db", "connection_string=File=\"{dir}/new\"|db_name=New|db_template={dir}/in.dt", "[CREATEINFOBASE][File={dir}/new][/AddInList][New][/UseTemplate][{dir}/in.dt][/Visible]")]
        [InlineData("create_db", "connection_string=File=\"{dir}/new base\"|db_name=New Base|db_template={dir}/my base/in.dt", "[CREATEINFOBASE][File={dir}/new base][/AddInList][New Base][/UseTemplate][{dir}/my base/in.dt][/Visible]")]
        [InlineData("update_db_config", ServerBase, "[DESIGNER][/S][srv1/trade][/N][admin][/P][secret][/DisableStartupMessages][/UpdateDBCfg][/UC][ПакетноеОбновлениеКонфигурацииИБ]")]
        [InlineData("users_logout", FileBase, "[ENTERPRISE][/F][{dir}/base][/N][admin][/P][secret][/C][ЗавершитьРаботуПользователей]")]
        [InlineData("users_allow_login", FileBase, "[ENTERPRISE][/F][{dir}/base][/N][admin][/P][secret][/C][РазрешитьРаботуПользователей]")]
        [InlineData("execute_command_epf", ServerBase + "|path_to_epf=job.epf", "[ENTERPRISE][/S][srv1/trade][/N][admin][/P][secret][/EXECUTE][{dir}/job.epf]")]
        public void LaunchJob_StartsPlatformWithItsSwitches(string command, string pairs, string logged)
        {
            Assert.Equal("true", Launch(command, pairs));
            Assert.Equal(logged.Replace("{dir}", Dir), WaitForLog());
        }

        [Fact]
        public void LaunchErrors_GiveFalseAndNoLaunch()
        {
            // An empty platform path fails with a message naming PathToPlatform; a path to an
            // executable that is not there gives a message naming that path.
            Assert.Equal("false", Launch("open_enterprise", FileBase, platform: ""));
            Assert.Contains("PathToPlatform", Connector.DebugPane.Last());
            Assert.Equal("false", Launch("open_configurator", FileBase, platform: "{dir}/1cv8-missing"));
            Assert.Contains("1cv8-missing", Connector.DebugPane.Last());
            // JSON that parses to null is rejected rather than launching with no settings.
            Assert.Equal("false", Run("open_enterprise_custom", "json_startup_parameters=null"));
            // A dump_config target without the .cf extension, a target in a folder that does not
            // exist, and a dump_db target ending in .cf are all expected to fail.
            Assert.Equal("false", Launch("dump_config", "config_path=out.txt|" + FileBase));
            Assert.Equal("false", Launch("dump_config", "config_path=nowhere/out.cf|" + FileBase));
            Assert.Equal("false", Launch("dump_db", "output_db_path=out.cf|" + FileBase));
            Assert.Equal("false", Launch("save_db_config", "output_db_path=nowhere/s.xml|" + FileBase));
            foreach (var (command, file) in new[] { ("load_config", "config_path"), ("update_config", "config_path"), ("restore_db", "input_db_path"), ("execute_command_epf", "path_to_epf") })
                Assert.Equal("false", Launch(command, $"{file}=gone.bin|" + FileBase));

            Thread.Sleep(1000);
            Assert.False(File.Exists(Log));
        }

        [Fact]
        public void NullSpelledFileArgument_ReachesTheMethodAsNull()
        {
            // "None" is expected to arrive as null, so the missing-file message ends with an empty
            // file name.
            Assert.Equal("false", Launch("load_config", "config_path=None|" + FileBase));
            Assert.EndsWith("не найден файл ", Connector.DebugPane.Last());
        }

        [Fact]
        public void UsersAllowLogin_DeletesCdnOfFileBaseOnly()
        {
            var lockFile = Path.Combine(Dir, "base", "1Cv8.cdn");
            File.WriteAllText(lockFile, "");
            // With is_server=true the .cdn file in the catalog folder must stay, even though the
            // folder exists locally.
            Assert.Equal("true", Launch("users_allow_login", "db_catalog={dir}/base|is_server=true"));
            Assert.True(File.Exists(lockFile));

            Assert.Equal("true", Launch("users_allow_login", FileBase));
            Assert.False(File.Exists(lockFile));
            // Only the lock file is removed; other files in the script folder remain.
            Assert.True(File.Exists(Path.Combine(Dir, "in.cf")));
        }

        [Fact]
        public void LaunchActivity_RunsThroughWorkflowInvoker()
        {
            // Plain values are assigned through InArgument's implicit conversion, and
            // IsServer=false selects the /F form in the log.
            var activity = new DumpConfig { PathToPlatform = Stub, DbCatalog = Dir + "/base", UserName = "admin", Password = "secret", ConfigPath = Dir + "/out.cf", IsServer = false };

            Assert.True(WorkflowInvoker.Invoke(activity));
            Assert.Equal($"[DESIGNER][/F][{Dir}/base][/N][admin][/P][secret][/DumpCfg][{Dir}/out.cf][/Visible]", WaitForLog());
        }

        [Fact]
        public void ComJobs_GiveEmptyResultWhenNoConnectorCanBeCreated()
        {
            // The temp folder holds no COM connector for V83 or x64, so both jobs are expected to
            // return an empty string rather than fail.
            Assert.Equal("", Run("get_catalogs_names", "connection_string=File=\"{dir}/base\"", "platform_type=V83", "path_to_platform={dir}"));
            Assert.Equal("", Run("get_document_by_name", "connection_string=File=\"{dir}/base\"", "platform_type=x64", "path_to_platform={dir}", "doc_name=Sale"));
        }
    }
}
