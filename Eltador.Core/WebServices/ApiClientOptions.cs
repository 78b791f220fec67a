using Eltador.WebServices.Conventions;
using Newtonsoft.Json;

namespace Eltador.WebServices;

/// <summary>
/// How the web-service clients write and read JSON: camelCase names unless a member names its own.
/// </summary>
public class ApiClientOptions
{
    public JsonSerializerSettings SerializerSettings { get; } = new()
    {
        ContractResolver = new GenericContractResolver(NamingStrategies.CamelCase)
    };
}
