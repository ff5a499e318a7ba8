/*
 * Registers a drawing routine under the key "ZSD_Z_KJ" that builds a box-shaped solid from numeric
 * parameters and places it in the drawing. The delegate draws two closed rectangles at different
 * depths and lofts a solid between them. It then deletes the rectangles, rotates the solid about Z
 * and moves it to (x, y, z). Both dictionaries are attached to the solid as XData, and the "color"
 * entry sets its colour.
 */
using MainFormWithIterface;

using Mrx.Plugin;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web.UI.WebControls;

using Point = Mrx.Plugin.Point;

namespace DrawMethod_ZSD_Z_KJ
{
    public class DrawMethod_ZSD_Z_KJ:IDrawMethod
    {
        public (string[], Action<Dictionary<string, string>,Dictionary<string, double>,List<ulong>>) DrawMethod()
        {
            return (
                new string[] { "ZSD_Z_KJ" },
                delegate (Dictionary<string, string> s, Dictionary<string, double> d, List<ulong> tempIds)
                {
                    double kjh1 = d["KJH1"];
                    double kjh2 = d["KJH2"];
                    double kjl = d["KJL"];
                    double kjw1 = d["KJW1"];
                    double kjw2 = d["KJW2"];
                    // Degrees become radians; for example a = 90 gives π/2, so Sin(a) = 1 and
                    // outUp equals KJW1.
                    double a = d["a"] * Math.PI / 180;
                    // With a = 90°, a − π/2 cancels and the turn is just 北偏角.
                    double rotateAngle = d["北偏角"] + a - Math.PI / 2;

                    double midDown = kjl / 2;
                    // Dividing a width by Sin(a) gives its extent along x when it is slanted by a.
                    double outUp = kjw1 / Math.Sin(a);
                    double outDown = kjw2 / Math.Sin(a);


                    double x = d["x"];
                    double y = d["y"];
                    double z = d["z"];

                    // The top outline sits at depth −KJH1 and spans x from −(outUp+outDown) to
                    // −outUp, centred on y = 0 with length KJL.
                    Point[] upPoints = new Point[] {
                    new Point(-outUp - outDown,-midDown, -kjh1),
                    new Point(- outUp,-midDown, -kjh1),
                    new Point(- outUp, midDown, -kjh1),
                    new Point(-outUp - outDown, midDown, -kjh1),
                    };

                    // Same footprint lowered by KJH2, so the loft is a straight prism KJH2 tall.
                    Point[] downPoints = new Point[] {
                    new Point(-outUp - outDown,-midDown, -kjh1-kjh2),
                    new Point(- outUp,-midDown, -kjh1-kjh2),
                    new Point(- outUp, midDown, -kjh1-kjh2),
                    new Point(-outUp - outDown, midDown, -kjh1-kjh2),
                    };

                    ulong upPolyId = CCreateObject.CreatePline(ref upPoints[0], upPoints.Length, true);
                    ulong downPolyId = CCreateObject.CreatePline(ref downPoints[0], downPoints.Length, true);
                    ulong[] polyIds = new ulong[] { upPolyId, downPolyId };
                    ulong solidId = CCreateObject.LoftSolid(ref polyIds[0], polyIds.Length);
                    foreach (ulong polyId in polyIds)
                    {
                        CCreateObject.ObjectDelete(polyId);
                    }
                    CCreateObject.ObjectTransform_Z(solidId, rotateAngle);
                    // The move comes after the Z turn, so the turn is applied while the solid
                    // still sits around the origin.
                    CCreateObject.ObjectMove(solidId, new Point(), new Point(x, y, z));
                    foreach (var item in s)
                    {
                        Tools.AddXData(solidId, item.Key, item.Value);
                    }
                    foreach (var item in d)
                    {
                        // Numbers are stored as text, so a key present in both dictionaries is
                        // added twice.
                        Tools.AddXData(solidId, item.Key, item.Value.ToString());
                    }
                    // s must contain "color" in a form WebColorConverter accepts; otherwise this
                    // throws after the solid already exists.
                    Color color = (Color)new WebColorConverter().ConvertFromString(s["color"]);
                    Tools.SetObjectColor(solidId, color.R, color.G, color.B);
                });
        }
    }
}
