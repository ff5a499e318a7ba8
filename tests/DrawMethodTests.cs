using MainFormWithIterface;
using Mrx.Plugin;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Tests;

public class DrawMethodTests
{
    [Fact]
    public void DrawsTurnedMovedColouredSolid()
    {
        var method = ((IDrawMethod)new DrawMethod_ZSD_Z_KJ.DrawMethod_ZSD_Z_KJ()).DrawMethod();
        Assert.Equal(new[] { "ZSD_Z_KJ" }, method.Item1);
        var s = new Dictionary<string, string> { ["color"] = "#102030" };
        var d = new Dictionary<string, double> { ["KJH1"] = 1, ["KJH2"] = 2, ["KJL"] = 4, ["KJW1"] = 1, ["KJW2"] = 2, ["a"] = 30, ["北偏角"] = 2.61799387799149, ["x"] = 5, ["y"] = 7, ["z"] = 5 };
        method.Item2(s, d, new List<ulong>());
        // Single needs the run to delete every other object it creates in the shared static store.
        CadObject solid = CCreateObject.Objects.Values.Single();
        // The stub loft joins its outlines' points, so these are two four-point outlines, at z 4
        // and then at z 2.
        Assert.Equal("7 1 4 7 5 4 3 5 4 3 1 4 7 1 2 7 5 2 3 5 2 3 1 2", string.Join(" ", solid.Points.Select(p => $"{p.X:0.###} {p.Y:0.###} {p.Z:0.###}")));
        Assert.Equal(s.Concat(d.ToDictionary(p => p.Key, p => p.Value.ToString())), solid.XData);
        // #102030 gives 0x10 = 16, 0x20 = 32 and 0x30 = 48.
        Assert.Equal(new byte[] { 16, 32, 48 }, solid.Color);
    }
}
