/*
 * Starts the calculation service as a separate dotnet process on a fixed local address and runs
 * the program's entry point in-process against it. It then checks the four lines the program
 * prints, and kills the service whatever the outcome.
 */
using System.Diagnostics;
using Xunit;

public class JobTest
{
    [Fact]
    public void PerformCalculationsPrintsTheFourResultsFromTheService()
    {
        const string address = "http://127.0.0.1:8391";
        ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "CalcService.dll"));
        start.ArgumentList.Add(address);
        using Process service = Process.Start(start)!;
        try
        {
            // Blocks until the service reports its listener started, so the program's call cannot
            // arrive first.
            Assert.StartsWith("Listening", service.StandardOutput.ReadLine());
            StringWriter output = new StringWriter();
            // Console output must be captured before the entry point runs, or its lines go
            // uncompared.
            Console.SetOut(output);
            typeof(ConsoleApplication6.Result).Assembly.EntryPoint!.Invoke(null, new object[] { new[] { address } });

            Assert.Equal(new[] { "Addition: 6", "Substraction: 2", "Multiplication: 8", "Division: 2" },
                output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        }
        finally
        {
            service.Kill();
        }
    }
}
