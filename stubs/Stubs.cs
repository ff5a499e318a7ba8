// Stand-ins for the host's IDrawMethod and the CAD program's Mrx.Plugin.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MainFormWithIterface
{
    public interface IDrawMethod
    {
        (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod();
    }
}

namespace Mrx.Plugin
{
    public record struct Point(double X, double Y, double Z);

    public class CadObject
    {
        public List<Point> Points;
        public Dictionary<string, string> XData = new();
        public byte[] Color;
    }

    public static class CCreateObject
    {
        public static Dictionary<ulong, CadObject> Objects = new();
        private static ulong lastId;

        public static ulong CreatePline(ref Point first, int count, bool closed)
        {
            Objects[++lastId] = new CadObject { Points = Read(ref first, count) };
            return lastId;
        }

        public static ulong LoftSolid(ref ulong first, int count)
        {
            Objects[++lastId] = new CadObject { Points = Read(ref first, count).SelectMany(id => Objects[id].Points).ToList() };
            return lastId;
        }

        private static unsafe List<T> Read<T>(ref T first, int count) where T : unmanaged
        {
            var items = new List<T>();
            fixed (T* item = &first)
            {
                for (int i = 0; i < count; i++)
                {
                    items.Add(item[i]);
                }
            }
            return items;
        }

        public static void ObjectDelete(ulong id)
        {
            Objects.Remove(id);
        }

        public static void ObjectTransform_Z(ulong id, double angle)
        {
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            Objects[id].Points = Objects[id].Points.ConvertAll(p => new Point(p.X * cos - p.Y * sin, p.X * sin + p.Y * cos, p.Z));
        }

        public static void ObjectMove(ulong id, Point from, Point to)
        {
            Objects[id].Points = Objects[id].Points.ConvertAll(p => new Point(p.X + to.X - from.X, p.Y + to.Y - from.Y, p.Z + to.Z - from.Z));
        }
    }

    public static class Tools
    {
        public static void AddXData(ulong id, string key, string value)
        {
            CCreateObject.Objects[id].XData[key] = value;
        }

        public static void SetObjectColor(ulong id, byte r, byte g, byte b)
        {
            CCreateObject.Objects[id].Color = new[] { r, g, b };
        }
    }
}
