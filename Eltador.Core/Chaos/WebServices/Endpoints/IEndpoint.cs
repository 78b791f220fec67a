namespace Chaos.WebServices.Endpoints;

/// <summary>
/// The base address of a web service.
/// </summary>
public interface IEndpoint
{
    Uri Uri { get; }
}

public interface IWebServiceEndpoint
{
    Uri Uri { get; }
}
