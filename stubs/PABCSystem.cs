// Stand-in for the runtime library that the three programs were compiled against, which no
// registry serves: only the members that the programs call, doing the real text-file and console
// work.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace PABCSystem
{
    /// <summary>
    /// A text-file variable: the name that Assign gives it, and the reader or writer that Reset or
    /// Rewrite opens on that name.
    /// </summary>
    public class Text
    {
        public string Name;
        public StreamReader Reader;
        public StreamWriter Writer;
    }

    public static class PABCSystem
    {
        public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();
        public static bool IsConsoleApplication;

        public static void __InitModule__()
        {
        }

        public static void __FinalizeModule__() => System.Console.Out.Flush();

        public static void TextFileInit(ref Text f) => f = new Text();

        public static void Assign(Text f, string name) => f.Name = name;

        /// <summary>
        /// Opens the file for reading; a missing file throws.
        /// </summary>
        public static void Reset(Text f) => f.Reader = new StreamReader(f.Name);

        public static void Rewrite(Text f) => f.Writer = new StreamWriter(f.Name);

        public static void Read(Text f, ref int value) => value = int.Parse(NextNumber(f), CultureInfo.InvariantCulture);

        public static void Read(Text f, ref double value) => value = double.Parse(NextNumber(f), CultureInfo.InvariantCulture);

        /// <summary>
        /// The next number's text: blanks, tabs and line breaks before it are skipped, and the first
        /// one after it ends it.
        /// </summary>
        private static string NextNumber(Text f)
        {
            while (f.Reader.Peek() >= 0 && char.IsWhiteSpace((char)f.Reader.Peek()))
                f.Reader.Read();
            var number = new System.Text.StringBuilder();
            while (f.Reader.Peek() >= 0 && !char.IsWhiteSpace((char)f.Reader.Peek()))
                number.Append((char)f.Reader.Read());
            return number.ToString();
        }

        public static void Writeln(Text f, params object[] values) => f.Writer.WriteLine(Line(values));

        public static void Writeln(params object[] values) => System.Console.WriteLine(Line(values));

        /// <summary>
        /// Each value's text in order, reals with '.' as the decimal point.
        /// </summary>
        private static string Line(object[] values)
        {
            var line = new System.Text.StringBuilder();
            foreach (var value in values)
                line.Append(System.Convert.ToString(value, CultureInfo.InvariantCulture));
            return line.ToString();
        }

        public static void Close(Text f)
        {
            f.Reader?.Dispose();
            f.Writer?.Dispose();
        }
    }
}

namespace __RedirectIOMode
{
    public static class __RedirectIOMode
    {
        public static void __InitModule__()
        {
        }
    }
}

namespace PABCExtensions
{
    public static class PABCExtensions
    {
        public static void __InitModule__()
        {
        }
    }
}
