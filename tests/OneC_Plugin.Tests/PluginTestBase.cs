using System;
using System.Collections.Specialized;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Threading;
using XHE.Plugin;
using Xunit;

// The host's connector is static, so tests that read its debug pane run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OneC_Plugin.Tests
{
    /// <summary>
    /// Joins the plugin as the host does (MEF, a connector whose script folder is a fresh temp
    /// folder) and holds a copy of the platform stand-in there, so its log lands in that folder.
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
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "1cv8"), Stub);
        }

        protected string Stub => Path.Combine(Dir, "1cv8");

        protected string Log => Path.Combine(Dir, "1cv8.log");

        /// <summary>Runs a command with "name=value" pairs; {dir} and {stub} stand for the temp folder and the stand-in.</summary>
        protected string Run(string command, params string[] pairs)
        {
            var args = new NameValueCollection();
            foreach (var pair in pairs)
            {
                var nameValue = pair.Split(new[] { '=' }, 2);
                args[nameValue[0]] = nameValue[1].Replace("{dir}", Dir).Replace("{stub}", Stub);
            }
            return Plugin.RunCommand(command, args).Result;
        }

        /// <summary>The stand-in is started, not awaited, so its one line is waited for.</summary>
        protected string WaitForLog()
        {
            for (var i = 0; i < 100 && !(File.Exists(Log) && File.ReadAllText(Log).EndsWith("\n")); i++)
                Thread.Sleep(100);
            return File.ReadAllText(Log).TrimEnd('\n');
        }

        public void Dispose() => Directory.Delete(Dir, true);
    }
}
