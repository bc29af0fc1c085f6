using System;
using System.Collections.Specialized;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using XHE.Plugin;
using Xunit;

// The host's connector is static, so tests that read its debug pane run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OneC_Plugin.Tests
{
    /// <summary>
    /// Joins the plugin as the host does (MEF, a connector whose script folder is a fresh temp
    /// folder).
    /// </summary>
    public abstract class PluginTestBase : IDisposable
    {
        protected readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "onec-" + Guid.NewGuid().ToString("N"))).FullName;
        protected readonly PluginConnector Connector;
        protected readonly PluginBase Plugin;

        protected PluginTestBase()
        {
            Connector = PluginBase._Connector = new PluginConnector(Dir);
            Plugin = new CompositionContainer(new AssemblyCatalog(typeof(Plgn1СPlugin).Assembly)).GetExportedValue<PluginBase>();
        }

        /// <summary>Runs a command with "name=value" pairs; {dir} stands for the temp folder.</summary>
        protected string Run(string command, params string[] pairs)
        {
            var args = new NameValueCollection();
            foreach (var pair in pairs)
            {
                var nameValue = pair.Split(new[] { '=' }, 2);
                args[nameValue[0]] = nameValue[1].Replace("{dir}", Dir);
            }
            return Plugin.RunCommand(command, args).Result;
        }

        public void Dispose() => Directory.Delete(Dir, true);
    }
}
