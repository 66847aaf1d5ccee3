/*
 * Checks what the sink passes to the host log by capturing standard output, where the host log
 * writes, and comparing the exact text, including the level prefix and line breaks.
 */
using System;
using System.Globalization;
using System.IO;
using Plugin.Extension;
using Serilog;
using Serilog.Events;
using Xunit;

public class IikoSinkTests
{
    static readonly string NewLine = Environment.NewLine;

    /// <summary>
    /// The Verbose minimum level lets every entry reach the sink, and the output is read only after
    /// the logger is disposed.
    /// </summary>
    static string Log(Action<ILogger> write, IFormatProvider formatProvider = null)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        using (var logger = new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.IikoSink(formatProvider).CreateLogger())
            write(logger);
        return output.ToString();
    }

    /// <summary>
    /// Verbose, Debug and Fatal all come out as WARN, and the int property renders unquoted, giving
    /// "Order 7".
    /// </summary>
    [Theory]
    [InlineData(LogEventLevel.Verbose, "WARN")]
    [InlineData(LogEventLevel.Debug, "WARN")]
    [InlineData(LogEventLevel.Information, "INFO")]
    [InlineData(LogEventLevel.Warning, "WARN")]
    [InlineData(LogEventLevel.Error, "ERROR")]
    [InlineData(LogEventLevel.Fatal, "WARN")]
    public void EachLevelReachesTheHostLog(LogEventLevel level, string hostLevel) =>
        Assert.Equal($"{hostLevel} Order 7{NewLine}", Log(logger => logger.Write(level, "Order {Id}", 7)));

    [Fact]
    public void ErrorWithAnExceptionWritesItAfterTheMessage() =>
        Assert.Equal($"ERROR Failed{NewLine}System.InvalidOperationException: boom{NewLine}",
            Log(logger => logger.Error(new InvalidOperationException("boom"), "Failed")));

    /// <summary>
    /// Under de-DE, 1.5 is written with a decimal comma, giving 1,5.
    /// </summary>
    [Fact]
    public void TheGivenFormatProviderRendersTheValues() =>
        Assert.Equal($"INFO Total 1,5{NewLine}", Log(logger => logger.Information("Total {Total}", 1.5), new CultureInfo("de-DE")));
}
