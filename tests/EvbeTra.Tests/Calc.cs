using System;
using System.Collections.Generic;
using System.Linq;
using EvbeTra;
using Xunit;

// The angle mode and the language are process-wide settings, which some tests change.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvbeTra.Tests
{
    /// <summary>
    /// Builds the argument lists that the calculator's parser hands to a Token method.
    /// </summary>
    static class Calc
    {
        /// <summary>
        /// Calls a Token method, as in Run(t => t.Circle, args), on a fresh Token and returns it.
        /// </summary>
        public static Token Run(Func<Token, Func<List<Number>, bool>> method, List<Number> args)
        {
            Token t = new Token();
            method(t)(args);
            return t;
        }

        public static double Val(Func<Token, Func<List<Number>, bool>> method, string command, params double[] values)
        {
            return Run(method, Args(command, values)).Val;
        }

        public static Number Text(string s)
        {
            Number n = new Number();
            n.Read(s);
            return n;
        }

        /// <summary>
        /// The command string "result -> inputs" followed by the inputs.
        /// </summary>
        public static List<Number> Args(string command, params double[] values)
        {
            List<Number> args = Plain(values);
            args.Insert(0, Text(command));
            return args;
        }

        /// <summary>
        /// Plain values, which fill the class's DefaultProperty names.
        /// </summary>
        public static List<Number> Plain(params double[] values)
        {
            return values.Select(v => new Number(v)).ToList();
        }

        public static Number List(IEnumerable<Number> items)
        {
            return new Number { typeFlag = NumTypeFlagSet.List, list = items.ToList() };
        }

        public static Number Matrix(params double[][] rows)
        {
            return List(rows.Select(r => List(r.Select(v => new Number(v)))));
        }

        public static double[][] Rows(Number n)
        {
            return n.list.Select(r => r.list.Select(x => x.Val).ToArray()).ToArray();
        }
    }
}
