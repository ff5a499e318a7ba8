// Stand-in for the host program that loads the plug-in.
using MainFormWithIterface;
using Mrx.Plugin;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Example;

public static class Program
{
    public static void Main(string[] args)
    {
        // Each argument must hold an '='. Values that parse as a double become numbers and the
        // rest stay strings. A duplicate key makes ToDictionary throw.
        var pairs = args.Select(arg => arg.Split(new[] { '=' }, 2)).ToLookup(p => double.TryParse(p[1], out _));
        var method = ((IDrawMethod)new DrawMethod_ZSD_Z_KJ.DrawMethod_ZSD_Z_KJ()).DrawMethod();
        Console.WriteLine(string.Join(", ", method.Item1));
        method.Item2(pairs[false].ToDictionary(p => p[0], p => p[1]), pairs[true].ToDictionary(p => p[0], p => double.Parse(p[1])), new List<ulong>());
        foreach (CadObject item in CCreateObject.Objects.Values)
        {
            Console.WriteLine(string.Join(" ", item.Points.Select(p => $"({p.X:0.##}, {p.Y:0.##}, {p.Z:0.##})")) + " " + string.Join(" ", item.XData) + " colour " + string.Join(", ", item.Color));
        }
    }
}
