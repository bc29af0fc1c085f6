// Stand-in for the host program's plugin SDK (namespace XHE.Plugin): the plugin's base class and
// the host's connector, with only the members this plugin calls. The real SDK ships with the host.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;
using XHEPluginsCommon.ForTests;

namespace XHE.Plugin
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PluginAttribute : Attribute { }

    public sealed class PluginCommandInfo
    {
        public PluginCommandInfo(string name) { Name = name; }

        public string Name { get; }
    }

    /// <summary>The host's side of the plugin: the running script's folder and its debug pane.</summary>
    public class PluginConnector
    {
        public PluginConnector(string scriptFolder) { ScriptFolder = scriptFolder; }

        public string ScriptFolder { get; }

        public List<string> DebugPane { get; } = new List<string>();

        public void AddErrorToDebugPane(string message)
        {
            DebugPane.Add(message);
            Console.Error.WriteLine(message);
        }
    }

    public abstract class PluginBase
    {
        /// <summary>Set by the host before it calls the plugin.</summary>
        public static PluginConnector _Connector;

        protected PluginBase(ResourceManager resourceManager) { ResourceManager = resourceManager; }

        public ResourceManager ResourceManager { get; }

        public abstract ICollection<PluginCommandInfo> Commands { get; }

        public abstract string GetFullName(string language);

        public abstract int PluginContentFlags { get; }

        /// <summary>The test content the plugin declares.</summary>
        protected virtual IEnumerable<TestContentItem> TestContentItems => Enumerable.Empty<TestContentItem>();

        public abstract Task<string> RunCommand(string command, NameValueCollection args);

        /// <summary>Reports each manual test file, relative to the plugin's folder, that the tester has not placed.</summary>
        public Task InitTest()
        {
            var folder = Path.GetDirectoryName(GetType().Assembly.Location);
            foreach (var path in TestContentItems.Select(i => Path.Combine(folder, i.Path)).Where(p => !File.Exists(p)))
                _Connector?.AddErrorToDebugPane($"Test file is missing: {path}");
            return Task.CompletedTask;
        }
    }
}
