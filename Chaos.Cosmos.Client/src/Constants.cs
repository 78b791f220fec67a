/*
 * Holds shared default retry settings: an attempt count and a delay in milliseconds.
 */
namespace Chaos.Cosmos.Client;

public class Constants
{
    public const int DefaultRetryCount = 100;
    public const int DefaultRetryDelayMilliSeconds = 2000;
}
