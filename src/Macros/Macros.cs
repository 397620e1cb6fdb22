/*
 * Expands template text: translate first swaps each label in the shared static macros array for
 * its result, then process_braces rewrites each bracketed IF block into the text of its chosen
 * branch. get_statement_parameters splits a block's body into IfThenParameters branches, each
 * parsed by add, and the first branch whose condition holds wins. Since macros go first, a macro
 * result can serve as a condition operand.
 */
using System;
using System.Collections.Generic;

namespace Macros
{
    public class Macro
    {
        public string label;
        public string result;
        public Macro(string l, string r)
        {
            label = l;
            result = r;
        }
    }

    public class ComparisonType
    {
        public ComparisonType() { }

        /// <summary>
        /// add_if only ever sets Equals, NotEquals or Boolean; Unknown stays when no THEN is found,
        /// and it never holds in process_braces.
        /// </summary>
        public static int Equals = 0,
                          NotEquals = 1,
                          LessThan = 2,
                          GreaterThan = 3,
                          Boolean = 4,
                          Unknown = -1;
    }

    public class IfThenParameters
    {
        public string compa;
        public string compb;
        public int comparison;
        public string result;
        public IfThenParameters()
        {
            compa = "";
            compb = "";
            comparison = ComparisonType.Unknown;
            result = "";
        }

        public void add_if(string str)
        {
            int index;

            // "!=" is sought before "=", which would also match inside it and leave "!" on compa;
            // index > 0 ignores an operator at position 0.
            index = str.IndexOf("!=");
            if (index > 0)
            {
                comparison = ComparisonType.NotEquals;
                compb = str.Substring(index + 2, str.Length - (index + 2));
                compa = str.Substring(0, index);
            }
            else
            {
                index = str.IndexOf("=");
                if (index > 0)
                {
                    comparison = ComparisonType.Equals;
                    compb = str.Substring(index + 1, str.Length - (index + 1));
                    compa = str.Substring(0, index);
                }
                else
                {
                    comparison = ComparisonType.Boolean;
                    compa = str;
                    compb = "";
                }
            }

            // Every quote is removed, and comparisons are exact and case-sensitive: "NZ" = NZ
            // holds, but NZ = nz does not.
            compa = compa.Trim().Replace("\"", "");
            compb = compb.Trim().Replace("\"", "");
        }

        public void add_result(string res)
        {
            result = res.Trim().Replace("\"", "");
        }

        /// <summary>
        /// Splits at the first " THEN " with its spaces; without one past position 0 nothing is
        /// set, so comparison stays Unknown.
        /// </summary>
        public void add(string str)
        {
            int index;

            index = str.IndexOf(" THEN ");
            if (index > 0)
            {
                add_if(str.Substring(0, index));
                add_result(str.Remove(0, index + 6));
            }
        }
    }

    public partial class MacroData
    {
        /// <summary>
        /// Shared by all instances; null until the first MacroData is constructed, and emptied by
        /// each new one.
        /// </summary>
        public static Macro[] macros;

        public MacroData()
        {
            Array.Resize(ref macros, 0);
        }

        /// <summary>
        /// Reads macros.Length, so a MacroData must have been constructed first; macros apply in
        /// the order added.
        /// </summary>
        public static void add_macro(string label, string result)
        {
            Array.Resize(ref macros, macros.Length + 1);
            macros[macros.Length - 1] = new Macro(label, result);
        }

        /// <summary>
        /// With start just past an opening "[", counts nested brackets and returns the index of the
        /// matching "]", or -1. Example: "a[b[c]d]e" with start 2 reaches depth 2 at index 3, 1 at
        /// 5 and 0 at 7, returning 7.
        /// </summary>
        static int find_closing_brace(string str, int start)
        {
            int i, j, depth = 1;

            while (depth != 0)
            {
                j = str.IndexOf("[", start);
                i = str.IndexOf("]", start);
                if (j < i && j >= 0) { start = j + 1; depth++; }
                else if (i >= 0) { start = i + 1; depth--; }
                else
                {
                    return -1;
                }
            }
            return (start - 1);
        }

        /// <summary>
        /// Replaces each "[...]" block that holds an IF statement with the result of its first
        /// branch whose condition holds, or else its ELSE text ("" without one); blocks inside it
        /// are resolved first. A block without IF, and the text from an unclosed "[", stay as they
        /// are. Example: [IF [CardIsBusiness] THEN "Dear Sir" ELSE "Hi"].
        /// </summary>
        static string process_braces(string str)
        {
            string output = "";
            int open, close;

            while ((open = str.IndexOf("[")) >= 0 && (close = find_closing_brace(str, open + 1)) >= 0)
            {
                string else_str;
                string inner = str.Substring(open + 1, close - open - 1);
                IfThenParameters[] parameters = get_statement_parameters(inner, out else_str);
                // A block without IF keeps its brackets with its inner blocks resolved; otherwise
                // the ELSE text is the fallback. For the example above with no CardIsBusiness
                // macro, the inner block stays "[CardIsBusiness]", a non-empty Boolean operand, so
                // "Dear Sir" is chosen.
                string result = (parameters.Length == 0) ? "[" + process_braces(inner) + "]" : else_str;

                for (int i = 0; i < parameters.Length; i++)
                {
                    IfThenParameters p = parameters[i];
                    // A Boolean operand is false when it is empty, "false" or "0".
                    bool holds = (p.comparison == ComparisonType.Equals && p.compa == p.compb)
                        || (p.comparison == ComparisonType.NotEquals && p.compa != p.compb)
                        || (p.comparison == ComparisonType.Boolean && p.compa.Length > 0 && p.compa.ToLower() != "false" && p.compa != "0");
                    if (holds) { result = p.result; break; }
                }
                output += str.Substring(0, open) + result;
                str = str.Substring(close + 1);
            }
            return output + str;
        }

        /// <summary>
        /// Macros apply in array order, so later ones also see text produced by earlier ones;
        /// String.Replace throws ArgumentException on an empty label.
        /// </summary>
        public static string replace(string input, Macro[] macros)
        {
            string str = null;
            str = input;
            for (int i = 0; i < macros.Length; i++)
            {
                str = str.Replace(macros[i].label, macros[i].result);
            }
            return str;
        }

        /// <summary>
        /// Returns the branches of one block body in order, with the ELSE text in else_str. Text
        /// before the first "IF " is dropped; with no "IF ", an empty array marks a plain block.
        /// </summary>
        public static IfThenParameters[] get_statement_parameters(string str, out string else_str)
        {
            IfThenParameters[] parameters = null;
            int index;
            string if_str = null;
            string elseif_str = null;

            Array.Resize(ref parameters, 0);
            else_str = "";

            // Nested blocks are resolved first, so the split below sees their results.
            str = process_braces(str);

            index = str.IndexOf("IF ");
            if (index < 0)
            {
                return parameters;
            }
            else
            {
                str = str.Remove(0, index + 3);
                while (str.Length != 0)
                {
                    // " ELSE IF " (9 characters) is tried before " ELSE ", which would also match
                    // it.
                    index = str.IndexOf(" ELSE IF ");
                    if (index >= 0)
                    {
                        elseif_str = str.Substring(0, index);

                        Array.Resize(ref parameters, parameters.Length + 1);
                        parameters[parameters.Length - 1] = new IfThenParameters();
                        parameters[parameters.Length - 1].add(elseif_str);

                        str = str.Remove(0, index + 9);
                    }
                    else
                    {
                        index = str.IndexOf(" ELSE ");
                        if (index >= 0)
                        {
                            if_str = str.Substring(0, index);

                            Array.Resize(ref parameters, parameters.Length + 1);
                            parameters[parameters.Length - 1] = new IfThenParameters();
                            parameters[parameters.Length - 1].add(if_str);

                            str = str.Remove(0, index + 6);

                            else_str = str;
                            str = "";
                        }
                        else
                        {
                            if (str.Length != 0)
                            {
                                Array.Resize(ref parameters, parameters.Length + 1);
                                parameters[parameters.Length - 1] = new IfThenParameters();
                                parameters[parameters.Length - 1].add(str);
                                str = "";
                            }
                        }
                    }
                }

                // Only one enclosing pair of quotes is stripped here, while branch results lose
                // every quote: ELSE ""x"" gives "x".
                else_str = else_str.Trim();
                // remove one level of quotes from the else_string
                if (else_str.Length > 1 && else_str.Substring(0, 1) == "\"" && else_str.Substring(else_str.Length - 1, 1) == "\"")
                {
                    else_str = else_str.Remove(0, 1);
                    else_str = else_str.Remove(else_str.Length - 1, 1);
                }
                return parameters;
            }
        }

        public static string translate(string input)
        {
            string str = null;
            str = input;
            str = replace(str, macros);
            str = process_braces(str);
            return str;
        }
    }
}
