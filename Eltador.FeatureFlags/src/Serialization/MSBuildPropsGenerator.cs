using System.Linq;
using System.Xml.Linq;

namespace Eltador.FeatureFlags.Serialization
{
    /// <summary>
    /// Turns the user settings into an MSBuild props file that adds each enabled compile-time flag
    /// to DefineConstants.
    /// </summary>
    public static class MSBuildPropsGenerator
    {
        public static string Generate(UserConfiguration userConfiguration)
        {
            var flags = userConfiguration.FeatureFlags
                .Select(ff => ff.CompileTimeFlag)
                .Where(flag => !string.IsNullOrEmpty(flag))
                .Prepend("$(DefineConstants)");

            var project = new XElement("Project",
                new XElement("PropertyGroup",
                    new XElement("DefineConstants", string.Join(";", flags))));
            return project.ToString();
        }
    }
}
