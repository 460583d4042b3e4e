/*
 * Runs the built calculator as a child process under dotnet, types scripted answers into its
 * standard input and checks the text it prints. Each test passes Run a menu choice, operands and a
 * yes/no reply. It then checks results, the order of messages by their IndexOf positions, and how
 * often the goodbye appears by counting Split parts.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class CalculatorTests
{
    private const string Goodbye = "You have chosen to abort the program. Have a nice day!";

    /// <summary>Starts the built calculator, types the lines into it and returns all it printed.</summary>
    private static string Run(params string[] lines)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Calculator.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using var process = Process.Start(start);
        process.StandardInput.Write(string.Join("\n", lines) + "\n");
        process.StandardInput.Close();
        // Reading all output before WaitForExit keeps the child from blocking on a full output
        // pipe.
        string output = process.StandardOutput.ReadToEnd();
        Assert.True(process.WaitForExit(30000), "the program did not end");
        return output;
    }

    [Fact]
    public void AdditionShowsExactSumThenSaysGoodbye()
    {
        string output = Run("1", "0.1", "0.2", "n");
        Assert.Contains("Your new number is 0.3.", output);
        Assert.Contains(Goodbye, output);
    }

    [Fact]
    public void Subtraction()
    {
        Assert.Contains("Your new number is 6.", Run("2", "10", "4", "n"));
    }

    [Fact]
    public void Multiplication()
    {
        Assert.Contains("Your new number is 42.", Run("3", "6", "7", "n"));
    }

    [Fact]
    public void DivisionRefusesZeroDivisorThenDivides()
    {
        // Expects the 0 divisor to be refused and the next line, 2, to be used, so 7 / 2 prints
        // 3.5 after the error.
        string output = Run("4", "7", "0", "2", "n");
        int error = output.IndexOf("Error: You cannot attempt to divide by 0. Please wait to try again.");
        Assert.True(error >= 0, output);
        Assert.True(output.IndexOf("Your new number is 3.5.") > error, output);
    }

    [Fact]
    public void MenuNumberOutsideOneToFourEndsTheProgram()
    {
        Assert.DoesNotContain("You have chosen", Run("7"));
    }

    [Fact]
    public void AnswerOtherThanYOrNEndsWithoutGoodbye()
    {
        string output = Run("3", "2", "2", "maybe");
        Assert.Contains("Your new number is 4.", output);
        Assert.DoesNotContain(Goodbye, output);
    }

    [Fact]
    public void StartingOverThenNoSaysGoodbyeOnceAndEnds()
    {
        // The first round adds 2 + 3 = 5, "y" starts a division round giving 9 / 3 = 3, and "n"
        // ends.
        string output = Run("1", "2", "3", "y", "4", "9", "3", "n");
        int sum = output.IndexOf("Your new number is 5.");
        Assert.True(sum >= 0, output);
        Assert.True(output.IndexOf("Your new number is 3.") > sum, output);
        // Split gives one part more than there are occurrences.
        Assert.Equal(2, output.Split(Goodbye).Length);
        Assert.Equal(2, output.Split("You have chosen division.").Length);
        // A division round resumed after the nested one must not say goodbye again either.
        Assert.Equal(2, Run("4", "9", "3", "y", "1", "2", "3", "n").Split(Goodbye).Length);
    }
}
