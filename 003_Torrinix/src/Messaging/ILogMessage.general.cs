/*
 * Serializable log entry with a LogLevel, the message text and an Int64 timestamp.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Microsoft.Extensions.Logging;
using System;
using System.Text.Json.Serialization;

namespace Torrinix.Messaging;

public interface ILogMessage : IGraphSerializable
{
    LogLevel Level { get; }

    String Message { get; }

    Int64 Timestamp { get; }
}
