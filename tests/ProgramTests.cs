/*
 * Runs each built program in a fresh folder holding a copied sample, then checks the drawing
 * script it wrote; the last test uses the vector type of the third program directly through the
 * part3 alias. Run starts the process, drains both output streams, waits, reads the script if one
 * exists and deletes the folder. AssertDrawing then checks the exit code, the finishing message,
 * the header, the closing "_qsave" line, the exact count of "_pline" lines and a few expected
 * lines.
 */
extern alias part3;

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

public class ProgramTests
{
    /// <summary>
    /// Starts a built program as a user does, in a new folder that holds the sample (when one is
    /// given) under the literal name that the program reads. Gives the exit code, the console
    /// output and the script's lines, or null where no script was written.
    /// </summary>
    private static (int ExitCode, string Output, string[] Script) Run(string part, string sample, string input, string script)
    {
        // Each run gets its own folder, so scripts from different tests cannot mix.
        var folder = Directory.CreateTempSubdirectory().FullName;
        try
        {
            if (sample != null)
                File.Copy(Path.Combine(AppContext.BaseDirectory, sample), Path.Combine(folder, input));
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, part + ".dll"))
            {
                WorkingDirectory = folder,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using var process = Process.Start(start);
            var output = process.StandardOutput.ReadToEnd();
            // Standard error is read to its end too, so neither pipe can fill and stall the child
            // before WaitForExit returns.
            process.StandardError.ReadToEnd();
            process.WaitForExit();
            var path = Path.Combine(folder, script);
            return (process.ExitCode, output, File.Exists(path) ? File.ReadAllLines(path) : null);
        }
        finally
        {
            // Deleting in the finally block removes the folder even when the run or the script
            // read throws.
            Directory.Delete(folder, true);
        }
    }

    private static void AssertDrawing((int ExitCode, string Output, string[] Script) run, string header, int plines, params string[] lines)
    {
        Assert.Equal(0, run.ExitCode);
        Assert.Contains("   The program has finished working", run.Output);
        Assert.Equal(header, run.Script.First());
        Assert.Equal("_qsave", run.Script.Last());
        Assert.Equal(plines, run.Script.Count(line => line.StartsWith("_pline ")));
        foreach (var line in lines)
            Assert.Contains(line, run.Script);
    }

    // Plines: the fixed core and winding lines, then one mesh line a column, one a row and one
    // diagonal a cell.
    [Fact]
    public void FrequencyTripler()
    {
        var run = Run("001_d", "data2.txt", @"C:\program2\P2-2\data2.txt", @"C:\program2\P2-2\3f-P.scr");
        // For this sample the count is 17 + 41 + 4 + 40 * 3 = 182.
        AssertDrawing(run, ";Three-phase frequency tripler.", 17 + 41 + 4 + 40 * 3,
            "_pline 281.25,-97.5 281.25,-32.5 ",
            "_pline 150,-97.5 157.5,-65 ",
            "_pline 165,-97.5 157.5,-65 ");
    }

    [Fact]
    public void SaturableReactor()
    {
        var run = Run("002_d", "data4.txt", @"C:\program2\P2-4\data4.txt", @"C:\program2\P2-4\NR.scr");
        AssertDrawing(run, ";Three-phase saturable reactor.", 20 + 117 + 31 + 116 * 30,
            "_pline 784,-450 784,-225 ",
            "_pline 888,-67.5 40,-67.5 ",
            "_pline 456,-450 464,-435 ",
            "_pline 472,-450 464,-435 ");
    }

    [Fact]
    public void ControlledReactor()
    {
        var run = Run("003_d", "data6.txt", @"C:\program2\P2-6\data6.txt", @"C:\program2\P2-6\UR_P.scr");
        AssertDrawing(run, ";Three-phase controlled reactor", 31 + 117 + 24 + 116 * 23,
            "_pline 840,-368 840,-240 ",
            "_pline 456,-368 464,-352 ",
            "_pline 472,-368 464,-352 ");
    }

    [Fact]
    public void MissingInputEndsWithAnErrorAndNoScript()
    {
        // No sample is copied, so the input file is missing; the test expects the run to fail and
        // leave no script behind.
        var run = Run("003_d", null, null, @"C:\program2\P2-6\UR_P.scr");
        Assert.NotEqual(0, run.ExitCode);
        Assert.Null(run.Script);
    }

    [Fact]
    public void VectorCloneIsAnEqualIndependentCopyOverTheWholeLength()
    {
        var source = new part3::d.vector();
        source.NullBasedArray[0] = 1.5;
        var copy = source.Clone();
        Assert.True(copy == source);
        Assert.False(copy != source);
        // Only the copy's last element changes, so the source still holding 0 there shows the two
        // do not share storage up to UpperIndex - 1.
        copy.NullBasedArray[part3::d.vector.UpperIndex - 1] = 2;
        Assert.True(copy != source);
        Assert.Equal(0, source.NullBasedArray[part3::d.vector.UpperIndex - 1]);
        Assert.Equal(part3::d.vector.UpperIndex, copy.Count());
    }
}
