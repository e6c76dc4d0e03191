/*
 * Reads a rectangular grid of node coordinates from a text file and writes a CAD script that draws
 * the reactor layout and a triangular mesh over the grid. Main first sets up the PABCSystem
 * runtime, then creates the shared x, y and c vectors and the file variables, and only then calls
 * DrawReactor, which reads and fills them all. DrawReactor scales every coordinate, derives the c
 * positions from fixed node indices, and then emits layer, colour, width and polyline commands in
 * order. Each of those commands sets the state that later lines are drawn with.
 */
using Rt = PABCSystem.PABCSystem;

namespace d
{
    public partial class Program
    {
        /// <summary>
        /// Same value as vector.UpperIndex, which is the length of each vector's backing array.
        /// </summary>
        public const int MaxElements = 500;

        /// <summary>
        /// Must be at most 500, or reading the coordinates runs past the backing array and throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static int PointCountX; // number of nodes along OX
        public static int PointCountY; // number of nodes along OY
        /// <summary>
        /// Half the gap between two nodes, reused for several groups in DrawReactor. Each group of
        /// c values must be computed right after its own Cmid assignment.
        /// </summary>
        public static double Cmid;
        public static vector x;
        public static vector y;
        /// <summary>
        /// One-based like x and y, with slots 1 to 29 filled by DrawReactor.
        /// </summary>
        public static vector c;
        public static PABCSystem.Text InputFile;
        public static PABCSystem.Text OutputFile;
        public static bool isInitialized;

        public static void Main()
        {
            // The runtime is set up before the file variables are initialised and used. After
            // drawing, the module is finalised.
            InitializeRuntime();
            InitializeData();
            DrawReactor();
            Rt.__FinalizeModule__();
        }

        public static void DoNothing()
        {
        }

        public static void DrawReactor()
        {
            // Reset opens the input for reading and Rewrite opens the script for writing from
            // empty, so the two files are used one after the other.
            Rt.Assign(InputFile, "C:\\program2\\P2-6\\data6.txt"); Rt.Reset(InputFile);
            Rt.Assign(OutputFile, "C:\\program2\\P2-6\\UR_P.scr"); Rt.Rewrite(OutputFile);

            // The input holds the two counts first, then PointCountX x values, then PointCountY y
            // values, all read in that order.
            Rt.Read(InputFile, ref PointCountX); Rt.Read(InputFile, ref PointCountY);

            // NullBasedArray[i - 1] is the same slot that the one-based indexer x[i] uses.
            for (int i = 1; i <= PointCountX; i++) Rt.Read(InputFile, ref x.NullBasedArray[i - 1]);
            for (int i = 1; i <= PointCountY; i++) Rt.Read(InputFile, ref y.NullBasedArray[i - 1]);

            // Every coordinate is multiplied by 1000, so an input of 0.25 becomes 250.
            for (int i = 1; i <= PointCountX; i++) x[i] = x[i] * 1000;
            for (int i = 1; i <= PointCountY; i++) y[i] = y[i] * 1000;

            // With x[91]=100 and x[97]=160, Cmid is 30 and c[11] becomes 130, the midpoint. The
            // other c values in the group are shifted from their own nodes by the same 30. Nodes
            // above PointCountX were never read, so they stay 0.
            Cmid = (x[97] - x[91]) / 2;
            c[11] = (x[91] + Cmid); c[12] = (x[67] + Cmid);
            c[13] = (x[45] + Cmid); c[14] = (x[21] + Cmid);
            // c[15] is y[19] minus half of (y[19] - y[12]), which is the midpoint of y[12] and
            // y[19].
            Cmid = (-y[12] + y[19]) / 2;
            c[15] = (y[19] - Cmid);
            Cmid = (x[117] - x[114]) / 2;
            c[16] = (x[114] + Cmid); c[17] = (x[1] + Cmid);
            Cmid = (x[114] - x[110]) / 2;
            c[18] = (x[110] + Cmid); c[19] = (x[4] + Cmid);
            Cmid = (x[13] - x[11]) / 2;
            c[1] = (x[105] + Cmid); c[2] = (x[81] + Cmid);
            c[3] = (x[35] + Cmid); c[4] = (x[11] + Cmid);
            c[5] = (x[102] + Cmid); c[6] = (x[84] + Cmid);
            c[7] = (x[32] + Cmid); c[8] = (x[14] + Cmid);
            Cmid = (x[40] - x[38]) / 2;
            c[9] = (x[38] + Cmid); c[10] = (x[56] + Cmid);
            c[20] = (x[60] + Cmid); c[21] = (x[78] + Cmid);
            Cmid = (x[19] - x[17]) / 2;
            c[22] = (x[17] + Cmid); c[23] = (x[29] + Cmid);
            c[24] = (x[41] + Cmid); c[25] = (x[53] + Cmid);
            c[26] = (x[63] + Cmid); c[27] = (x[75] + Cmid);
            c[28] = (x[87] + Cmid); c[29] = (x[99] + Cmid);

            Rt.Writeln(OutputFile, ";Three-phase controlled reactor");
            Rt.Writeln(OutputFile, ";with a pulsating magnetic field.");
            Rt.Writeln(OutputFile, ";Displaying the calculation area of");
            Rt.Writeln(OutputFile, ";the stationary magnetic field.");
            Rt.Writeln(OutputFile, ";Displaying an ensemble of finite elements.");
            Rt.Writeln(OutputFile, "_REGENAUTO _ON");
            Rt.Writeln(OutputFile, "_LAYER _MAKE Ens _Color 5 Ens ");
            Rt.Writeln(OutputFile, "_LAYER _MAKE M_C _Color 7 M_C ");
            Rt.Writeln(OutputFile, "_LAYER _MAKE Tank _Color 7 Tank ");
            Rt.Writeln(OutputFile, "_LAYER _MAKE Screen _Color 10 Screen ");
            Rt.Writeln(OutputFile, "_LAYER _MAKE A _Color 1 A ");
            Rt.Writeln(OutputFile, "_LAYER _MAKE B _Color 5 B ");
            Rt.Writeln(OutputFile, "_LAYER _MAKE C_W _Color 3 C_W ");
            Rt.Writeln(OutputFile, "_LIMITS -20,-400 1000,0");
            Rt.Writeln(OutputFile, "_ZOOM _ALL");

            //*** build the main FRAME of the reactor

            Rt.Writeln(OutputFile, ";Magnetic circuit");
            // The layer, colour and polyline width set here apply to every _pline that follows
            // until they are changed again.
            Rt.Writeln(OutputFile, "_LAYER _MAKE M_C ");
            Rt.Writeln(OutputFile, "_Color 9");
            Rt.Writeln(OutputFile, "_Plinewid 70.0");
            // Each _pline line lists two points, so it draws one vertical segment at c[11] from
            // y[1] up to y[19].
            Rt.Writeln(OutputFile, "_pline ", c[11], ',', y[1], ' ', c[11], ',', y[19], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[12], ',', y[1], ' ', c[12], ',', y[19], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[13], ',', y[1], ' ', c[13], ',', y[19], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[14], ',', y[1], ' ', c[14], ',', y[19], ' ');
            // This is the single horizontal segment at height c[15], running from x[97] to x[21].
            Rt.Writeln(OutputFile, "_pline ", x[97], ',', c[15], ' ', x[21], ',', c[15], ' ');

            // Тank
            Rt.Writeln(OutputFile, ";Tank");
            Rt.Writeln(OutputFile, "_LAYER _MAKE Tank ");
            Rt.Writeln(OutputFile, "_Color 7");
            Rt.Writeln(OutputFile, "_Plinewid 5.0");
            Rt.Writeln(OutputFile, "_pline ", c[16], ',', y[1], ' ', c[16], ',', y[24], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[17], ',', y[1], ' ', c[17], ',', y[24], ' ');

            Rt.Writeln(OutputFile, ";Screen");
            Rt.Writeln(OutputFile, "_LAYER _MAKE Screen ");
            Rt.Writeln(OutputFile, "_Color 10");
            Rt.Writeln(OutputFile, "_Plinewid 35.0");
            Rt.Writeln(OutputFile, "_pline ", c[18], ',', y[1], ' ', c[18], ',', y[24], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[19], ',', y[1], ' ', c[19], ',', y[24], ' ');

            Rt.Writeln(OutputFile, "_LAYER _MAKE M_C ");
            Rt.Writeln(OutputFile, "_Color 5");
            Rt.Writeln(OutputFile, "_Plinewid 0.0");
            // These lines close the grid box along its first and last y nodes, y[1] and
            // y[PointCountY].
            Rt.Writeln(OutputFile, "_pline ", x[1], ',', y[1], ' ', x[PointCountX], ',', y[1], ' ');  // bottom
            Rt.Writeln(OutputFile, "_pline ", x[1], ',', y[PointCountY], ' ', x[PointCountX], ',', y[PointCountY], ' '); // top

            Rt.Writeln(OutputFile, ";Phase B");
            Rt.Writeln(OutputFile, "_LAYER _MAKE B ");
            Rt.Writeln(OutputFile, "_Color 5");
            Rt.Writeln(OutputFile, "_Plinewid 11.55");
            Rt.Writeln(OutputFile, "_pline ", c[1], ',', y[1], ' ', c[1], ',', y[9], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[2], ',', y[1], ' ', c[2], ',', y[9], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[3], ',', y[1], ' ', c[3], ',', y[9], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[4], ',', y[1], ' ', c[4], ',', y[9], ' ');

            Rt.Writeln(OutputFile, ";Phase A");
            Rt.Writeln(OutputFile, "_LAYER _MAKE A ");
            Rt.Writeln(OutputFile, "_Color 1");
            Rt.Writeln(OutputFile, "_Plinewid 11.55");
            Rt.Writeln(OutputFile, "_pline ", c[5], ',', y[1], ' ', c[5], ',', y[9], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[6], ',', y[1], ' ', c[6], ',', y[9], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[7], ',', y[1], ' ', c[7], ',', y[9], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[8], ',', y[1], ' ', c[8], ',', y[9], ' ');

            // The width changes while still on layer A, so these four lines are drawn thicker than
            // the previous four.
            Rt.Writeln(OutputFile, "_Plinewid 20.0");
            Rt.Writeln(OutputFile, "_pline ", c[9], ',', y[1], ' ', c[9], ',', y[9], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[10], ',', y[1], ' ', c[10], ',', y[9], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[20], ',', y[1], ' ', c[20], ',', y[9], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[21], ',', y[1], ' ', c[21], ',', y[9], ' ');

            Rt.Writeln(OutputFile, ";Control winding");
            Rt.Writeln(OutputFile, "_LAYER _MAKE C_W ");
            Rt.Writeln(OutputFile, "_Color 250");
            Rt.Writeln(OutputFile, "_Plinewid 12.00");
            Rt.Writeln(OutputFile, "_pline ", c[22], ',', y[1], ' ', c[22], ',', y[9], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[23], ',', y[1], ' ', c[23], ',', y[9], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[24], ',', y[1], ' ', c[24], ',', y[9], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[25], ',', y[1], ' ', c[25], ',', y[9], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[26], ',', y[1], ' ', c[26], ',', y[9], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[27], ',', y[1], ' ', c[27], ',', y[9], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[28], ',', y[1], ' ', c[28], ',', y[9], ' ');
            Rt.Writeln(OutputFile, "_pline ", c[29], ',', y[1], ' ', c[29], ',', y[9], ' ');

            Rt.Writeln(OutputFile, ";Finite element ensemble");
            Rt.Writeln(OutputFile, "_Plinewid 0.0");
            Rt.Writeln(OutputFile, "_LAYER _MAKE Ens ");
            Rt.Writeln(OutputFile, "_Color 5");
            // Vertical lines along coordinates x(i)
            for (int i = 1; i <= PointCountX; i++)
            {
                // There is one vertical line per x node, spanning the full height of the grid.
                Rt.Writeln(OutputFile, "_pline ", x[i], ',', y[1], ' ', x[i], ',', y[PointCountY], ' ');
            }
            // Horizontal lines along coordinates y(i)
            for (int i = 1; i <= PointCountY; i++)
            {
                // There is one horizontal line per y node, spanning the full width of the grid.
                Rt.Writeln(OutputFile, "_pline ", x[1], ',', y[i], ' ', x[PointCountX], ',', y[i], ' ');
            }
            // Diagonal lines with a slope of +45 degrees
            for (int y1 = 1; y1 <= PointCountY - 1; y1++)
            {
                // The column range is fixed to cells 1..58, the cells that lie between nodes 1 and
                // 59. Each cell gets one rising diagonal, which splits it into two triangles.
                for (int x1 = 1; x1 <= 58; x1++)
                {
                    Rt.Writeln(OutputFile, "_pline ", x[x1], ',', y[y1], ' ', x[x1 + 1], ',', y[y1 + 1], ' ');
                }
            }
            // Diagonal lines with a slope of -45 degrees
            for (int y1 = 1; y1 <= PointCountY - 1; y1++)
            {
                // Cells from node 59 to PointCountX get the falling diagonal instead. With
                // PointCountX = 117, these are cells 59..116, and no cell gets both diagonals.
                for (int x1 = 59; x1 <= PointCountX - 1; x1++)
                {
                    // The line runs from the lower-right corner to the upper-left corner, which
                    // mirrors the rising diagonals.
                    Rt.Writeln(OutputFile, "_pline ", x[x1 + 1], ',', y[y1], ' ', x[x1], ',', y[y1 + 1], ' ');
                }
            }
            //---------------
            Rt.Writeln(OutputFile, "_qsave");
            //---------------
            Rt.Writeln("   The program has finished working");
            // Both files are closed only after all output has been written.
            Rt.Close(InputFile); Rt.Close(OutputFile);
        }

        public static void InitializeRuntime()
        {
            // The guard makes a second call do nothing, so the configuration is added and the
            // modules are initialised once.
            if (!isInitialized)
            {
                isInitialized = true;
                // The locale keys are added before the runtime modules are initialised, so those
                // modules can read them.
                Rt.__CONFIG__.Add("locale", "ru");
                Rt.__CONFIG__.Add("full_locale", "ru-RU");
                Rt.IsConsoleApplication = true;
                __RedirectIOMode.__RedirectIOMode.__InitModule__();
                Rt.__InitModule__();
                PABCExtensions.PABCExtensions.__InitModule__();
            }
        }

        public static void InitializeData()
        {
            // A vector is created only when it is still null, so a repeated call keeps the data it
            // already holds.
            if (object.ReferenceEquals(x, null)) x = new vector();
            if (object.ReferenceEquals(y, null)) y = new vector();
            if (object.ReferenceEquals(c, null)) c = new vector();
            // This prepares the file variables for the Assign, Reset and Rewrite calls in
            // DrawReactor.
            Rt.TextFileInit(ref InputFile);
            Rt.TextFileInit(ref OutputFile);
        }
    }
}
