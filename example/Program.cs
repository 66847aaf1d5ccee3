/*
 * Writes three sample entries through the host sink, the last with an exception.
 */
using System;
using Plugin.Extension;
using Serilog;

using var logger = new LoggerConfiguration().MinimumLevel.Debug().WriteTo.IikoSink().CreateLogger();
// The :l format renders the string values without quotes.
logger.Information("{Plugin:l} {Version:l} started", Consts.PluginName, Consts.ReleaseVersion);
logger.Debug("Looking up order {Id}", 7);
logger.Error(new InvalidOperationException("Order 7 not found"), "Could not close order {Id}", 7);
