/*
 * Holds one shared Newtonsoft naming strategy each for camelCase and snake_case JSON names.
 */
using Newtonsoft.Json.Serialization;

namespace Eltador.WebServices.Conventions;

public static class NamingStrategies
{
    public static NamingStrategy CamelCase { get; } = new CamelCaseNamingStrategy();

    public static NamingStrategy SnakeCase { get; } = new SnakeCaseNamingStrategy();
}
