// Stand-in for the host program's plugin SDK attributes (XHEPluginsCommon.Attributes): the marks the
// plugin's code generator reads, and the localized names, resolved from the resources of the
// assembly that holds localizerType.
using System;
using System.ComponentModel;
using System.Linq;
using System.Resources;

namespace XHEPluginsCommon.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WorkClassAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CodeGenerationAttribute : Attribute
    {
        public CodeGenerationAttribute(string module) { Module = module; }

        public string Module { get; }
    }

    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class FilePathAttribute : Attribute { }

    internal static class Localizer
    {
        /// <summary>The string that name keys in any resource set of localizerType's assembly, or null.</summary>
        public static string Get(string name, Type localizerType)
        {
            var assembly = localizerType.Assembly;
            return assembly.GetManifestResourceNames()
                .Where(r => r.EndsWith(".resources"))
                .Select(r => new ResourceManager(r.Substring(0, r.Length - ".resources".Length), assembly).GetString(name))
                .FirstOrDefault(s => s != null);
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    public sealed class LocalizedPluginDisplayNameAttribute : Attribute
    {
        public LocalizedPluginDisplayNameAttribute(string name, Type localizerType) { PluginDisplayName = Localizer.Get(name, localizerType); }

        public string PluginDisplayName { get; }
    }

    public sealed class LocalizedCategoryAttribute : CategoryAttribute
    {
        private readonly Type _localizerType;

        public LocalizedCategoryAttribute(string name, Type localizerType) : base(name) { _localizerType = localizerType; }

        protected override string GetLocalizedString(string value) => Localizer.Get(value, _localizerType);
    }

    public sealed class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        public LocalizedDisplayNameAttribute(string name, Type localizerType) : base(Localizer.Get(name, localizerType)) { }
    }

    public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        public LocalizedDescriptionAttribute(string name, Type localizerType) : base(Localizer.Get(name, localizerType)) { }
    }
}
