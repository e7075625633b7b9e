// Stand-in for SIS (sis_bds.exe), which cannot be had here. It carries out only what the
// Simplifier plugin asks of SIS: read_eqn FILE, simplify, write_eqn FILE and quit, read from
// standard input, several to a line separated by ";". The minimisation itself is done by
// Berkeley ABC (Debian package berkeley-abc). A command it can't carry out writes its reason to
// standard error.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace sis_bds
{
    class Program
    {
        static List<string> inputs = new List<string>();
        static List<string> outputs = new List<string>();
        static Dictionary<string, string> equations = new Dictionary<string, string>();

        static void Main()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                foreach (string command in line.Split(';'))
                {
                    string[] words = command.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 0)
                        continue;
                    if (words[0] == "quit")
                        return;
                    try
                    {
                        Run(words);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine(words[0] + ": " + ex.Message);
                    }
                }
            }
        }

        static void Run(string[] words)
        {
            switch (words[0])
            {
                case "read_eqn":
                    ReadEqn(File.ReadAllText(FileArgument(words)));
                    break;
                case "simplify":
                    Simplify();
                    break;
                case "write_eqn":
                    File.WriteAllText(FileArgument(words), EqnText(outputs, "\r\n"));
                    break;
                default:
                    throw new Exception("unknown command");
            }
        }

        static string FileArgument(string[] words)
        {
            if (words.Length < 2)
                throw new Exception("file name missing");
            return words[1];
        }

        /// <summary>
        /// Reads "NAME = EXPR;" equations in SIS's eqn notation; the names on the left are the
        /// outputs, every other name is an input.
        /// </summary>
        static void ReadEqn(string text)
        {
            inputs.Clear();
            outputs.Clear();
            equations.Clear();
            // A statement named INORDER or OUTORDER is read here as one more equation, with its
            // names taken as an expression, whereas SIS takes these two statements as the order of
            // the inputs and outputs.
            List<string[]> parsed = Statements(text);
            foreach (string[] p in parsed)
                outputs.Add(p[0]);
            foreach (string[] p in parsed)
                equations[p[0]] = new Parser(p[1], outputs, inputs).Parse();
        }

        /// <summary>
        /// The "NAME = EXPR;" statements of an eqn text as [NAME, EXPR] pairs, both trimmed.
        /// </summary>
        static List<string[]> Statements(string text)
        {
            List<string[]> statements = new List<string[]>();
            foreach (string statement in text.Split(';'))
            {
                if (statement.Trim().Length == 0)
                    continue;
                int eq = statement.IndexOf('=');
                if (eq < 0)
                    throw new Exception("missing '=' in \"" + statement.Trim() + "\"");
                statements.Add(new string[] { statement.Substring(0, eq).Trim(), statement.Substring(eq + 1).Trim() });
            }
            return statements;
        }

        /// <summary>
        /// Hands the equations to Berkeley ABC (collapse, sop) and takes its equations back.
        /// Equations that are already constant stay as they are, since ABC reads 0 and 1 as names.
        /// </summary>
        static void Simplify()
        {
            // Unlike SIS's simplify, which minimises each node's function and keeps the network's
            // intermediate nodes, ABC's collapse rewrites every sent equation as a function of the
            // primary inputs alone, and sop then writes it as a sum of products.
            List<string> sent = outputs.FindAll(o => equations[o] != "0" && equations[o] != "1");
            if (sent.Count == 0)
                return;
            string dir = Path.Combine(Path.GetTempPath(), "sis_bds" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string inFile = Path.Combine(dir, "in.eqn"), outFile = Path.Combine(dir, "out.eqn");
                File.WriteAllText(inFile, EqnText(sent, "\n"));

                Process abc = new Process();
                abc.StartInfo.FileName = "berkeley-abc";
                abc.StartInfo.Arguments = "-c \"read_eqn " + inFile + "; collapse; sop; write_eqn " + outFile + "\"";
                abc.StartInfo.UseShellExecute = false;
                abc.StartInfo.RedirectStandardOutput = true;
                abc.StartInfo.RedirectStandardError = true;
                abc.Start();
                string said = abc.StandardOutput.ReadToEnd() + abc.StandardError.ReadToEnd();
                abc.WaitForExit();
                if (!File.Exists(outFile))
                    throw new Exception("berkeley-abc gave no result: " + said.Trim());

                StringBuilder result = new StringBuilder();
                foreach (string l in File.ReadAllLines(outFile))
                    if (!l.StartsWith("#"))
                        result.Append(l).Append(' ');
                foreach (string[] p in Statements(result.ToString()))
                    if (sent.Contains(p[0]))
                        equations[p[0]] = p[1];
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// INORDER, OUTORDER and one "NAME = EXPR;" line for each of the given outputs.
        /// </summary>
        static string EqnText(List<string> written, string newLine)
        {
            StringBuilder text = new StringBuilder();
            text.Append("INORDER = " + String.Join(" ", inputs) + ";" + newLine);
            text.Append("OUTORDER = " + String.Join(" ", written) + ";" + newLine);
            foreach (string o in written)
                text.Append(o + " = " + equations[o] + ";" + newLine);
            return text.ToString();
        }
    }

    /// <summary>
    /// SIS's eqn expressions: OR "+", XOR "^", AND "*" or juxtaposition, NOT "!" before or "'"
    /// after an operand, parentheses, constants 0 and 1. Gives the expression in ABC's notation,
    /// XOR spelled out and constants folded.
    /// </summary>
    class Parser
    {
        string text;
        int pos;
        List<string> outputs, inputs;

        public Parser(string text, List<string> outputs, List<string> inputs)
        {
            this.text = text;
            this.outputs = outputs;
            this.inputs = inputs;
        }

        public string Parse()
        {
            string e = ParseOr();
            if (Peek() != '\0')
                throw new Exception("unexpected '" + Peek() + "' in \"" + text.Trim() + "\"");
            return e;
        }

        char Peek()
        {
            while (pos < text.Length && Char.IsWhiteSpace(text[pos]))
                pos++;
            return pos < text.Length ? text[pos] : '\0';
        }

        string ParseOr()
        {
            string e = ParseXor();
            while (Peek() == '+')
            {
                pos++;
                e = Or(e, ParseXor());
            }
            return e;
        }

        string ParseXor()
        {
            string e = ParseAnd();
            while (Peek() == '^')
            {
                pos++;
                e = Xor(e, ParseAnd());
            }
            return e;
        }

        string ParseAnd()
        {
            string e = ParseNot();
            while (true)
            {
                char c = Peek();
                if (c == '*')
                    pos++;
                else if (!(c == '!' || c == '(' || Char.IsLetterOrDigit(c) || c == '_'))
                    return e;
                e = And(e, ParseNot());
            }
        }

        string ParseNot()
        {
            if (Peek() == '!')
            {
                pos++;
                return Not(ParseNot());
            }
            string e = ParsePrimary();
            while (Peek() == '\'')
            {
                pos++;
                e = Not(e);
            }
            return e;
        }

        string ParsePrimary()
        {
            char c = Peek();
            if (c == '(')
            {
                pos++;
                string e = ParseOr();
                if (Peek() != ')')
                    throw new Exception("missing ')' in \"" + text.Trim() + "\"");
                pos++;
                return e;
            }
            int start = pos;
            while (pos < text.Length && (Char.IsLetterOrDigit(text[pos]) || text[pos] == '_'))
                pos++;
            if (pos == start)
                throw new Exception("operand expected in \"" + text.Trim() + "\"");
            string name = text.Substring(start, pos - start);
            if (name == "0" || name == "1")
                return name;
            if (!Char.IsLetter(name[0]) && name[0] != '_')
                throw new Exception("bad name " + name);
            if (!outputs.Contains(name) && !inputs.Contains(name))
                inputs.Add(name);
            return name;
        }

        static string Not(string a)
        {
            if (a == "0")
                return "1";
            if (a == "1")
                return "0";
            return "!" + a;
        }

        static string And(string a, string b)
        {
            if (a == "0" || b == "0")
                return "0";
            if (a == "1")
                return b;
            if (b == "1")
                return a;
            return "(" + a + " * " + b + ")";
        }

        static string Or(string a, string b)
        {
            if (a == "1" || b == "1")
                return "1";
            if (a == "0")
                return b;
            if (b == "0")
                return a;
            return "(" + a + " + " + b + ")";
        }

        static string Xor(string a, string b)
        {
            return Or(And(a, Not(b)), And(Not(a), b));
        }
    }
}
