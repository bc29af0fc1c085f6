/*
 * Tests the commands that do not launch anything, using the same MEF-composed plugin and temp
 * script folder as the launch tests. It covers connection strings built from plain arguments or
 * from JSON, the empty result plus debug-pane reason that a bad field gives, the files InitTest
 * reports, the reply to an unknown command, an activity run through WorkflowInvoker, and a check
 * that every localization key used by the activities has text. A field that was not supplied is
 * expected to be left out of the string: no Pwd in the JSON cases.
 */
using System.Activities;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using XHEActivity.Plgn.OneCPlugin.ConfigCategory;
using Xunit;

namespace OneC_Plugin.Tests
{
    public class PluginTests : PluginTestBase
    {
        [Fact]
        public void FileConnection_PlainResolvesAgainstScriptFolder_AndJson()
        {
            // A relative db_file_location resolves against the script folder, and a folder that
            // does not exist is rejected, so "base" must exist to give File="{Dir}/base".
            Directory.CreateDirectory(Path.Combine(Dir, "base"));

            Assert.Equal($"File=\"{Dir}/base\";Usr=\"admin\";Pwd=\"pw\"", Run("get_db_file_connection", "db_file_location=base", "user_name=admin", "password=pw"));
            // The JSON keys DbFileLocation, DbFormat, PageSize and Login become File, DBFormat,
            // DBPageSize and Usr, each written as key="value" and joined by ';'.
            Assert.Equal($"File=\"{Dir}\";DBFormat=\"8.3.8\";DBPageSize=\"4k\";Usr=\"admin\"",
                Run("get_db_file_connection_custom", "json_db_file_settings={\"DbFileLocation\":\"{dir}\",\"DbFormat\":\"8.3.8\",\"PageSize\":\"4k\",\"Login\":\"admin\"}"));
        }

        [Fact]
        public void ServerConnection_PlainAndJson()
        {
            Assert.Equal("Srvr=\"srv1\";Ref=\"trade\";Usr=\"admin\";Pwd=\"123\"", Run("get_db_server_connection", "server_name=srv1", "db_name=trade", "user_name=admin", "password=123"));
            Assert.Equal("Srvr=\"srv1\";Ref=\"trade\"", Run("get_db_server_connection_custom", "json_db_server_settings={\"ServerName\":\"srv1\",\"DbName\":\"trade\"}"));
        }

        [Fact]
        public void ConnectionErrors_GiveEmptyResultAndReason()
        {
            // "8.3" is rejected while "8.3.8" is accepted, and "4K" is rejected while "4k" is
            // accepted, so case matters for the page size.
            Assert.Equal("", Run("get_db_file_connection_custom", "json_db_file_settings={\"DbFileLocation\":\"{dir}\",\"DbFormat\":\"8.3\"}"));
            Assert.Contains("DbFormat", Connector.DebugPane.Last());
            Assert.Equal("", Run("get_db_file_connection_custom", "json_db_file_settings={\"DbFileLocation\":\"{dir}\",\"PageSize\":\"4K\"}"));
            Assert.Contains("PageSize", Connector.DebugPane.Last());
            Assert.Equal("", Run("get_db_file_connection", "db_file_location={dir}/missing"));
            Assert.Contains("missing", Connector.DebugPane.Last());
            // A server connection needs both parts; either one alone gives "" and a message naming
            // the one that is missing.
            Assert.Equal("", Run("get_db_server_connection", "db_name=trade"));
            Assert.Contains("ServerName", Connector.DebugPane.Last());
            Assert.Equal("", Run("get_db_server_connection", "server_name=srv1"));
            Assert.Contains("DbName", Connector.DebugPane.Last());
        }

        [Fact]
        public void InitTest_ReportsMissingManualFiles()
        {
            // No manual test file sits beside the plugin, so InitTest returns "" and reports both
            // files, in the order the plugin declares them.
            Assert.Equal("", Run("InitTest"));
            Assert.Equal(2, Connector.DebugPane.Count);
            Assert.EndsWith(Path.Combine("Resources", "Бром.cfe"), Connector.DebugPane[0]);
            Assert.EndsWith(Path.Combine("Resources", "brom_УстановкаРолейПользователейс.epf"), Connector.DebugPane[1]);
        }

        [Fact]
        public void UnknownCommand_IsNotFound()
        {
            Assert.Equal("command not found", Run("get_everything"));
        }

        [Fact]
        public void Activity_RunsThroughWorkflowInvoker()
        {
            var activity = new GetDbServerConnection { ServerName = "srv1", DbName = "trade", UserName = "admin", Password = "1" };

            // The localized display name is already set on construction, before the activity runs.
            Assert.StartsWith("1С Объекты:", activity.DisplayName);
            Assert.Equal("Srvr=\"srv1\";Ref=\"trade\";Usr=\"admin\";Pwd=\"1\"", WorkflowInvoker.Invoke(activity));
        }

        [Fact]
        public void EveryLocalizedKeyOfTheActivities_HasAText()
        {
            var assembly = typeof(Plgn1СPlugin).Assembly;
            var resources = new ResourceManager("OneC_Plugin.Properties.Resources", assembly);
            // Both the activity classes and their properties are scanned; from each attribute
            // whose type name starts with "Localized", the first constructor argument is taken as
            // the resource key.
            var activities = assembly.GetTypes().Where(t => typeof(Activity).IsAssignableFrom(t)).ToList();
            var keys = activities
                .SelectMany(t => new MemberInfo[] { t }.Concat(t.GetProperties()))
                .SelectMany(m => m.CustomAttributes)
                .Where(a => a.AttributeType.Name.StartsWith("Localized"))
                .Select(a => (string)a.ConstructorArguments[0].Value)
                .Distinct();

            // The count is fixed at 23 activity types, so adding or removing an activity means
            // changing it. Passing key as the failure message names the key that has no text.
            Assert.Equal(23, activities.Count);
            Assert.All(keys, key => Assert.False(string.IsNullOrEmpty(resources.GetString(key)), key));
        }
    }
}
