/*
 * Immutable value holding an event's type and an optional payload, null by default.
 */
namespace Chaos.CloudClient.Adapter.Dto;

public readonly record struct EventResponse(EventType Type, object? Payload = null);
