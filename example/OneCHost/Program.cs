// The host's part, and no more: composes OneC_Plugin.dll from this folder with MEF, hands the
// plugin a connector, and either runs one script command or one workflow activity.
using System;
using System.Activities;
using System.Collections.Specialized;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using XHE.Plugin;

namespace OneCHost
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Without a command, or with "activity" but no class name, the host prints usage and
            // exits with 2 before loading anything.
            if (args.Length == 0 || (args[0] == "activity" && args.Length < 2))
            {
                Console.Error.WriteLine("usage: OneCHost.exe <command> [name=value ...]\n       OneCHost.exe activity <ActivityClassName> [Argument=value ...]");
                return 2;
            }

            var folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            // Only OneC_Plugin.dll is read, and from the host executable's folder rather than the
            // current directory.
            var container = new CompositionContainer(new DirectoryCatalog(folder, "OneC_Plugin.dll"));
            // The static connector is set before any export is created; its script folder is the
            // directory the host was started from.
            PluginBase._Connector = new PluginConnector(Environment.CurrentDirectory);

            var activity = args[0] == "activity";
            // Each argument splits at its first '=' only, so "connection_string=File=x" keeps
            // "File=x" as its value; an argument with no '=' gets an empty value.
            var pairs = args.Skip(activity ? 2 : 1).Select(a => a.Split(new[] { '=' }, 2)).ToList();
            if (!activity)
            {
                var parameters = new NameValueCollection();
                pairs.ForEach(p => parameters[p[0]] = p.Length > 1 ? p[1] : "");
                Console.WriteLine(container.GetExportedValue<PluginBase>().RunCommand(args[0], parameters).Result);
                return 0;
            }

            var step = container.GetExportedValues<Activity>().FirstOrDefault(a => a.GetType().Name == args[1]);
            if (step == null)
            {
                Console.Error.WriteLine($"no activity named {args[1]}");
                return 2;
            }
            foreach (var p in pairs)
            {
                var property = step.GetType().GetProperty(p[0]);
                var type = property.PropertyType.GetGenericArguments()[0];
                // Each property is taken as a one-type-argument wrapper such as InArgument<T>: the
                // text is converted to T and passed to the wrapper's constructor, so
                // IsServer=false becomes an InArgument<bool> holding false.
                property.SetValue(step, Activator.CreateInstance(property.PropertyType, Convert.ChangeType(p.Length > 1 ? p[1] : "", type)));
            }
            Console.WriteLine(step.DisplayName);
            // The cast to dynamic lets the runtime bind Invoke's TResult to the activity's real
            // type, since step is typed only as Activity.
            Console.WriteLine(WorkflowInvoker.Invoke((dynamic)step));
            return 0;
        }
    }
}
