/*
 * Runs the built converter as a separate dotnet process with scripted standard input, then checks
 * its captured standard output and exit code. Every test goes through Run, which writes the whole
 * input at once and then closes the stream. A prompt left unanswered therefore meets end of input,
 * and TextWindow.Read ends the process with exit code 0.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class ConverterTests
{
    private const string TypePrompt = "The following entry is case sensitive.\nEnter the first letter of temperature type to be converted, then press enter. \n(Celsius = C, Fahrenheit = F, and Kelvin = K): ";

    private static (string Output, int ExitCode) Run(string input)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "TemperatureConverter.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using var process = Process.Start(start);
        process.StandardInput.Write(input);
        // Closing input gives the child end of input; without it a read would block and ReadToEnd
        // would never return.
        process.StandardInput.Close();
        // Output is drained before WaitForExit so the child cannot stall on a full output pipe.
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return (output, process.ExitCode);
    }

    [Fact]
    public void StartPrintsBannerThenTypePromptAndEndsWithInput()
    {
        var (output, exitCode) = Run("");
        Assert.StartsWith("You are now using Jane's Temperature Converter 1.1.0\nMade by Jane Doe on 9/9/2013\n", output);
        Assert.EndsWith("by-sa/3.0/\n" + TypePrompt, output);
        Assert.Equal(0, exitCode);
    }

    [Theory]
    [InlineData("F\n212\n", "Celsius is 100\nTemperature in Kelvin is 373.15\n")]
    [InlineData("C\n-40\n", "Fahrenheit is -40\nTemperature in Kelvin is 233.15\n")]
    [InlineData("K\n300\n", "Celsius is 26.85\nTemperature in Fahrenheit is 80.33\n")]
    public void ConvertsToTheOtherTwoScales(string input, string expected)
    {
        Assert.Contains(" then press enter: Temperature in " + expected + "Thank you", Run(input).Output);
    }

    [Fact]
    public void InvalidEntryAsksForTheTypeAgain()
    {
        string output = Run("X\nf\n\n").Output;
        // X, lowercase f and the empty line are each rejected, so the prompt is printed four times
        // before input runs out.
        Assert.EndsWith(string.Concat(TypePrompt, "Invalid Entry. Please Try Again.\n", TypePrompt, "Invalid Entry. Please Try Again.\n", TypePrompt, "Invalid Entry. Please Try Again.\n", TypePrompt), output);
    }

    [Fact]
    public void OtherEntryGoesOnAndCClosesAfterAKey()
    {
        var (output, exitCode) = Run("C\n100\nc\nK\n0\nC\nx");
        Assert.Contains("Fahrenheit is -459.67\n", output);
        Assert.EndsWith("To continue, press any other key. Press any key to continue...\n", output);
        Assert.Equal(0, exitCode);
    }
}
