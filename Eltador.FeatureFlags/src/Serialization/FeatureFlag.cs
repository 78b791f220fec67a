using System;

namespace Eltador.FeatureFlags.Serialization
{
    /// <summary>
    /// One enabled feature as stored in the user settings file.
    /// </summary>
    public class FeatureFlag
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string? CompileTimeFlag { get; set; }
        public string? RendererConfigurationVariable { get; set; }
    }
}
