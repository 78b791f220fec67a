using System.Collections.Generic;

namespace Eltador.FeatureFlags.Serialization
{
    /// <summary>
    /// The contents of featureFlags.json: the features the user has enabled.
    /// </summary>
    public class UserConfiguration
    {
        public List<FeatureFlag> FeatureFlags { get; set; } = new List<FeatureFlag>();
    }
}
