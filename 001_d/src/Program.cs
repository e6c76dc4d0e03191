/*
 * Reads two counts, then that many x and y grid coordinates, from a text file, multiplies every
 * coordinate by 1000, derives ten positions from selected x pairs, and writes a script of layer,
 * color, width and polyline commands to an output file. Main runs a fixed sequence:
 * InitializeModules, InitializeData, GenerateDrawing, then library finalization. GenerateDrawing
 * depends on the vectors and file variables that InitializeData sets up. All data moves through
 * static fields, so x, y, c, the two counts and the two file variables are state shared by every
 * method.
 */
namespace d
{

  [ModuleSettings(count = 3, @ns = "\u0010__RedirectIOMode\nPABCSystem\u000EPABCExtensions")]
  public partial class Program
  {
    public const System.Int32 MaxPoints = 500;
    /// <summary>
    /// Number of x values in the file and the upper bound of every x loop; above 500 the reads run
    /// past the vector and throw.
    /// </summary>
    public static System.Int32 CountX;
    public static System.Int32 CountY;
    /// <summary>
    /// Half the gap between two adjacent x values, overwritten by each of the five pairs in
    /// GenerateDrawing.
    /// </summary>
    public static System.Double Cmid;
    public static vector x;
    public static vector y;
    /// <summary>
    /// Entries 0 to 9 hold the derived x positions drawn as short vertical lines on the phase
    /// layers.
    /// </summary>
    public static vector c;
    public static PABCSystem.Text InputFile;
    public static PABCSystem.Text OutputFile;
    /// <summary>
    /// Makes InitializeModules configure and start the library modules once; later calls do
    /// nothing.
    /// </summary>
    public static System.Boolean IsInitialized;

    public static void Main()
    {
      // The modules start first, then the vectors and file variables, and only then the drawing,
      // which uses x, y, c and both files.
      InitializeModules();
      InitializeData();
      GenerateDrawing();
      PABCSystem.PABCSystem.__FinalizeModule__();
    } // Main

    public static void DoNothing()
    {
    } // DoNothing

    /// <summary>
    /// Needs CountX and CountY of at least 2, since indices such as CountX - 2 go negative
    /// otherwise. When the file holds fewer than 39 x values, fixed indices up to 38 read 0,
    /// because new vectors start zeroed.
    /// </summary>
    public static void GenerateDrawing()
    {
      PABCSystem.PABCSystem.Assign(InputFile, "C:\\program2\\P2-2\\data2.txt");
      PABCSystem.PABCSystem.Reset(InputFile);
      PABCSystem.PABCSystem.Assign(OutputFile, "C:\\program2\\P2-2\\3f-P.scr");
      PABCSystem.PABCSystem.Rewrite(OutputFile);
      // The file must hold CountX, then CountY, then CountX x values and CountY y values, consumed
      // in that order by the reads below.
      PABCSystem.PABCSystem.Read(InputFile, ref CountX);
      PABCSystem.PABCSystem.Read(InputFile, ref CountY);
      {
        // i runs from 1 to the bound inclusive, the loop is skipped when the bound is below 1, and
        // the break comes before the increment; i - 1 maps the one-based counter onto the
        // zero-based array.
        System.Int32 __base1 = 1;
        System.Int32 __upper1 = CountX;
        if (__base1 <= __upper1)
          for (System.Int32 i = __base1; ; ++ i)
          {
            PABCSystem.PABCSystem.Read(InputFile, ref x.NullBasedArray[i - 1]);
            if (i >= __upper1) break;
          }
      }
      {
        System.Int32 __base1 = 1;
        System.Int32 __upper1 = CountY;
        if (__base1 <= __upper1)
          for (System.Int32 i = __base1; ; ++ i)
          {
            PABCSystem.PABCSystem.Read(InputFile, ref y.NullBasedArray[i - 1]);
            if (i >= __upper1) break;
          }
      }
      {
        System.Int32 __base1 = 1;
        System.Int32 __upper1 = CountX;
        if (__base1 <= __upper1)
          for (System.Int32 i = __base1; ; ++ i)
          {
            // Every coordinate is scaled before anything is written, e.g. 0.25 becomes 250.
            x.NullBasedArray[i - 1] = x.NullBasedArray[i - 1] * 1000;
            if (i >= __upper1) break;
          }
      }
      {
        System.Int32 __base1 = 1;
        System.Int32 __upper1 = CountY;
        if (__base1 <= __upper1)
          for (System.Int32 i = __base1; ; ++ i)
          {
            y.NullBasedArray[i - 1] = y.NullBasedArray[i - 1] * 1000;
            if (i >= __upper1) break;
          }
      }
      // Each pair takes half the gap between two adjacent x values and adds it both to the left
      // value and to a second x value, e.g. x[37] = 100 and x[38] = 140 give Cmid = 20, c[0] = 120
      // and c[1] = x[28] + 20.
      Cmid = (x.NullBasedArray[38] - x.NullBasedArray[37]) / 2;
      c.NullBasedArray[0] = x.NullBasedArray[37] + Cmid;
      c.NullBasedArray[1] = x.NullBasedArray[28] + Cmid;
      Cmid = (x.NullBasedArray[36] - x.NullBasedArray[35]) / 2;
      c.NullBasedArray[2] = x.NullBasedArray[35] + Cmid;
      c.NullBasedArray[3] = x.NullBasedArray[30] + Cmid;
      Cmid = (x.NullBasedArray[24] - x.NullBasedArray[23]) / 2;
      c.NullBasedArray[4] = x.NullBasedArray[23] + Cmid;
      c.NullBasedArray[5] = x.NullBasedArray[18] + Cmid;
      Cmid = (x.NullBasedArray[12] - x.NullBasedArray[11]) / 2;
      c.NullBasedArray[6] = x.NullBasedArray[11] + Cmid;
      c.NullBasedArray[7] = x.NullBasedArray[6] + Cmid;
      Cmid = (x.NullBasedArray[14] - x.NullBasedArray[13]) / 2;
      c.NullBasedArray[8] = x.NullBasedArray[13] + Cmid;
      c.NullBasedArray[9] = x.NullBasedArray[4] + Cmid;
      // The header lines and the five layer definitions come first, and each geometry section
      // below starts by naming one of those layers again.
      PABCSystem.PABCSystem.Writeln(OutputFile, ";Three-phase frequency tripler.");
      PABCSystem.PABCSystem.Writeln(OutputFile, ";Displaying the calculation area");
      PABCSystem.PABCSystem.Writeln(OutputFile, ";alternating magnetic field.");
      PABCSystem.PABCSystem.Writeln(OutputFile, ";Displaying an ensemble of finite elements.");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_REGENAUTO _ON");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_LIMITS -20,-97.5 320,0");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_ZOOM _ALL");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_LAYER _MAKE Ens _Color 5 Ens ");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_LAYER _MAKE M_C _Color 9 M_C ");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_LAYER _MAKE C _Color 250 C ");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_LAYER _MAKE A _Color 1 A ");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_LAYER _MAKE B _Color 5 B ");
      PABCSystem.PABCSystem.Writeln(OutputFile, ";Magnetic circuit");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_LAYER _MAKE M_C ");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_Color 9");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_Plinewid 20.0");
      // CountX - 1 - 1 selects the second-to-last x value, and the line runs from the first y to
      // the last y at that x.
      PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", x.NullBasedArray[CountX - 1 - 1], ',', y.NullBasedArray[0], ' ', x.NullBasedArray[CountX - 1 - 1], ',', y.NullBasedArray[CountY - 1], ' ');
      PABCSystem.PABCSystem.Writeln(OutputFile, "_Plinewid 28.0");
      // Three lines of a greater width at fixed x entries 33, 21 and 9, each spanning the full y
      // range.
      PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", x.NullBasedArray[33], ',', y.NullBasedArray[0], ' ', x.NullBasedArray[33], ',', y.NullBasedArray[CountY - 1], ' ');
      PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", x.NullBasedArray[21], ',', y.NullBasedArray[0], ' ', x.NullBasedArray[21], ',', y.NullBasedArray[CountY - 1], ' ');
      PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", x.NullBasedArray[9], ',', y.NullBasedArray[0], ' ', x.NullBasedArray[9], ',', y.NullBasedArray[CountY - 1], ' ');
      PABCSystem.PABCSystem.Writeln(OutputFile, "_Plinewid 20.0");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", x.NullBasedArray[1], ',', y.NullBasedArray[0], ' ', x.NullBasedArray[1], ',', y.NullBasedArray[CountY - 1], ' ');
      PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", x.NullBasedArray[CountX - 1], ',', y.NullBasedArray[CountY - 1 - 1], ' ', x.NullBasedArray[2], ',', y.NullBasedArray[CountY - 1 - 1], ' ');
      PABCSystem.PABCSystem.Writeln(OutputFile, "_Color 5");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_Plinewid 0.0");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", x.NullBasedArray[0], ',', y.NullBasedArray[0], ' ', x.NullBasedArray[CountX - 1], ',', y.NullBasedArray[0], ' ');
      PABCSystem.PABCSystem.Writeln(OutputFile, ";Phase C");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_LAYER _MAKE C ");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_Color 250");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_Plinewid 1.71");
      // Each phase line is vertical at one c position and spans only y[0] to y[2], so it uses the
      // first three y values.
      PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", c.NullBasedArray[0], ',', y.NullBasedArray[0], ' ', c.NullBasedArray[0], ',', y.NullBasedArray[2], ' ');
      PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", c.NullBasedArray[1], ',', y.NullBasedArray[0], ' ', c.NullBasedArray[1], ',', y.NullBasedArray[2], ' ');
      PABCSystem.PABCSystem.Writeln(OutputFile, ";Phase A");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_LAYER _MAKE A ");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_Color 1");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_Plinewid 3.1");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", c.NullBasedArray[2], ',', y.NullBasedArray[0], ' ', c.NullBasedArray[2], ',', y.NullBasedArray[2], ' ');
      PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", c.NullBasedArray[3], ',', y.NullBasedArray[0], ' ', c.NullBasedArray[3], ',', y.NullBasedArray[2], ' ');
      PABCSystem.PABCSystem.Writeln(OutputFile, "_Plinewid 4.17");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", c.NullBasedArray[4], ',', y.NullBasedArray[0], ' ', c.NullBasedArray[4], ',', y.NullBasedArray[2], ' ');
      PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", c.NullBasedArray[5], ',', y.NullBasedArray[0], ' ', c.NullBasedArray[5], ',', y.NullBasedArray[2], ' ');
      PABCSystem.PABCSystem.Writeln(OutputFile, "_Plinewid 3.1");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", c.NullBasedArray[6], ',', y.NullBasedArray[0], ' ', c.NullBasedArray[6], ',', y.NullBasedArray[2], ' ');
      PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", c.NullBasedArray[7], ',', y.NullBasedArray[0], ' ', c.NullBasedArray[7], ',', y.NullBasedArray[2], ' ');
      PABCSystem.PABCSystem.Writeln(OutputFile, ";Phase B");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_LAYER _MAKE B ");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_Color 5");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_Plinewid 1.71");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", c.NullBasedArray[8], ',', y.NullBasedArray[0], ' ', c.NullBasedArray[8], ',', y.NullBasedArray[2], ' ');
      PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", c.NullBasedArray[9], ',', y.NullBasedArray[0], ' ', c.NullBasedArray[9], ',', y.NullBasedArray[2], ' ');
      PABCSystem.PABCSystem.Writeln(OutputFile, ";Finite element ensemble");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_Plinewid 0.0");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_LAYER _MAKE Ens ");
      PABCSystem.PABCSystem.Writeln(OutputFile, "_Color 5");
      {
        System.Int32 __base2 = 1;
        System.Int32 __upper2 = CountX;
        if (__base2 <= __upper2)
          for (System.Int32 i = __base2; ; ++ i)
          {
            PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", x.NullBasedArray[i - 1], ',', y.NullBasedArray[0], ' ', x.NullBasedArray[i - 1], ',', y.NullBasedArray[CountY - 1], ' ');
            if (i >= __upper2) break;
          }
      }
      {
        System.Int32 __base2 = 1;
        System.Int32 __upper2 = CountY;
        if (__base2 <= __upper2)
          for (System.Int32 i = __base2; ; ++ i)
          {
            // One horizontal line per y value across the full x range; with the previous loop this
            // draws the whole rectangular grid.
            PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", x.NullBasedArray[0], ',', y.NullBasedArray[i - 1], ' ', x.NullBasedArray[CountX - 1], ',', y.NullBasedArray[i - 1], ' ');
            if (i >= __upper2) break;
          }
      }
      {
        // One diagonal per cell: for rows i from 1 to CountY - 1, columns k from 1 to 21 get a
        // line from (x[k-1], y[i-1]) to (x[k], y[i]), so this loop always reads the first 22 x
        // values whatever CountX is.
        System.Int32 __base2 = 1;
        System.Int32 __upper2 = CountY - 1;
        if (__base2 <= __upper2)
          for (System.Int32 i = __base2; ; ++ i)
          {
            {
              System.Int32 __base3 = 1;
              System.Int32 __upper3 = 21;
              if (__base3 <= __upper3)
                for (System.Int32 k = __base3; ; ++ k)
                {
                  PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", x.NullBasedArray[k - 1], ',', y.NullBasedArray[i - 1], ' ', x.NullBasedArray[k + 1 - 1], ',', y.NullBasedArray[i + 1 - 1], ' ');
                  if (k >= __upper3) break;
                }
            }
            if (i >= __upper2) break;
          }
      }
      {
        // Columns 22 to CountX - 1 get the opposite diagonal, from (x[k], y[i-1]) to (x[k-1],
        // y[i]); the loop is empty when CountX is 22 or less.
        System.Int32 __base2 = 1;
        System.Int32 __upper2 = CountY - 1;
        if (__base2 <= __upper2)
          for (System.Int32 i = __base2; ; ++ i)
          {
            {
              System.Int32 __base3 = 22;
              System.Int32 __upper3 = CountX - 1;
              if (__base3 <= __upper3)
                for (System.Int32 k = __base3; ; ++ k)
                {
                  PABCSystem.PABCSystem.Writeln(OutputFile, "_pline ", x.NullBasedArray[k + 1 - 1], ',', y.NullBasedArray[i - 1], ' ', x.NullBasedArray[k - 1], ',', y.NullBasedArray[i + 1 - 1], ' ');
                  if (k >= __upper3) break;
                }
            }
            if (i >= __upper2) break;
          }
      }
      PABCSystem.PABCSystem.Writeln(OutputFile, "_qsave");
      PABCSystem.PABCSystem.Writeln("   The program has finished working");
      // Closing the output file flushes the text written to it.
      PABCSystem.PABCSystem.Close(InputFile);
      PABCSystem.PABCSystem.Close(OutputFile);
    } // GenerateDrawing

    /// <summary>
    /// Adds the locale settings and starts the three library modules in a fixed order.
    /// </summary>
    public static void InitializeModules()
    {
      if (!IsInitialized)
      {
        IsInitialized = true;
        PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
        PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
        PABCSystem.PABCSystem.IsConsoleApplication = true;
        __RedirectIOMode.__RedirectIOMode.__InitModule__();
        PABCSystem.PABCSystem.__InitModule__();
        PABCExtensions.PABCExtensions.__InitModule__();
      }
    } // InitializeModules

    /// <summary>
    /// Each vector is created only while still null, so a repeat call keeps existing data; the text
    /// file variables are prepared here before GenerateDrawing assigns and opens them.
    /// </summary>
    public static void InitializeData()
    {
      if ((System.Object)x == null)
        x = new vector();
      if ((System.Object)y == null)
        y = new vector();
      if ((System.Object)c == null)
        c = new vector();
      PABCSystem.PABCSystem.TextFileInit(ref InputFile);
      PABCSystem.PABCSystem.TextFileInit(ref OutputFile);
    } // InitializeData

  } // Program
} // d
/// <summary>
/// Holds the count and name list that the attribute on Program sets.
/// </summary>
public class ModuleSettingsAttribute: System.Attribute
{
  public System.String @ns;
  public System.Int32 count;
} // ModuleSettingsAttribute
