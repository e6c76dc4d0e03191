/*
 * Reads grid coordinates from a text file, derives centre positions from chosen pairs of them, and
 * writes a CAD command script that draws a magnetic circuit, phase winding lines and a
 * triangulated grid. Main first runs InitializeModule to set up the PABCSystem runtime. It then
 * runs InitializeVectors to allocate the shared x, y and c vectors and prepare both file
 * variables, and only after that GenerateScript, which needs all of these. Every method works
 * through static fields of Program, so values read in GenerateScript stay in x, y, XCount and
 * YCount for the whole run.
 */
using PABCSystem;

namespace d
{
    [ModuleInfo(3, "\u0010__RedirectIOMode\nPABCSystem\u000EPABCExtensions")]
    public partial class Program
    {
        /// <summary>
        /// Equal to vector.UpperIndex; neither count read from the file may exceed 500, because
        /// each vector holds only that many entries.
        /// </summary>
        public const int MaxPoints = 500;
        /// <summary>
        /// Number of x grid coordinates read from the input file; it bounds every x loop, and
        /// XCount - 1 selects the last x value.
        /// </summary>
        public static int XCount;
        /// <summary>
        /// Number of y grid coordinates read from the input file; it bounds every y loop, and
        /// YCount - 1 selects the last y value.
        /// </summary>
        public static int YCount;
        /// <summary>
        /// Scratch value holding half the gap between two grid coordinates; each c entry is
        /// computed from it before the next pair overwrites it.
        /// </summary>
        public static double Cmid;
        /// <summary>
        /// x and y hold the grid coordinates after scaling by 1000.
        /// </summary>
        public static vector x;
        public static vector y;
        /// <summary>
        /// Derived line positions: 1-based entries 1 to 10 place the phase lines, 11 to 15 the
        /// vertical circuit lines, and 16 the horizontal circuit line.
        /// </summary>
        public static vector c;
        /// <summary>
        /// PABCSystem text-file variables; they must pass through TextFileInit before Assign is
        /// called on them.
        /// </summary>
        public static Text InputFile;
        public static Text OutputFile;
        /// <summary>
        /// Set by InitializeModule so that its body runs only once per process.
        /// </summary>
        public static bool IsInitialized;

        /// <summary>
        /// The order matters because GenerateScript uses the vectors and file variables that the
        /// two initializers create; __FinalizeModule__ runs only after the script has been written.
        /// </summary>
        public static void Main()
        {
            Program.InitializeModule();
            Program.InitializeVectors();
            Program.GenerateScript();
            PABCSystem.PABCSystem.__FinalizeModule__();
        }

        public static void Placeholder()
        {
        }

        /// <summary>
        /// Works in three phases: read and scale the data, compute c from fixed 1-based indices,
        /// then write the script commands in drawing order. The fixed indices reach x(112) and
        /// y(31), so the input must supply at least 112 x values and 31 y values for them to point
        /// at read data; unread entries stay 0.
        /// </summary>
        public static void GenerateScript()
        {
            // Both paths are fixed; Reset opens the input for reading, and Rewrite creates or
            // empties the script file.
            PABCSystem.PABCSystem.Assign(Program.InputFile, "C:\\program2\\P2-4\\data4.txt");
            PABCSystem.PABCSystem.Reset(Program.InputFile);
            PABCSystem.PABCSystem.Assign(Program.OutputFile, "C:\\program2\\P2-4\\NR.scr");
            PABCSystem.PABCSystem.Rewrite(Program.OutputFile);
            // The file starts with the two counts, followed by XCount x values and then YCount y
            // values, read in that order.
            PABCSystem.PABCSystem.Read(Program.InputFile, ref Program.XCount);
            PABCSystem.PABCSystem.Read(Program.InputFile, ref Program.YCount);
            for (long i = 1; i <= Program.XCount; i++)
                PABCSystem.PABCSystem.Read(Program.InputFile, ref Program.x.NullBasedArray[i - 1]);
            for (long i = 1; i <= Program.YCount; i++)
                PABCSystem.PABCSystem.Read(Program.InputFile, ref Program.y.NullBasedArray[i - 1]);
            // Scales every coordinate before any derived value is computed, so c and every point
            // in the script use the scaled values; for example 0.25 becomes 250.
            for (long i = 1; i <= Program.XCount; i++)
                Program.x.NullBasedArray[i - 1] *= 1000.0;
            for (long i = 1; i <= Program.YCount; i++)
                Program.y.NullBasedArray[i - 1] *= 1000.0;
            // Each pair takes half the gap between two x lines and adds it to the left one, which
            // gives their midpoint: with x(103)=400 and x(112)=480, Cmid is 40 and c(11) is 440.
            Program.Cmid = (Program.x.NullBasedArray[112 - 1] - Program.x.NullBasedArray[103 - 1]) / 2.0;
            Program.c.NullBasedArray[10 + 1 - 1] = Program.x.NullBasedArray[103 - 1] + Program.Cmid;
            Program.Cmid = (Program.x.NullBasedArray[90 - 1] - Program.x.NullBasedArray[82 - 1]) / 2.0;
            Program.c.NullBasedArray[11 + 1 - 1] = Program.x.NullBasedArray[82 - 1] + Program.Cmid;
            Program.Cmid = (Program.x.NullBasedArray[63 - 1] - Program.x.NullBasedArray[55 - 1]) / 2.0;
            Program.c.NullBasedArray[12 + 1 - 1] = Program.x.NullBasedArray[55 - 1] + Program.Cmid;
            Program.Cmid = (Program.x.NullBasedArray[36 - 1] - Program.x.NullBasedArray[28 - 1]) / 2.0;
            Program.c.NullBasedArray[13 + 1 - 1] = Program.x.NullBasedArray[28 - 1] + Program.Cmid;
            Program.Cmid = (Program.x.NullBasedArray[15 - 1] - Program.x.NullBasedArray[6 - 1]) / 2.0;
            Program.c.NullBasedArray[14 + 1 - 1] = Program.x.NullBasedArray[6 - 1] + Program.Cmid;
            // The same midpoint in y, measured down from y(31): with y(22)=100 and y(31)=300, Cmid
            // is 100 and c(16) is 200.
            Program.Cmid = (-Program.y.NullBasedArray[22 - 1] + Program.y.NullBasedArray[31 - 1]) / 2.0;
            Program.c.NullBasedArray[16 - 1] = Program.y.NullBasedArray[31 - 1] - Program.Cmid;
            // Phase lines come in pairs that share one half-gap: Cmid from x(98) and x(100) is
            // added to x(98) for c(1) and to x(72) for c(2), and the later pairs follow this
            // pattern for c(3) to c(10).
            Program.Cmid = (Program.x.NullBasedArray[100 - 1] - Program.x.NullBasedArray[98 - 1]) / 2.0;
            Program.c.NullBasedArray[1 - 1] = Program.x.NullBasedArray[98 - 1] + Program.Cmid;
            Program.c.NullBasedArray[2 - 1] = Program.x.NullBasedArray[72 - 1] + Program.Cmid;
            Program.Cmid = (Program.x.NullBasedArray[95 - 1] - Program.x.NullBasedArray[93 - 1]) / 2.0;
            Program.c.NullBasedArray[3 - 1] = Program.x.NullBasedArray[93 - 1] + Program.Cmid;
            Program.c.NullBasedArray[4 - 1] = Program.x.NullBasedArray[77 - 1] + Program.Cmid;
            Program.Cmid = (Program.x.NullBasedArray[69 - 1] - Program.x.NullBasedArray[66 - 1]) / 2.0;
            Program.c.NullBasedArray[5 - 1] = Program.x.NullBasedArray[66 - 1] + Program.Cmid;
            Program.c.NullBasedArray[6 - 1] = Program.x.NullBasedArray[49 - 1] + Program.Cmid;
            Program.Cmid = (Program.x.NullBasedArray[41 - 1] - Program.x.NullBasedArray[39 - 1]) / 2.0;
            Program.c.NullBasedArray[7 - 1] = Program.x.NullBasedArray[39 - 1] + Program.Cmid;
            Program.c.NullBasedArray[8 - 1] = Program.x.NullBasedArray[23 - 1] + Program.Cmid;
            Program.Cmid = (Program.x.NullBasedArray[46 - 1] - Program.x.NullBasedArray[44 - 1]) / 2.0;
            Program.c.NullBasedArray[9 - 1] = Program.x.NullBasedArray[44 - 1] + Program.Cmid;
            Program.c.NullBasedArray[10 - 1] = Program.x.NullBasedArray[18 - 1] + Program.Cmid;
            // Lines that begin with a semicolon are script comments; the commands after them turn
            // on automatic regeneration, set the drawing limits and zoom to them.
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { ";Three-phase saturable reactor." });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { ";Displaying the calculation area" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { ";the stationary magnetic field." });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { ";Displaying an ensemble of finite elements." });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_REGENAUTO _ON" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_LIMITS -20,-500 1000,0" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_ZOOM _ALL" });
            // Creates the five layers with their colour numbers up front; later _LAYER _MAKE lines
            // name a layer again to make it current before drawing on it.
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_LAYER _MAKE Ens _Color 5 Ens " });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_LAYER _MAKE M_C _Color 9 M_C " });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_LAYER _MAKE C _Color 250 C " });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_LAYER _MAKE A _Color 1 A " });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_LAYER _MAKE B _Color 5 B " });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { ";Magnetic circuit" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_LAYER _MAKE M_C " });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_Color 9" });
            // A _Plinewid value applies to the polylines that follow it until the next _Plinewid
            // line, so the order of these writes sets each line's width.
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_Plinewid 80.0" });
            // Each _pline line writes two points as x,y pairs separated by a space, with a
            // trailing space; this one is a vertical line at c(11) from y(1) to y(31).
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.c.NullBasedArray[10 + 1 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[1 - 1],
        (object) ' ',
        (object) Program.c.NullBasedArray[10 + 1 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[31 - 1],
        (object) ' '
      });
            // c(12) to c(14) are drawn at width 100, and c(11) and c(15) at width 80.
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_Plinewid 100.0" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.c.NullBasedArray[11 + 1 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[1 - 1],
        (object) ' ',
        (object) Program.c.NullBasedArray[11 + 1 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[31 - 1],
        (object) ' '
      });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.c.NullBasedArray[12 + 1 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[1 - 1],
        (object) ' ',
        (object) Program.c.NullBasedArray[12 + 1 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[31 - 1],
        (object) ' '
      });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.c.NullBasedArray[13 + 1 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[1 - 1],
        (object) ' ',
        (object) Program.c.NullBasedArray[13 + 1 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[31 - 1],
        (object) ' '
      });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_Plinewid 80.0" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.c.NullBasedArray[14 + 1 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[1 - 1],
        (object) ' ',
        (object) Program.c.NullBasedArray[14 + 1 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[31 - 1],
        (object) ' '
      });
            // Horizontal line at height c(16) from x(112) back to x(6), drawn at the width of 80
            // still in effect.
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.x.NullBasedArray[112 - 1],
        (object) ',',
        (object) Program.c.NullBasedArray[16 - 1],
        (object) ' ',
        (object) Program.x.NullBasedArray[6 - 1],
        (object) ',',
        (object) Program.c.NullBasedArray[16 - 1],
        (object) ' '
      });
            // Zero width and colour 5 for the outer frame, drawn as bottom, left, top and right
            // edges through the first and last grid coordinates.
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_Color 5" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_Plinewid 0.0" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.x.NullBasedArray[0],
        (object) ',',
        (object) Program.y.NullBasedArray[0],
        (object) ' ',
        (object) Program.x.NullBasedArray[Program.XCount - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[0],
        (object) ' '
      });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.x.NullBasedArray[0],
        (object) ',',
        (object) Program.y.NullBasedArray[0],
        (object) ' ',
        (object) Program.x.NullBasedArray[0],
        (object) ',',
        (object) Program.y.NullBasedArray[Program.YCount - 1],
        (object) ' '
      });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.x.NullBasedArray[0],
        (object) ',',
        (object) Program.y.NullBasedArray[Program.YCount - 1],
        (object) ' ',
        (object) Program.x.NullBasedArray[Program.XCount - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[Program.YCount - 1],
        (object) ' '
      });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.x.NullBasedArray[Program.XCount - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[Program.YCount - 1],
        (object) ' ',
        (object) Program.x.NullBasedArray[Program.XCount - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[0],
        (object) ' '
      });
            // Phase C, A and B lines all run from y(1) to y(16), each at its own c position; only
            // the layer, colour and width differ between the groups.
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { ";Phase C" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_LAYER _MAKE C " });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_Color 250" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_Plinewid 11.85" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.c.NullBasedArray[1 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[1 - 1],
        (object) ' ',
        (object) Program.c.NullBasedArray[1 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[16 - 1],
        (object) ' '
      });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.c.NullBasedArray[2 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[1 - 1],
        (object) ' ',
        (object) Program.c.NullBasedArray[2 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[16 - 1],
        (object) ' '
      });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { ";Phase A" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_LAYER _MAKE A " });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_Color 1" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_Plinewid 22.29" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.c.NullBasedArray[3 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[1 - 1],
        (object) ' ',
        (object) Program.c.NullBasedArray[3 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[16 - 1],
        (object) ' '
      });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.c.NullBasedArray[4 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[1 - 1],
        (object) ' ',
        (object) Program.c.NullBasedArray[4 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[16 - 1],
        (object) ' '
      });
            // Widths change inside phase A: c(3), c(4), c(7) and c(8) use 22.29, while c(5) and
            // c(6) use 30.0.
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_Plinewid 30.0" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.c.NullBasedArray[5 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[1 - 1],
        (object) ' ',
        (object) Program.c.NullBasedArray[5 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[16 - 1],
        (object) ' '
      });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.c.NullBasedArray[6 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[1 - 1],
        (object) ' ',
        (object) Program.c.NullBasedArray[6 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[16 - 1],
        (object) ' '
      });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_Plinewid 22.29" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.c.NullBasedArray[7 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[1 - 1],
        (object) ' ',
        (object) Program.c.NullBasedArray[7 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[16 - 1],
        (object) ' '
      });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.c.NullBasedArray[8 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[1 - 1],
        (object) ' ',
        (object) Program.c.NullBasedArray[8 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[16 - 1],
        (object) ' '
      });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { ";Phase B" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_LAYER _MAKE B " });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_Color 5" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_Plinewid 11.85" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.c.NullBasedArray[9 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[1 - 1],
        (object) ' ',
        (object) Program.c.NullBasedArray[9 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[16 - 1],
        (object) ' '
      });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
      {
        (object) "_pline ",
        (object) Program.c.NullBasedArray[10 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[1 - 1],
        (object) ' ',
        (object) Program.c.NullBasedArray[10 - 1],
        (object) ',',
        (object) Program.y.NullBasedArray[16 - 1],
        (object) ' '
      });
            // Grid section: one vertical line for each x value spanning the full y range, then one
            // horizontal line for each y value spanning the full x range.
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { ";Finite element ensemble" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_Plinewid 0.0" });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_LAYER _MAKE Ens " });
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_Color 5" });
            for (long i = 1; i <= Program.XCount; i++)
                PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
        {
          (object) "_pline ",
          (object) Program.x.NullBasedArray[i - 1],
          (object) ',',
          (object) Program.y.NullBasedArray[0],
          (object) ' ',
          (object) Program.x.NullBasedArray[i - 1],
          (object) ',',
          (object) Program.y.NullBasedArray[Program.YCount - 1],
          (object) ' '
        });
            for (long i = 1; i <= Program.YCount; i++)
                PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
        {
          (object) "_pline ",
          (object) Program.x.NullBasedArray[0],
          (object) ',',
          (object) Program.y.NullBasedArray[i - 1],
          (object) ' ',
          (object) Program.x.NullBasedArray[Program.XCount - 1],
          (object) ',',
          (object) Program.y.NullBasedArray[i - 1],
          (object) ' '
        });
            // Adds one diagonal to each grid cell, which splits it into two triangles. For columns
            // 1 to 58 the diagonal rises from (x(k), y(i)) to (x(k+1), y(i+1)); the bound is
            // fixed, so if XCount is below 59 the loop still reads unread zero entries.
            for (long i = 1; i <= Program.YCount - 1; i++)
            {
                for (long k = 1; k <= 59 - 1; k++)
                    PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
          {
            (object) "_pline ",
            (object) Program.x.NullBasedArray[k - 1],
            (object) ',',
            (object) Program.y.NullBasedArray[i - 1],
            (object) ' ',
            (object) Program.x.NullBasedArray[k + 1 - 1],
            (object) ',',
            (object) Program.y.NullBasedArray[i + 1 - 1],
            (object) ' '
          });
            }
            // From column 59 to XCount - 1 the diagonal runs the other way, from (x(k+1), y(i)) to
            // (x(k), y(i+1)), so the direction flips at column 59; if XCount is 59 or less this
            // loop writes nothing.
            for (long i = 1; i <= Program.YCount - 1; i++)
            {
                for (long k = 59; k <= Program.XCount - 1; k++)
                    PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[9]
          {
            (object) "_pline ",
            (object) Program.x.NullBasedArray[k + 1 - 1],
            (object) ',',
            (object) Program.y.NullBasedArray[i - 1],
            (object) ' ',
            (object) Program.x.NullBasedArray[k - 1],
            (object) ',',
            (object) Program.y.NullBasedArray[i + 1 - 1],
            (object) ' '
          });
            }
            // _qsave saves the drawing once the script has run; the console message then reports
            // completion before both files are closed.
            PABCSystem.PABCSystem.Writeln(Program.OutputFile, new object[1] { "_qsave" });
            PABCSystem.PABCSystem.Writeln("   The program has finished working");
            PABCSystem.PABCSystem.Close(Program.InputFile);
            PABCSystem.PABCSystem.Close(Program.OutputFile);
        }

        /// <summary>
        /// The IsInitialized guard skips the locale entries and module init calls on any later
        /// call, so the __CONFIG__.Add calls are not repeated.
        /// </summary>
        public static void InitializeModule()
        {
            if (!Program.IsInitialized)
            {
                Program.IsInitialized = true;
                PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
                PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
                PABCSystem.PABCSystem.IsConsoleApplication = true;
                __RedirectIOMode.__RedirectIOMode.__InitModule__();
                PABCSystem.PABCSystem.__InitModule__();
                PABCExtensions.PABCExtensions.__InitModule__();
            }
        }

        /// <summary>
        /// Allocates each vector only while its field is null, so a repeat call keeps existing
        /// data, and then initializes both file variables for the Assign calls in GenerateScript.
        /// </summary>
        public static void InitializeVectors()
        {
            // The cast to object compares references, so the overloaded vector == operator, which
            // reads both arrays, is never invoked with a null operand.
            if ((object)Program.x == null)
                Program.x = new vector();
            if ((object)Program.y == null)
                Program.y = new vector();
            if ((object)Program.c == null)
                Program.c = new vector();
            PABCSystem.PABCSystem.TextFileInit(ref Program.InputFile);
            PABCSystem.PABCSystem.TextFileInit(ref Program.OutputFile);
        }
    }
}
