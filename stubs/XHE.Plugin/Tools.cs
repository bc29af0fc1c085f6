// Stand-in for the host program's plugin SDK helpers (XHE.Plugin.Tools, XHEPluginsCommon,
// XHEPluginsCommon.Tools, XHEPluginsCommon.ForTests): only the members this plugin calls.
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using XHE.Plugin;
using XHEPluginsCommon.Attributes;

namespace XHE.Plugin.Tools
{
    public static class FileTools
    {
        /// <summary>Null stays null, a rooted path stays, a relative one is resolved against the script folder.</summary>
        public static Task<string> GetFullPathFromScriptFolder(string path, PluginConnector connector, FilePathAttribute attribute)
        {
            if (path == null || Path.IsPathRooted(path))
                return Task.FromResult(path);
            return Task.FromResult(Path.GetFullPath(Path.Combine(connector.ScriptFolder, path)));
        }
    }
}

namespace XHEPluginsCommon
{
    public static class StringObjectConverter
    {
        /// <summary>A missing value gives the type's default: null for a string, false for a bool.</summary>
        public static T convert_from_string<T>(string value)
        {
            return value == null ? default(T) : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        public static string convert_to_string(object value)
        {
            return value is bool b ? (b ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}

namespace XHEPluginsCommon.Tools
{
    public static class LoggerHelper
    {
        public static void LogError(string message, PluginBase plugin)
        {
            Console.Error.WriteLine($"[{plugin?.GetFullName("ru")}] {message}");
        }
    }
}

namespace XHEPluginsCommon.ForTests
{
    /// <summary>A file the plugin's tests need; its path is relative to the plugin's folder.</summary>
    public sealed class TestContentItem
    {
        public TestContentItem(string path) { Path = path; }

        public string Path { get; }
    }

    public static class TestContentItemFactory
    {
        /// <summary>An item the tester places by hand.</summary>
        public static TestContentItem CreateManualItem(string path) => new TestContentItem(path);
    }
}
