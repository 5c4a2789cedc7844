// The command language of a run (README.md): builds objects from the game's classes and fills their fields as a
// scene would, sets and prints values, calls handlers, sends trigger messages and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace Example
{
    /// <summary>
    /// Holds the state of one run: the assets made so far, the current line number and the error
    /// count. Objects themselves are found through EngineLoop.AllObjects, not stored here.
    /// </summary>
    public class Runner
    {
        /// <summary>
        /// Fill only walks base types that live in this assembly. TryType searches it before the
        /// engine assembly, so a game type wins over an engine type with the same name.
        /// </summary>
        private static readonly Assembly GameAssembly = typeof(GAME).Assembly;
        private static readonly Assembly EngineAssembly = typeof(GameObject).Assembly;
        /// <summary>
        /// Used for member and method lookup, so statics and instance members of any visibility are
        /// all reachable from a path.
        /// </summary>
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>Array fields get this many elements: enough for every index the scripts use.</summary>
        private static readonly Dictionary<string, int> ArrayLengths = new Dictionary<string, int>
        {
            { "INFO_CATEGORY", 10 }, { "CARGO_CATEGORY_LIST", 10 }, { "START_POS", 0 }, { "DRIVER_NAME", 5 }, { "DRIVER_XP", 5 },
            { "DRIVER_MONEY", 5 }, { "DRIVER_STATUS", 5 }, { "PASSENGER_PREFAB", 4 }, { "PARKING_KUBOK", 3 }, { "RALLY_KUBOK", 3 },
            { "RACING_KUBOK", 3 }, { "VOSXOD_KUBOK", 3 }, { "TRAFFIC_KUBOK", 3 }, { "WATER_WHEEL", 7 }, { "STATIC_", 11 }, { "DYNAMIC_", 11 },
        };
        /// <summary>
        /// Applies to any array field whose name is not a key in ArrayLengths; for example, a
        /// GameObject[] field named X gets 4 filled elements.
        /// </summary>
        private const int DefaultArrayLength = 4;

        /// <summary>
        /// Non-component Objects that Make created, keyed by their dotted name such as "Truck.MAT"
        /// or "Truck.MATS[2]". Root and Parse look a name up here only after FindObject finds no
        /// object.
        /// </summary>
        private readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        /// <summary>
        /// Counts from 1 and is only used in error messages. Execute called on its own reports
        /// whatever count the last Run left.
        /// </summary>
        private int lineNumber;
        public int Errors { get; private set; }

        public void Run(string script)
        {
            // Errors is not reset here, so it keeps counting across calls to Run.
            lineNumber = 0;
            // Removing \r lets CRLF scripts work. Blank and comment-only lines still advance
            // lineNumber, so reported numbers match the file's lines.
            foreach (var raw in script.Replace("\r", "").Split('\n'))
            {
                lineNumber++;
                Execute(raw);
            }
        }

        public void Execute(string raw)
        {
            // Comments are cut before trimming, so a line holding only a comment counts as empty
            // and is skipped without an error.
            var line = StripComment(raw).Trim();
            if (line.Length == 0) return;
            try
            {
                // After the trim the line starts with a non-space character, so Split yields at
                // least one word and words[0] exists.
                var words = Split(line);
                Command(words[0], words.Skip(1).ToArray());
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                // A failing line adds one to Errors and the run continues with the next line; Main
                // turns any nonzero count into exit code 1. The loop above unwraps reflection's
                // TargetInvocationException so the message is the real one.
                Errors++;
                EngineLoop.Print("[run error] line " + lineNumber + ": " + line + ": " + e.Message);
            }
            // This runs whether or not the line failed, so the error text printed above is flushed
            // with the rest of the line's output.
            if (!EngineLoop.InFrame) EngineLoop.Flush();
        }

        /// <summary>
        /// Argument counts are not checked: a missing argument throws IndexOutOfRangeException,
        /// which Execute reports as a run error for that line.
        /// </summary>
        private void Command(string verb, string[] args)
        {
            switch (verb)
            {
                case "new": New(args[0], args.Skip(1).Select(FindType).ToArray()); break;
                case "tag": Obj(args[0]).tag = args[1]; break;
                case "active": Obj(args[0]).SetActive(bool.Parse(args[1])); break;
                case "set": Set(args[0], args[1]); break;
                case "call": Call(args[0], args.Skip(1).ToArray()); break;
                case "enter": Trigger("OnTriggerEnter", args[0], args[1]); break;
                case "stay": Trigger("OnTriggerStay", args[0], args[1]); break;
                case "exit": Trigger("OnTriggerExit", args[0], args[1]); break;
                case "press": Input.Press(args[0]); break;
                // Without an explicit index, SceneIndex takes the scene's build index, or a fresh
                // one past the highest known.
                case "scene": SceneManager.SetLoaded(args[0], args.Length > 1 ? int.Parse(args[1]) : SceneIndex(args[0])); break;
                case "frames": EngineLoop.Frames(int.Parse(args[0])); break;
                // Seconds become a whole number of frames; Math.Round sends halves to the even
                // neighbour.
                case "seconds": EngineLoop.Frames((int)Math.Round(float.Parse(args[0], CultureInfo.InvariantCulture) / Time.FrameLength)); break;
                case "seed": UnityEngine.Random.InitState(int.Parse(args[0])); break;
                case "print": Print(args); break;
                default: throw new InvalidOperationException("unknown command " + verb);
            }
        }

        private static int SceneIndex(string name)
        {
            foreach (var p in SceneManager.BuildScenes) if (p.Value == name) return p.Key;
            // Max throws when BuildScenes is empty, so an unknown scene name then fails the line.
            return SceneManager.BuildScenes.Keys.Max() + 1;
        }

        // ---- objects ----

        /// <summary>A new active object (its missing parents made on the way) with these components, filled as a scene would.</summary>
        public GameObject New(string path, params Type[] types)
        {
            // For "A/B/C", the prefixes "A" and "A/B" are looked up in turn, and each missing one
            // is built empty under the previous. "A" has no slash, so it matches an object of that
            // name at any depth.
            var parts = path.Split('/');
            Transform parent = null;
            for (int i = 0; i < parts.Length - 1; i++)
            {
                var existing = FindObject(string.Join("/", parts.Take(i + 1)));
                parent = existing != null ? existing.transform : Build(parts[i], parent, new Type[0]).transform;
            }
            // The last part is always built anew, even when an object with that path exists;
            // FindObject then keeps returning the one made first.
            return Build(parts[parts.Length - 1], parent, types);
        }

        /// <summary>
        /// The scene flag is true only for objects that Make builds to fill fields. Objects named
        /// in a path are built with false.
        /// </summary>
        private GameObject Build(string name, Transform parent, Type[] types, bool scene = false)
        {
            var go = new GameObject(name);
            // Components are added and filled while the object is inactive. It is activated only
            // afterwards, so activation sees fields already filled.
            go.SetActive(false);
            go.handsOutComponents = scene;
            go.transform.SetParent(parent, false);
            // ToList adds every component before any is filled, so Make can find a sibling game
            // component instead of building another.
            var added = types.Select(go.AddComponent).ToList();
            foreach (var c in added) Fill(c, name);
            go.SetActive(true);
            return go;
        }

        /// <summary>Gives each empty field that the inspector shows an object, as the scene's objects would be.</summary>
        private void Fill(Component c, string owner)
        {
            // Walks from the runtime type up through its base types while they are in the game
            // assembly. DeclaredOnly makes each field appear once, at the level that declares it.
            for (var type = c.GetType(); type != null && type.Assembly == GameAssembly; type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Only fields the inspector would show are filled: public ones, or private
                    // ones marked [SerializeField]. Fields of non-Object types are left as they
                    // are.
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    if (f.IsInitOnly || f.GetCustomAttribute<NonSerializedAttribute>() != null) continue;
                    // For owner "Truck" and field "WHEEL", this gives "Truck.WHEEL", and element 2
                    // becomes "Truck.WHEEL[2]". These names are what print and set later use.
                    string name = owner + "." + f.Name;
                    if (f.FieldType.IsArray && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
                    {
                        var arr = (Array)f.GetValue(c);
                        if (arr == null)
                        {
                            // An array already present keeps its length and only its null slots
                            // are filled. A length of 0, as for START_POS, gives an empty array.
                            arr = Array.CreateInstance(f.FieldType.GetElementType(), ArrayLengths.TryGetValue(f.Name, out var n) ? n : DefaultArrayLength);
                            f.SetValue(c, arr);
                        }
                        for (int i = 0; i < arr.Length; i++)
                            if (arr.GetValue(i) == null) arr.SetValue(Make(f.FieldType.GetElementType(), name + "[" + i + "]"), i);
                    }
                    else if (typeof(Object).IsAssignableFrom(f.FieldType) && (Object)f.GetValue(c) == null)
                        f.SetValue(c, Make(f.FieldType, name));
                }
        }

        /// <summary>
        /// GameObject and Transform fields get a new root object. Components get a new object
        /// holding just that component, except game components that already exist somewhere. Any
        /// other Object type becomes an asset.
        /// </summary>
        private Object Make(Type type, string name)
        {
            if (type == typeof(GameObject)) return Build(name, null, new Type[0], true);
            if (type == typeof(Transform)) return Build(name, null, new Type[0], true).transform;
            if (typeof(Component).IsAssignableFrom(type))
            {
                // A game component is shared: the first one of that type found in
                // EngineLoop.AllObjects is reused. Engine components always get a new object.
                if (type.Assembly == GameAssembly)
                {
                    var existing = EngineLoop.AllObjects.Select(g => g.GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType))
                        .FirstOrDefault(x => x != null);
                    if (existing != null) return existing;
                }
                return Build(name, null, new[] { type }, true).GetComponent(type);
            }
            // Needs a public parameterless constructor, or Activator throws. A second asset with
            // the same name replaces the first in assets.
            var asset = (Object)Activator.CreateInstance(type);
            asset.name = name;
            assets[name] = asset;
            return asset;
        }

        /// <summary>An object by name or by path A/B/C, active or not (the first made wins).</summary>
        public static GameObject FindObject(string name)
        {
            // A path is matched from the leaf upward against each object's chain of parents.
            if (name.Contains('/'))
            {
                var parts = name.Split('/');
                foreach (var go in EngineLoop.AllObjects)
                {
                    var t = go.transform;
                    bool ok = true;
                    // For "A/B/C" this checks the object's name is C, its parent's is B and its
                    // grandparent's is A. t then steps once past A.
                    for (int i = parts.Length - 1; i >= 0 && ok; i--, t = t?.parent)
                        ok = t != null && t.name == parts[i];
                    // t == null means A has no parent, so a path only matches when it starts at a
                    // root object.
                    if (ok && t == null) return go;
                }
                return null;
            }
            // Without a slash, the first object made with that name wins, whatever its parent.
            return EngineLoop.AllObjects.FirstOrDefault(g => g.name == name);
        }

        private GameObject Obj(string name)
        {
            return FindObject(name) ?? throw new InvalidOperationException("no object " + name);
        }

        public static Type FindType(string name)
        {
            return TryType(name) ?? throw new InvalidOperationException("no type " + name);
        }

        /// <summary>
        /// Matches the short or full name of a public, non-nested type. Types in the game assembly
        /// come first.
        /// </summary>
        private static Type TryType(string name)
        {
            return GameAssembly.GetTypes().Concat(EngineAssembly.GetTypes())
                .FirstOrDefault(t => (t.Name == name || t.FullName == name) && !t.IsNested && t.IsPublic);
        }

        // ---- paths ----

        /// <summary>A place a path names: a member (field, property, array element) of an object, or a pref.</summary>
        private class Place
        {
            /// <summary>
            /// Null when the member is static.
            /// </summary>
            public object Target;
            public MemberInfo Member;
            /// <summary>
            /// -1 means the whole member; 0 or more means that element of the array it holds.
            /// </summary>
            public int Index = -1;
            /// <summary>
            /// The place Target was read from. Set uses it to write a changed struct back into its
            /// holder.
            /// </summary>
            public Place Parent;
            /// <summary>
            /// Set only for prefs.KEY paths; then Member stays null.
            /// </summary>
            public string Pref;
            /// <summary>
            /// A component reached by its type name; Get returns it directly.
            /// </summary>
            public object Constant;

            public Type Type
            {
                get
                {
                    // With an index, the element type is used, so set parses a value for one
                    // element rather than the array.
                    var t = Member is FieldInfo f ? f.FieldType : ((PropertyInfo)Member).PropertyType;
                    return Index >= 0 ? t.GetElementType() : t;
                }
            }

            public object Get()
            {
                if (Constant != null) return Constant;
                if (Pref != null)
                    return PlayerPrefs.All.Where(p => p.Key == Pref).Select(p => p.Value).FirstOrDefault();
                var v = Member is FieldInfo f ? f.GetValue(Target) : ((PropertyInfo)Member).GetValue(Target);
                return Index >= 0 ? ((Array)v).GetValue(Index) : v;
            }

            public void Set(object value)
            {
                // Reads the whole array through an unindexed place and writes into it; the element
                // change lands in the array the member holds.
                if (Index >= 0) { ((Array)new Place { Target = Target, Member = Member }.Get()).SetValue(value, Index); return; }
                if (Member is FieldInfo f) f.SetValue(Target, value); else ((PropertyInfo)Member).SetValue(Target, value);
                // A struct held by value is written back into its holder.
                if (Parent != null && Target != null && Target.GetType().IsValueType) Parent.Set(Target);
            }
        }

        /// <summary>Splits a path into its root (an object, asset, component or type) and the members after it.</summary>
        private object Root(string path, out List<string> rest, out Type staticType)
        {
            // Object names may contain dots, so the longest prefix is tried first: for "A.B.c"
            // that is "A.B.c", then "A.B", then "A". Objects are checked before assets.
            var parts = SplitPath(path);
            staticType = null;
            for (int k = parts.Count; k >= 1; k--)
            {
                string name = string.Join(".", parts.Take(k));
                object root = FindObject(name);
                if (root == null && assets.TryGetValue(name, out var asset)) root = asset;
                if (root == null) continue;
                rest = parts.Skip(k).ToList();
                // A following segment that names a component type by its own or a base type's name
                // selects that component and is consumed.
                if (root is GameObject go && rest.Count > 0)
                {
                    string first = rest[0];
                    var component = go.GetComponents<Component>().FirstOrDefault(c => TypeMatches(c.GetType(), first));
                    if (component != null) { rest.RemoveAt(0); return component; }
                    // An object that shares its name with a type: GAME.PLAYER_MONEY is the static.
                    bool member = typeof(GameObject).GetMember(first.Split('[')[0]).Length > 0;
                    // Example: an object named GAME with path GAME.PLAYER_MONEY. PLAYER_MONEY is
                    // no GameObject member and GAME is a type, so the static is used. This happens
                    // only when the root is the first segment alone.
                    if (!member && k == 1 && TryType(parts[0]) != null) break;
                }
                return root;
            }
            // Reached when no object or asset matches; FindType throws if the first segment names
            // no type either.
            staticType = FindType(parts[0]);
            rest = parts.Skip(1).ToList();
            return null;
        }

        private static bool TypeMatches(Type t, string name)
        {
            // Compares short names up the base chain, so "MonoBehaviour" matches any script on the
            // object.
            for (; t != null; t = t.BaseType) if (t.Name == name) return true;
            return false;
        }

        private static List<string> SplitPath(string path)
        {
            // Dots inside [..] belong to the segment.
            var parts = new List<string>();
            // For "a.b[c.d].e" this yields a, b[c.d], e. An empty path yields one empty segment.
            int depth = 0, start = 0;
            for (int i = 0; i < path.Length; i++)
            {
                if (path[i] == '[') depth++;
                else if (path[i] == ']') depth--;
                else if (path[i] == '.' && depth == 0) { parts.Add(path.Substring(start, i - start)); start = i + 1; }
            }
            parts.Add(path.Substring(start));
            return parts;
        }

        private Place Resolve(string path)
        {
            // Everything after the prefix is the key, dots included: "prefs.X.Y" names the key
            // "X.Y".
            if (path.StartsWith("prefs.")) return new Place { Pref = path.Substring(6) };
            var root = Root(path, out var rest, out var staticType);
            if (rest.Count == 0) throw new InvalidOperationException("a path names a value: " + path);
            Place place = null;
            object target = root;
            // For a static root, target stays null and the type comes from staticType.
            Type type = staticType ?? root.GetType();
            foreach (var segment in rest)
            {
                // Each later segment reads the previous place's value. A struct arrives boxed, and
                // place.Parent lets Set write it back.
                if (place != null)
                {
                    target = place.Get();
                    if (target == null) throw new InvalidOperationException(path + ": " + segment + " of null");
                    type = target.GetType();
                }
                // An object held in a field: a component of it is named by its type.
                var component = (target as GameObject)?.GetComponents<Component>().FirstOrDefault(c => TypeMatches(c.GetType(), segment));
                if (component != null) { target = component; type = component.GetType(); place = new Place { Constant = component }; continue; }
                place = Member(type, target, segment, place);
            }
            return place;
        }

        private static Place Member(Type type, object target, string segment, Place parent)
        {
            int index = -1;
            // "name[3]" becomes index 3 on member "name". There is one index per segment, so
            // "a[1][2]" fails in int.Parse.
            int open = segment.IndexOf('[');
            if (open > 0)
            {
                index = int.Parse(segment.Substring(open + 1, segment.Length - open - 2));
                segment = segment.Substring(0, open);
            }
            // Searching each level with DeclaredOnly finds private fields of base types as well.
            // At each level a field is tried before a property.
            for (var t = type; t != null; t = t.BaseType)
            {
                var flags = All | BindingFlags.DeclaredOnly;
                MemberInfo m = t.GetField(segment, flags) ?? (MemberInfo)t.GetProperty(segment, flags);
                if (m != null) return new Place { Target = target, Member = m, Index = index, Parent = parent };
            }
            throw new InvalidOperationException(type.Name + " has no member " + segment);
        }

        // ---- set, call, triggers ----

        private void Set(string path, string text)
        {
            var place = Resolve(path);
            if (place.Pref != null)
            {
                var v = Parse(text, null);
                // With no target type, the value keeps its parsed kind. Example: 5 goes to SetInt,
                // 0.5 to SetFloat, a quoted word is stored without its quotes, true is stored as
                // "True" and null as "".
                if (v is int i) PlayerPrefs.SetInt(place.Pref, i);
                else if (v is float f) PlayerPrefs.SetFloat(place.Pref, f);
                else PlayerPrefs.SetString(place.Pref, v?.ToString() ?? "");
                return;
            }
            // The text is parsed toward the member's type, or the element type when the path ends
            // in an index.
            place.Set(Parse(text, place.Type));
        }

        private void Call(string path, string[] args)
        {
            // Counting top-level segments first means "Truck" alone, with no dot outside brackets,
            // is rejected instead of split.
            int dot = SplitPath(path).Count > 1 ? path.LastIndexOf('.') : -1;
            if (dot < 0) throw new InvalidOperationException("call needs TARGET.METHOD: " + path);
            string method = path.Substring(dot + 1), holder = path.Substring(0, dot);
            object target;
            Type type;
            var root = Root(holder, out var rest, out var staticType);
            // A holder with members after its root is resolved to its current value. Otherwise the
            // root object or component is used, or null with the static type.
            if (rest.Count > 0) { target = Resolve(holder).Get(); type = target.GetType(); }
            else { target = root; type = staticType ?? root.GetType(); }
            MethodInfo m = null;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(All | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            if (m == null) throw new InvalidOperationException(type.Name + " has no method " + method + " taking " + args.Length);
            var values = m.GetParameters().Select((p, i) => Parse(args[i], p.ParameterType)).ToArray();
            object result;
            // An exception thrown inside the called method goes to EngineLoop.Error and does not
            // count in Errors. A bad argument or lookup throws before this and does count.
            try { result = m.Invoke(m.IsStatic ? null : target, values); }
            catch (TargetInvocationException e) { EngineLoop.Error(target ?? type, method, e.InnerException); return; }
            // A returned IEnumerator is started as a coroutine on the target, which must be a
            // MonoBehaviour.
            if (result is IEnumerator routine && target is MonoBehaviour mb) mb.StartCoroutine(routine);
        }

        private void Trigger(string message, string name, string otherName)
        {
            var go = Obj(name);
            var other = Obj(otherName);
            // The collider is added before the activity check, so the other object keeps it even
            // when no message is sent.
            var collider = other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>();
            if (!go.activeInHierarchy) return;
            foreach (var b in go.GetComponents<Behaviour>()) b.Call(message, collider);
        }

        // ---- values ----

        private object Parse(string text, Type type)
        {
            // Literals are tried in this order: null, quoted string, int, float, bool, enum name,
            // object name, asset name. So "3" for an enum field parses as an int and Convert then
            // maps it.
            object v;
            if (text == "null") v = null;
            else if (text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"') v = text.Substring(1, text.Length - 2);
            else if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i)) v = i;
            else if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var f)) v = f;
            else if (text == "true" || text == "false") v = text == "true";
            else if (type != null && type.IsEnum) v = Enum.Parse(type, text);
            else
            {
                var go = FindObject(text);
                if (go != null) v = go;
                else if (assets.TryGetValue(text, out var asset)) v = asset;
                else throw new InvalidOperationException("no value " + text);
            }
            // Prefs pass a null type and get the raw parsed value.
            return type == null ? v : Convert(v, type);
        }

        /// <summary>
        /// Example: setting a float field to 5 gives int 5, which ChangeType turns into 5f; setting
        /// an int field to 2.7 rounds to 3.
        /// </summary>
        private static object Convert(object v, Type type)
        {
            if (v == null || type.IsInstanceOfType(v)) return v;
            if (v is GameObject go)
            {
                if (type == typeof(Transform)) return go.transform;
                if (typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type) ?? throw new InvalidOperationException(go.name + " has no " + type.Name);
            }
            // Handles both an enum given by name and one given by number.
            if (type.IsEnum) return v is string s ? Enum.Parse(type, s) : Enum.ToObject(type, v);
            // A quoted "a,b" gives ["a", "b"]; an empty quoted string gives an empty array.
            if (type == typeof(string[]) && v is string list) return list.Length == 0 ? new string[0] : list.Split(',');
            if (type == typeof(string)) return v.ToString();
            // Throws for a value that cannot convert, such as a GameObject given for an int field.
            return System.Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
        }

        // ---- print ----

        private void Print(string[] args)
        {
            if (args[0] == "prefs")
            {
                foreach (var p in PlayerPrefs.All.Where(p => args.Length < 2 || p.Key.StartsWith(args[1])))
                    EngineLoop.Print("prefs." + p.Key + " = " + Format(p.Value));
                return;
            }
            if (args[0] == "scene")
            {
                var s = SceneManager.GetActiveScene();
                EngineLoop.Print("scene = " + s.name + " (" + s.buildIndex + "), loaded: " + string.Join(", ", SceneManager.LoadedScenes));
                return;
            }
            foreach (var path in args)
            {
                List<string> rest = null;
                // A plain object name that names nothing (an object destroyed, or never made) prints null.
                bool gone = !path.Contains('.') && FindObject(path) == null && TryType(path) == null;
                // A prefs path skips Root, which would find no object or type named prefs.
                var root = path.StartsWith("prefs.") || gone ? null : Root(path, out rest, out _);
                // A path that is only a root, such as an object or an object plus a component
                // type, prints that root itself.
                var value = gone ? null : rest?.Count == 0 && root != null ? root : Resolve(path).Get();
                EngineLoop.Print(path + " = " + Format(value));
            }
        }

        public static string Format(object v)
        {
            // Order matters here: string is tested before IEnumerable, since a string would
            // otherwise print as a list of characters.
            switch (v)
            {
                case null: return "null";
                // A destroyed Object is not null as a reference but is false as a bool, and prints
                // as null.
                case Object o when !o: return "null";
                case GameObject go: return go.name + (go.activeInHierarchy ? " (active)" : " (inactive)");
                case Component c: return c.name + " (" + c.GetType().Name + ")";
                case string s: return "\"" + s + "\"";
                case bool b: return b ? "true" : "false";
                case float f: return f.ToString(CultureInfo.InvariantCulture);
                case double d: return d.ToString(CultureInfo.InvariantCulture);
                // Elements are formatted recursively, so an int[] of 1 and 2 prints as [1, 2].
                case IEnumerable e: return "[" + string.Join(", ", e.Cast<object>().Select(Format)) + "]";
                default: return System.Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        // ---- words ----

        private static string StripComment(string line)
        {
            // Quotes toggle with no escapes, so a # after an odd number of quotes is kept as text.
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '"') quoted = !quoted;
                else if (line[i] == '#' && !quoted) return line.Substring(0, i);
            }
            return line;
        }

        private static List<string> Split(string line)
        {
            var words = new List<string>();
            int i = 0;
            while (i < line.Length)
            {
                if (char.IsWhiteSpace(line[i])) { i++; continue; }
                int start = i;
                // Only a quote at the start of a word opens a quoted word. The word keeps its
                // quotes so Parse sees a string; `"two words"` stays one word.
                if (line[i] == '"')
                {
                    i = line.IndexOf('"', i + 1);
                    if (i < 0) throw new FormatException("unclosed quote");
                    words.Add(line.Substring(start, ++i - start));
                    continue;
                }
                while (i < line.Length && !char.IsWhiteSpace(line[i])) i++;
                words.Add(line.Substring(start, i - start));
            }
            return words;
        }
    }
}
