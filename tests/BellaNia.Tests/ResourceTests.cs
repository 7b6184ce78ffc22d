using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using Xunit;

namespace BellaNia.Tests
{
    /// <summary>
    /// Reads the resource keys from the application's own sources and checks them against
    /// the strings built into BellaNia.BRIBERIOResource.
    /// </summary>
    public class ResourceTests
    {
        static readonly ResourceManager Rm = new ResourceManager("BellaNia.BRIBERIOResource", Assembly.Load("BellaNia"));
        const string KeyArg = @"(?<!DO_Global\.)GetTextFromResource\s*\(\s*(?:""(?<k>\w+)""|DISPLAY_RESOURCE_STRINGS\.(?<d>\w+))\s*\)";

        static IEnumerable<string> Sources()
        {
            // CodeBase, not Location: the runner may run a shadow copy of the test assembly.
            string dir = Path.GetDirectoryName(new Uri(typeof(ResourceTests).Assembly.CodeBase).LocalPath);
            while (!Directory.Exists(Path.Combine(dir, "002_BellaNia", "src")))
                dir = Path.GetDirectoryName(dir);
            // Comments are blanked so that code left in them is not read; string literals stay.
            return Directory.GetFiles(Path.Combine(dir, "002_BellaNia", "src"), "*.cs").Select(f =>
                Regex.Replace(File.ReadAllText(f), @"@""(?:[^""]|"""")*""|""(?:\\.|[^""\\\n])*""|'(?:\\.|[^'\\])'|//[^\n]*|/\*.*?\*/",
                              m => m.Value[0] == '/' ? Regex.Replace(m.Value, @"[^\n]", " ") : m.Value, RegexOptions.Singleline));
        }

        static string Key(Match m)
        {
            return m.Groups["k"].Success ? m.Groups["k"].Value
                : (string)typeof(DISPLAY_RESOURCE_STRINGS).GetField(m.Groups["d"].Value).GetValue(null);
        }

        /// <summary>
        /// The argument texts of the call whose '(' is just before start.
        /// </summary>
        static List<string> Args(string s, int start)
        {
            var args = new List<string>();
            int depth = 0, from = start;
            for (int i = start; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '"' || c == '\'')
                    for (i++; s[i] != c; i++) { if (s[i] == '\\') i++; }
                else if (c == '(' || c == '[' || c == '{') depth++;
                else if ((c == ',' && depth == 0) || ((c == ')' || c == ']' || c == '}') && depth-- == 0))
                {
                    args.Add(s.Substring(from, i - from).Trim());
                    if (c != ',') return args;
                    from = i + 1;
                }
            }
            return args;
        }

        /// <summary>
        /// Each (key, argument count) of a string.Format whose format is a resource text, given
        /// directly or through a variable that holds it at the call.
        /// </summary>
        static IEnumerable<Tuple<string, int>> FormattedUses(string s)
        {
            foreach (Match f in Regex.Matches(s, @"[Ss]tring\.Format\s*\("))
            {
                var args = Args(s, f.Index + f.Length);
                Match k = Regex.Match(args[0], "^(?:[\\w.]+\\.)?" + KeyArg + "$");
                if (k.Success) { yield return Tuple.Create(Key(k), args.Count - 1); continue; }
                if (!Regex.IsMatch(args[0], @"^\w+$")) continue;
                // Walk back over the assignments of the variable that reach the call: stop at a
                // declaration, at one that is not a resource text or whose value is read before.
                string v = Regex.Escape(args[0]);
                int end = s.LastIndexOfAny(new[] { ';', '{', '}' }, f.Index) + 1;
                foreach (Match a in Regex.Matches(s.Substring(0, end), @"(?<![\w.])" + v + @"\s*=(?!=)[^;]*;").Cast<Match>().Reverse())
                {
                    if (Regex.IsMatch(s.Substring(a.Index + a.Length, end - a.Index - a.Length), @"(?<![\w.])" + v + @"\b")) break;
                    k = Regex.Match(a.Value, @"=\s*(?:[\w.]+\.)?" + KeyArg + @"\s*;$");
                    if (!k.Success) break;
                    yield return Tuple.Create(Key(k), args.Count - 1);
                    if (Regex.IsMatch(s.Substring(Math.Max(0, a.Index - 8), Math.Min(8, a.Index)), @"(?:string|String|var)\s+$")) break;
                    end = a.Index;
                }
            }
        }

        [Fact]
        public void EveryKeyTheCodeAsksForHasAText()
        {
            var missing = Sources().SelectMany(s => Regex.Matches(s, KeyArg).Cast<Match>().Select(Key))
                .Distinct().Where(k => Rm.GetString(k) == null).ToList();
            Assert.Empty(missing);
        }

        [Fact]
        public void EachFormattedTextTakesItsCallersArguments()
        {
            var uses = Sources().SelectMany(FormattedUses).Distinct().ToList();
            Assert.NotEmpty(uses);
            var bad = uses.Where(u =>
            {
                try { string.Format(Rm.GetString(u.Item1), Enumerable.Repeat((object)"x", u.Item2).ToArray()); return false; }
                catch (FormatException) { return true; }
            }).ToList();
            Assert.Empty(bad);
        }
    }
}
