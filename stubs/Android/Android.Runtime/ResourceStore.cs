// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: resource ids and values. Ids are
// mapped to (kind, name) through the app's Resource designer class (found by its ResourceDesigner attribute); the
// values are read from the XML files of the Resources/ folder beside the app.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }

    public static class ResourceIdManager
    {
        static bool done;
        public static void UpdateIdValues()
        {
            if (done) return;
            var app = ResourceStore.FindAppDesigner();
            if (app == null) return;
            done = true;
            app.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, Type.EmptyTypes, null)?.Invoke(null, null);
        }
    }

    internal static class ResourceStore
    {
        static readonly object gate = new object();
        static Dictionary<int, (string Kind, string Name)> byId;
        static Dictionary<(string, string), int> byName;
        static Dictionary<(string, string), XElement> values;
        static int assemblyCount;
        internal static Assembly AppAssembly;
        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        static readonly Dictionary<string, string> kinds = new Dictionary<string, string>
        {
            ["String"] = "string", ["Boolean"] = "bool", ["Color"] = "color", ["Dimension"] = "dimen", ["Integer"] = "integer",
            ["Array"] = "array", ["Layout"] = "layout", ["Id"] = "id", ["Menu"] = "menu", ["Drawable"] = "drawable",
            ["Plurals"] = "plurals", ["Style"] = "style", ["Animation"] = "anim", ["Animator"] = "animator", ["Xml"] = "xml",
            ["Raw"] = "raw", ["Mipmap"] = "mipmap", ["Attribute"] = "attr",
        };

        internal static void Reset() { lock (gate) { values = null; } }

        internal static Type FindAppDesigner()
        {
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                foreach (var attr in asm.GetCustomAttributes<ResourceDesignerAttribute>())
                    if (attr.IsApplication) { AppAssembly = asm; return asm.GetType(attr.FullName); }
            return null;
        }

        static void EnsureIds()
        {
            var count = AppDomain.CurrentDomain.GetAssemblies().Length;
            if (byId != null && count == assemblyCount) return;
            assemblyCount = count;
            var designers = new List<Type>();
            var app = FindAppDesigner();
            if (app != null) designers.Add(app);
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (asm.IsDynamic || asm == typeof(ResourceStore).Assembly) continue;
                var n = asm.GetName().Name;
                if (n.StartsWith("System") || n.StartsWith("Microsoft") || n == "netstandard" || n == "mscorlib") continue;
                foreach (var attr in asm.GetCustomAttributes<ResourceDesignerAttribute>())
                    if (asm.GetType(attr.FullName) is Type t && !designers.Contains(t)) designers.Add(t);
                Type[] types;
                try { types = asm.GetExportedTypes(); } catch { continue; }
                foreach (var t in types)
                    if (t.Name == "Resource" && !t.IsNested && t.GetNestedTypes().Any(x => kinds.ContainsKey(x.Name)) && !designers.Contains(t)) designers.Add(t);
            }
            designers.Add(typeof(Android.Resource));
            var ids = new Dictionary<int, (string, string)>();
            var names = new Dictionary<(string, string), int>();
            foreach (var d in designers)
                foreach (var nested in d.GetNestedTypes())
                {
                    if (!kinds.TryGetValue(nested.Name, out var kind)) continue;
                    foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                    {
                        if (f.FieldType != typeof(int) || (d == typeof(Android.Resource) && kind != "color")) continue;
                        var id = (int)f.GetValue(null);
                        if (!ids.ContainsKey(id)) ids[id] = (kind, f.Name);
                        if (!names.ContainsKey((kind, f.Name))) names[(kind, f.Name)] = id;
                    }
                }
            byId = ids;
            byName = names;
        }

        internal static (string Kind, string Name) Name(int id)
        {
            lock (gate)
            {
                EnsureIds();
                byId.TryGetValue(id, out var r);
                return r;
            }
        }

        internal static int Id(string kind, string name)
        {
            lock (gate)
            {
                EnsureIds();
                return byName.TryGetValue((kind, name), out var id) ? id : 0;
            }
        }

        internal static string Root => Path.Combine(StandIn.BaseDirectory, "Resources");

        internal static string FindFile(string folder, string name)
        {
            var dir = Path.Combine(Root, folder);
            if (!Directory.Exists(dir) || name == null) return null;
            var exact = Path.Combine(dir, name + ".xml");
            if (File.Exists(exact)) return exact;
            return Directory.GetFiles(dir, "*.xml").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase));
        }

        internal static string FindFile(int id)
        {
            var (kind, name) = Name(id);
            return kind == null ? null : FindFile(kind, name);
        }

        static Dictionary<(string, string), XElement> Values()
        {
            lock (gate)
            {
                if (values != null) return values;
                var v = new Dictionary<(string, string), XElement>
                {
                    [("color", "White")] = new XElement("color", "#FFFFFFFF"),
                    [("color", "Black")] = new XElement("color", "#FF000000"),
                };
                var dir = Path.Combine(Root, "values");
                if (Directory.Exists(dir))
                    foreach (var file in Directory.GetFiles(dir, "*.xml").OrderBy(f => f, StringComparer.Ordinal))
                        foreach (var e in XDocument.Load(file).Root.Elements())
                        {
                            var name = (string)e.Attribute("name");
                            if (name == null) continue;
                            var kind = e.Name.LocalName;
                            if (kind == "item") kind = (string)e.Attribute("type") ?? "item";
                            if (kind == "string-array" || kind == "integer-array") kind = "array";
                            v[(kind, name)] = e;
                        }
                return values = v;
            }
        }

        internal static XElement Element(int id, string kind)
        {
            var (k, name) = Name(id);
            if (k == null) throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            if (Values().TryGetValue((kind ?? k, name), out var e)) return e;
            throw new Android.Content.Res.Resources.NotFoundException(k + "/" + name);
        }

        /// <summary>Resolves a value or a reference such as @string/x or @color/y.</summary>
        internal static string Resolve(string value, int depth = 0)
        {
            if (value == null || !value.StartsWith("@") || depth > 10) return value;
            var m = Regex.Match(value, @"^@\+?(?:android:)?(\w+)/(\w+)$");
            if (!m.Success) return value;
            var kind = m.Groups[1].Value;
            // Any framework colour other than @android:color/white reads as opaque black here,
            // whatever its real value, and other framework references come back unresolved;
            // Android gives the framework's own values.
            if (value.StartsWith("@android:")) return kind == "color" && m.Groups[2].Value == "white" ? "#FFFFFFFF" : kind == "color" ? "#FF000000" : value;
            return Values().TryGetValue((kind, m.Groups[2].Value), out var e) ? Resolve(Text(e), depth + 1) : value;
        }

        internal static string Text(XElement e)
        {
            var s = string.Concat(e.Nodes().Select(n => n is XText t ? t.Value : n is XElement x ? x.Value : ""));
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"') s = s.Substring(1, s.Length - 2);
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    var c = s[++i];
                    sb.Append(c == 'n' ? '\n' : c == 't' ? '\t' : c);
                }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        /// <summary>A string; a colour reads as its literal "#aarrggbb", as Android coerces it.</summary>
        internal static string String(int id) => Name(id).Kind == "color" ? $"#{ParseColor(Value(id, "color")):x8}" : Resolve(Text(Element(id, "string")));
        internal static string[] Array(int id) => Element(id, "array").Elements("item").Select(i => Resolve(Text(i))).ToArray();
        internal static string Plural(int id, int quantity)
        {
            var items = Element(id, "plurals").Elements("item").ToList();
            // Quantity 0 takes a "zero" item when there is one; Android picks by the locale's
            // plural rules, and in English those give "other" for 0.
            var q = quantity == 0 ? "zero" : quantity == 1 ? "one" : "other";
            var item = items.FirstOrDefault(i => (string)i.Attribute("quantity") == q) ?? items.FirstOrDefault(i => (string)i.Attribute("quantity") == "other") ?? items.First();
            return Resolve(Text(item));
        }
        internal static string Value(int id, string kind) => Resolve(Text(Element(id, kind)));

        internal static int ParseColor(string s)
        {
            s = Resolve(s)?.Trim() ?? "";
            if (!s.StartsWith("#")) throw new ArgumentException("Unknown color: " + s);
            var hex = s.Substring(1);
            if (hex.Length == 3 || hex.Length == 4) hex = string.Concat(hex.Select(c => new string(c, 2)));
            if (hex.Length == 6) hex = "FF" + hex;
            return unchecked((int)uint.Parse(hex, NumberStyles.HexNumber));
        }

        internal static float ParseDimension(string s)
        {
            var m = Regex.Match(Resolve(s) ?? "", @"^\s*(-?[0-9.]+)\s*([a-z]*)\s*$");
            return m.Success ? float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : 0f;
        }

        /// <summary>Formats like java.util.Formatter for the conversions resource strings use (%s %d %f %x %%, %n, %1$s).</summary>
        internal static string Format(string format, object[] args)
        {
            // With no arguments the format comes back untouched, so "%%" stays two characters and
            // "%n" is not turned into a newline; Android's getString with format arguments runs it
            // through java.util.Formatter either way.
            if (args == null || args.Length == 0 || format == null) return format;
            int next = 0;
            return Regex.Replace(format, @"%(?:(\d+)\$)?([-#+ 0,(]*)(\d+)?(?:\.(\d+))?([sSdfxXbcn%])", m =>
            {
                var conv = m.Groups[5].Value;
                if (conv == "%") return "%";
                if (conv == "n") return "\n";
                var index = m.Groups[1].Success ? int.Parse(m.Groups[1].Value) - 1 : next++;
                // A missing argument formats as "null" here, where java.util.Formatter throws
                // MissingFormatArgumentException.
                var arg = index < args.Length ? args[index] : null;
                string text;
                switch (conv)
                {
                    case "d": text = Convert.ToInt64(Unwrap(arg), CultureInfo.InvariantCulture).ToString(m.Groups[2].Value.Contains(",") ? "N0" : "D", CultureInfo.CurrentCulture); break;
                    case "f": text = Convert.ToDouble(Unwrap(arg), CultureInfo.InvariantCulture).ToString("F" + (m.Groups[4].Success ? m.Groups[4].Value : "6"), CultureInfo.CurrentCulture); break;
                    case "x": case "X": text = Convert.ToInt64(Unwrap(arg)).ToString(conv); break;
                    case "S": text = (arg?.ToString() ?? "null").ToUpperInvariant(); break;
                    // %b and %c fall through to ToString. A C# bool then reads "True" or "False",
                    // and null reads "null". java.util.Formatter gives "true" or "false", gives
                    // "false" for null, and gives "true" for any other non-Boolean argument. An
                    // integer given to %c prints as its digits here, while Java prints the
                    // character with that code point.
                    default: text = arg?.ToString() ?? "null"; break;
                }
                if (m.Groups[3].Success)
                {
                    var width = int.Parse(m.Groups[3].Value);
                    text = m.Groups[2].Value.Contains("-") ? text.PadRight(width) : text.PadLeft(width, m.Groups[2].Value.Contains("0") ? '0' : ' ');
                }
                return text;
            });
        }

        static object Unwrap(object arg) => arg is Java.Lang.Object o && !(arg is Java.Lang.String) ? o.ToString() : arg?.ToString() ?? "0";
    }
}
