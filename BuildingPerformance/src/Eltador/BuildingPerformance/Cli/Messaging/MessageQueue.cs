/*
 * Defines the IPC message records; the derived-type attributes add a type discriminator so a
 * Message serializes and reads back as its concrete record.
 */
using System.Text.Json.Serialization;

namespace Eltador.BuildingPerformance.Cli.Messaging;

[JsonDerivedType(typeof(LogMessage), "LogMessage")]
[JsonDerivedType(typeof(ProgressMessage), "ProgressMessage")]
[JsonDerivedType(typeof(ResultMessage), "ResultMessage")]
internal abstract record Message;
internal record LogMessage(LogLevel LogLevel, string Message) : Message;
internal record ProgressMessage(double Progress) : Message;
internal record ResultMessage(MteCliResult Result) : Message;
