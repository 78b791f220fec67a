using Newtonsoft.Json.Serialization;

namespace Eltador.WebServices;

/// <summary>
/// Names the JSON members by the given strategy.
/// </summary>
public class GenericContractResolver : DefaultContractResolver
{
    public GenericContractResolver(NamingStrategy namingStrategy)
    {
        NamingStrategy = namingStrategy;
    }
}
