/*
 * STAND-IN for the render engine's scene (not the engine): the managed objects that the native
 * pointer structs lead to. An item has a name, an owner and attributes; a node adds pins that hold
 * input nodes; a graph holds items. Attribute values are kept as raw bytes of their element type
 * (strings as strings), optionally animated over time. Changes are queued as change events until
 * the change manager's update delivers them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using M = ManagedOctane;

namespace Octane
{
    /// <summary>
    /// Keeps an in-memory model of scene items behind the API structs: each Item adds itself to the
    /// shared Scene.Items list, takes its index there as its handle, and writes that handle into a
    /// small block of unmanaged memory, so Scene.Of can turn a native pointer back into the managed
    /// item. Nodes hold pins whose inputs are other items; an owned input is destroyed and copied
    /// along with its node, while a linked one is only referenced. Graphs hold their items as
    /// children. Attribute values are kept as raw bytes or strings, and once an animation is set,
    /// reads pick a sample by the item's time through Anim.Sample. Adds, deletes, value, connection
    /// and UI-flag changes append events to Scene.Pending under a lock, and ApiItem maps the native
    /// calls onto these objects through the handle.
    /// </summary>
    internal class Anim
    {
        internal float[] Pattern;
        internal float Period, EndTime;
        internal int Type;
        internal ulong NumTimes;
        internal byte[] Data;
        internal string[] Texts;

        /// <summary>
        /// The sample shown at time t: the last pattern time not after t, or t divided by the
        /// period, wrapped by the animation type.
        /// </summary>
        internal int Sample(float t)
        {
            int n = (int)Math.Max(NumTimes, 1), i = 0;
            if (Pattern.Length > 0)
            {
                while (i + 1 < Pattern.Length && Pattern[i + 1] <= t)
                    i++;
            }
            else if (Period > 0)
            {
                i = (int)Math.Floor(t / Period);
            }
            switch ((M.AnimationType)Type)
            {
                case M.AnimationType.Loop:
                    return ((i % n) + n) % n;
                case M.AnimationType.PingPong:
                    i = ((i % (2 * n)) + 2 * n) % (2 * n);
                    return i < n ? i : 2 * n - 1 - i;
                default:
                    return Math.Min(Math.Max(i, 0), n - 1);
            }
        }
    }

    internal class Attr
    {
        internal AttrDef Def;
        internal byte[] Data;
        internal string Text;
        internal string[] Texts = new string[0];
        internal Anim Anim;
        internal bool Dirty;

        internal Attr(AttrDef def)
        {
            Def = def;
            Reset();
        }

        internal void Reset()
        {
            Data = Def.IsArray ? new byte[0] : (byte[])Def.Default.Clone();
            Text = Def.DefaultText;
            Texts = new string[0];
            Anim = null;
        }

        internal byte[] Bytes(float time)
        {
            if (Anim == null || Anim.Data == null)
                return Data;
            int size = Anim.Data.Length / (int)Math.Max(Anim.NumTimes, 1);
            var sample = new byte[size];
            Array.Copy(Anim.Data, Anim.Sample(time) * size, sample, 0, size);
            return sample;
        }

        internal string[] Strings(float time)
        {
            if (Anim == null || Anim.Texts == null)
                return Def.IsArray ? Texts : new[] { Text };
            int size = Anim.Texts.Length / (int)Math.Max(Anim.NumTimes, 1);
            return Anim.Texts.Skip(Anim.Sample(time) * size).Take(size).ToArray();
        }
    }

    internal class Item
    {
        internal readonly int Id;
        internal readonly IntPtr Ptr;
        internal string Name;
        internal Graph Owner;
        internal Node PinOwner;
        internal bool Destroyed;
        internal float Time;
        internal int UiFlags;
        internal IntPtr PluginData;
        internal readonly List<Attr> Attrs = new List<Attr>();

        internal Item(string name, Graph owner, IEnumerable<AttrDef> attrs)
        {
            lock (Scene.Items)
            {
                Id = Scene.Items.Count;
                Scene.Items.Add(this);
            }
            Ptr = Marshal.AllocHGlobal(sizeof(int));
            Marshal.WriteInt32(Ptr, Id);
            Name = name;
            Owner = owner;
            Attrs.AddRange(attrs.Select(d => new Attr(d)));
            if (owner != null)
            {
                owner.Items.Add(this);
                Time = owner.Time;
            }
            Scene.Changed(this, M.ApiChangeManager.ChangeEventType.ITEM_ADDED);
        }

        internal Attr A(int id)
        {
            return Attrs.FirstOrDefault(a => a.Def.Id == id);
        }

        internal Attr Ax(uint index)
        {
            return index < Attrs.Count ? Attrs[(int)index] : null;
        }

        internal Graph Root
        {
            get { return Owner != null ? Owner.Root : PinOwner != null ? PinOwner.Root : this as Graph; }
        }

        internal virtual IEnumerable<Item> Children
        {
            get { return Enumerable.Empty<Item>(); }
        }

        internal virtual void Destroy()
        {
            if (Destroyed)
                return;
            Destroyed = true;
            foreach (var child in Children.ToList())
                child.Destroy();
            if (Owner != null)
                Owner.Items.Remove(this);
            foreach (var node in Scene.Live.OfType<Node>())
            {
                foreach (var pin in node.Pins.Where(p => p.Input == this))
                {
                    pin.Input = null;
                    pin.Owned = false;
                }
            }
            Scene.Changed(this, M.ApiChangeManager.ChangeEventType.ITEM_DELETE);
        }

        internal virtual Item Copy(Graph owner = null)
        {
            return null;
        }

        internal void SetTime(float time)
        {
            Time = time;
            foreach (var child in Children)
                child.SetTime(time);
        }

        internal void Write(Attr attr, byte[] data, bool evaluate)
        {
            if (attr == null)
                return;
            attr.Data = data;
            attr.Anim = null;
            Touched(attr, evaluate);
        }

        internal void Touched(Attr attr, bool evaluate)
        {
            attr.Dirty = !evaluate;
            Scene.Changed(this, M.ApiChangeManager.ChangeEventType.ITEM_VALUE_CHANGED);
        }
    }

    internal class Pin
    {
        internal PinDef Def;
        internal Item Input;
        internal bool Owned;
        internal bool Dirty;
    }

    internal class Node : Item
    {
        internal readonly NodeDef Def;
        internal readonly List<Pin> Pins = new List<Pin>();

        internal Node(NodeDef def, Graph owner, bool configurePins) : base(def.Name, owner, def.Attrs)
        {
            Def = def;
            Pins.AddRange(def.Pins.Select(p => new Pin { Def = p }));
            UpdateDynamicPins();
            if (configurePins)
                ConfigureEmptyPins();
        }

        internal Pin P(int id)
        {
            return Pins.FirstOrDefault(p => p.Def.Id == id);
        }

        internal Pin Px(uint index)
        {
            return index < Pins.Count ? Pins[(int)index] : null;
        }

        internal override IEnumerable<Item> Children
        {
            get { return Pins.Where(p => p.Owned && p.Input != null).Select(p => p.Input); }
        }

        /// <summary>
        /// Adds or removes the dynamic pins so that there are as many as the node's count
        /// attribute asks for.
        /// </summary>
        internal void UpdateDynamicPins()
        {
            if (Def.DynamicPins == null)
                return;
            var count = A(Def.DynamicCountAttr);
            int wanted = (count == null ? 0 : BitConverter.ToInt32(count.Bytes(Time), 0)) * Def.DynamicPins.Length;
            int have = Pins.Count - Def.Pins.Length;
            for (; have < wanted; have++)
                Pins.Add(new Pin { Def = Def.DynamicPins[have % Def.DynamicPins.Length] });
            for (; have > wanted; have--)
            {
                var pin = Pins[Pins.Count - 1];
                Pins.RemoveAt(Pins.Count - 1);
                if (pin.Owned && pin.Input != null)
                    pin.Input.Destroy();
            }
        }

        internal void ConfigureEmptyPins()
        {
            UpdateDynamicPins();
            foreach (var pin in Pins.Where(p => p.Input == null && p.Def.DefaultNodeType != 0))
            {
                var value = Scene.CreateNode(pin.Def.DefaultNodeType, null, true);
                value.PinOwner = this;
                if (pin.Def.Default != null)
                    value.A((int)M.AttributeId.A_VALUE).Data = (byte[])pin.Def.Default.Clone();
                if (pin.Def.DefaultText != null)
                    value.A((int)M.AttributeId.A_VALUE).Text = pin.Def.DefaultText;
                pin.Input = value;
                pin.Owned = true;
            }
        }

        /// <summary>
        /// Whether this node is the given node or takes it as an input somewhere upstream. Each
        /// node is visited once, so a cycle joined without the check ends the walk.
        /// </summary>
        internal bool DependsOn(Node node, HashSet<Node> visited = null)
        {
            visited = visited ?? new HashSet<Node>();
            return this == node || (visited.Add(this) && Pins.Any(p => p.Input is Node && ((Node)p.Input).DependsOn(node, visited)));
        }

        internal void Connect(Pin pin, Node source, bool evaluate, bool doCycleCheck)
        {
            if (pin == null || pin.Input == source)
                return;
            if (doCycleCheck && source != null && source.DependsOn(this))
                return;
            if (pin.Owned && pin.Input != null)
                pin.Input.Destroy();
            pin.Input = source;
            pin.Owned = false;
            pin.Dirty = !evaluate;
            Scene.Changed(this, M.ApiChangeManager.ChangeEventType.CONNECTION_CHANGED);
        }

        internal bool CanConnect(Pin pin, Node source, bool doCycleCheck)
        {
            return pin != null && (source == null || (source.Def.OutType == pin.Def.Type && !(doCycleCheck && source.DependsOn(this))));
        }

        internal T Own<T>(Pin pin, T item) where T : Item
        {
            if (pin == null)
            {
                item.Destroy();
                return null;
            }
            Connect(pin, null, false, false);
            item.PinOwner = this;
            pin.Input = item;
            pin.Owned = true;
            return item;
        }

        /// <summary>
        /// The value node of a pin; an empty pin gets one of the pin's default type when create is set.
        /// </summary>
        internal Node ValueNode(Pin pin, bool create)
        {
            if (pin == null)
                return null;
            if (pin.Input == null && create && pin.Def.DefaultNodeType != 0)
                Own(pin, Scene.CreateNode(pin.Def.DefaultNodeType, null, true));
            return pin.Input as Node;
        }

        internal byte[] PinBytes(Pin pin)
        {
            var node = ValueNode(pin, false);
            var attr = node == null ? null : node.A((int)M.AttributeId.A_VALUE);
            if (attr != null)
                return attr.Bytes(node.Time);
            return pin == null || pin.Def.Default == null ? new byte[0] : pin.Def.Default;
        }

        internal void SetPinBytes(Pin pin, byte[] data, bool evaluate)
        {
            var node = ValueNode(pin, true);
            if (node == null)
                return;
            var attr = node.A((int)M.AttributeId.A_VALUE);
            if (attr == null)
                return;
            var value = (byte[])attr.Data.Clone();
            Array.Copy(data, value, Math.Min(data.Length, value.Length));
            node.Write(attr, value, evaluate);
            pin.Dirty = !evaluate;
        }

        internal string PinText(Pin pin, int attrId)
        {
            var node = ValueNode(pin, false);
            var attr = node == null ? null : node.A(attrId) ?? node.A((int)M.AttributeId.A_FILENAME);
            return attr != null ? attr.Strings(node.Time).FirstOrDefault() : pin == null ? null : pin.Def.DefaultText;
        }

        internal void SetPinText(Pin pin, int attrId, string text, bool evaluate)
        {
            var node = ValueNode(pin, true);
            var attr = node == null ? null : node.A(attrId) ?? node.A((int)M.AttributeId.A_FILENAME);
            if (attr == null)
                return;
            attr.Text = text;
            attr.Anim = null;
            node.Touched(attr, evaluate);
        }

        internal override Item Copy(Graph owner = null)
        {
            var copy = new Node(Def, owner, false) { Name = Name, Time = Time };
            CopyAttrs(this, copy);
            while (copy.Pins.Count < Pins.Count)
                copy.Pins.Add(new Pin { Def = Pins[copy.Pins.Count].Def });
            for (int i = 0; i < Pins.Count; i++)
            {
                var source = Pins[i].Input;
                if (Pins[i].Owned && source != null)
                    copy.Own(copy.Pins[i], source.Copy());
                else
                    copy.Pins[i].Input = source;
            }
            return copy;
        }

        internal static void CopyAttrs(Item from, Item to)
        {
            foreach (var attr in from.Attrs)
            {
                var target = to.A(attr.Def.Id);
                if (target == null)
                    continue;
                target.Data = (byte[])attr.Data.Clone();
                target.Text = attr.Text;
                target.Texts = (string[])attr.Texts.Clone();
                target.Anim = attr.Anim;
            }
        }
    }

    internal class Graph : Item
    {
        internal readonly int Type;
        internal readonly List<Item> Items = new List<Item>();

        internal Graph(int type, Graph owner) : base(((M.NodeGraphType)type).ToString(), owner, Enumerable.Empty<AttrDef>())
        {
            Type = type;
        }

        internal override IEnumerable<Item> Children
        {
            get { return Items; }
        }

        internal IEnumerable<Item> All(bool recurse)
        {
            foreach (var item in Items)
            {
                yield return item;
                var graph = item as Graph;
                if (recurse && graph != null)
                {
                    foreach (var inner in graph.All(true))
                        yield return inner;
                }
            }
        }

        internal override Item Copy(Graph owner = null)
        {
            var graph = new Graph(Type, owner) { Name = Name, Time = Time };
            graph.CopyFrom(this);
            return graph;
        }

        internal void CopyFrom(Graph source)
        {
            foreach (var item in source.Items.ToList())
                item.Copy(this);
        }
    }

    /// <summary>
    /// The registry of all items, by the handle stored in their native structs, and the change
    /// events waiting for the change manager.
    /// </summary>
    internal static unsafe class Scene
    {
        internal static readonly List<Item> Items = new List<Item>();
        internal static readonly List<KeyValuePair<M.ApiChangeManager.ChangeEventType, Item>> Pending = new List<KeyValuePair<M.ApiChangeManager.ChangeEventType, Item>>();

        internal static IEnumerable<Item> Live
        {
            get
            {
                lock (Items)
                    return Items.Where(i => !i.Destroyed).ToList();
            }
        }

        internal static Item Get(int handle)
        {
            lock (Items)
                return Items[handle];
        }

        internal static T Of<T>(void* p) where T : Item
        {
            return p == null ? null : Get(*(int*)p) as T;
        }

        internal static void* Ptr(Item item)
        {
            return item == null ? null : item.Ptr.ToPointer();
        }

        internal static void Changed(Item item, M.ApiChangeManager.ChangeEventType type)
        {
            lock (Pending)
                Pending.Add(new KeyValuePair<M.ApiChangeManager.ChangeEventType, Item>(type, item));
        }

        internal static Node CreateNode(int type, Graph owner, bool configurePins)
        {
            return new Node(Types.Node(type), owner, configurePins);
        }
    }

    public unsafe partial struct ApiItem
    {
        private Item I
        {
            get { return Scene.Get(handle); }
        }

        private Node N
        {
            get { return I as Node; }
        }

        private Attr A(AttributeId id)
        {
            return I.A((int)id);
        }

        internal bool isGraph() { return I is Graph; }
        internal bool isNode() { return I is Node; }
        internal bool isLinker() { return N != null && N.Def.IsLinker; }
        internal bool isInputLinker() { return isLinker() && !N.Def.IsOutputLinker; }
        internal bool isOutputLinker() { return isLinker() && N.Def.IsOutputLinker; }
        internal ApiNodeGraph* toGraph() { return isGraph() ? (ApiNodeGraph*)Scene.Ptr(I) : null; }
        internal ApiNode* toNode() { return isNode() ? (ApiNode*)Scene.Ptr(I) : null; }
        internal void destroy() { I.Destroy(); }
        /// <summary>
        /// Empty in this stub, so the call selects nothing, unlike the engine's API, which selects
        /// the item in its user interface.
        /// </summary>
        internal void select() { }
        internal void evaluate()
        {
            foreach (var attr in I.Attrs)
                attr.Dirty = false;
            if (N != null)
            {
                N.UpdateDynamicPins();
                foreach (var pin in N.Pins)
                    pin.Dirty = false;
            }
        }
        internal void expand() { }
        internal bool collapse() { return false; }
        internal ApiItem* expandOutOfPin() { return null; }

        internal void deleteUnconnectedItems()
        {
            var graph = I as Graph;
            if (graph == null)
                return;
            var nodes = graph.Items.OfType<Node>().ToList();
            foreach (var node in nodes.Where(n => !Scene.Live.OfType<Node>().Any(o => o.Pins.Any(p => p.Input == n))).ToList())
            {
                if (node.Pins.All(p => p.Owned || p.Input == null))
                    node.Destroy();
            }
        }

        internal sbyte* name() { return Native.Str(I.Name); }
        internal sbyte* pluginDataStr() { return Native.Str(I.PluginData == IntPtr.Zero ? "" : I.PluginData.ToString()); }
        internal float time() { return I.Time; }
        internal NodePinType outType() { return (NodePinType)(N != null ? N.Def.OutType : 0); }
        internal ulong uniqueId() { return (ulong)I.Id + 1; }
        internal uint version() { return Engine.Version; }
        internal int getUIOperationsFlags() { return I.UiFlags; }
        internal void setUIOperationsFlags(int flags) { I.UiFlags = flags; Scene.Changed(I, M.ApiChangeManager.ChangeEventType.ITEM_UI_OPERATION_FLAG_CHANGED); }
        internal void* pluginData() { return I.PluginData.ToPointer(); }
        internal void pluginData(void* data) { I.PluginData = new IntPtr(data); }
        internal bool hasOwner() { return I.Owner != null || I.PinOwner != null; }
        internal bool graphOwned() { return I.Owner != null; }
        internal bool pinOwned() { return I.PinOwner != null; }
        internal ApiNodeGraph* getGraphOwner() { return (ApiNodeGraph*)Scene.Ptr(I.Owner); }
        internal ApiRootNodeGraph* getRootGraph() { return (ApiRootNodeGraph*)Scene.Ptr(I.Root); }

        internal uint getNumAttr() { return (uint)I.Attrs.Count; }
        internal bool hasAttr(AttributeId id) { return A(id) != null; }
        internal AttributeId getAttrId(uint index) { var a = I.Ax(index); return (AttributeId)(a == null ? 0 : a.Def.Id); }
        internal sbyte* getAttrName(AttributeId id) { return Native.Str(Types.AttrName((int)id)); }
        internal sbyte* getAttrNameIx(uint index) { return getAttrName(getAttrId(index)); }
        internal AttributeType getAttrType(AttributeId id) { var a = A(id); return (AttributeType)(a == null ? 0 : a.Def.Type); }
        internal AttributeType getAttrTypeIx(uint index) { return getAttrType(getAttrId(index)); }
        internal ApiAttributeInfo* getAttrInfo(AttributeId id) { var a = A(id); return a == null ? Types.NoAttrInfo : a.Def.Info; }
        internal ApiAttributeInfo* getAttrInfoIx(uint index) { return getAttrInfo(getAttrId(index)); }
        internal bool attrsAreDirty() { return I.Attrs.Any(a => a.Dirty); }
        internal bool isDirtyAttr(AttributeId id) { var a = A(id); return a != null && a.Dirty; }
        internal bool isDirtyAttrIx(uint index) { return isDirtyAttr(getAttrId(index)); }

        internal void copyAttrFrom(ApiItem* src, bool evaluate)
        {
            Node.CopyAttrs(Scene.Of<Item>(src), I);
            foreach (var attr in I.Attrs)
                I.Touched(attr, evaluate);
        }

        internal void copyAttrFrom(AttributeId dest, ApiItem* src, AttributeId srcId, bool evaluate)
        {
            var from = Scene.Of<Item>(src).A((int)srcId);
            var to = A(dest);
            if (from == null || to == null)
                return;
            to.Data = (byte[])from.Data.Clone();
            to.Text = from.Text;
            to.Texts = (string[])from.Texts.Clone();
            to.Anim = from.Anim;
            I.Touched(to, evaluate);
        }

        internal void copyAttrFromIx(AttributeId dest, ApiItem* src, uint srcIx, bool evaluate)
        {
            var from = Scene.Of<Item>(src).Ax(srcIx);
            if (from != null)
                copyAttrFrom(dest, src, (AttributeId)from.Def.Id, evaluate);
        }

        internal void clearAllAttr(bool evaluate)
        {
            foreach (var attr in I.Attrs)
                clearAttr((AttributeId)attr.Def.Id, evaluate);
        }

        internal void clearAttr(AttributeId id, bool evaluate)
        {
            var a = A(id);
            if (a == null)
                return;
            a.Reset();
            I.Touched(a, evaluate);
        }

        internal void clearAttrIx(uint index, bool evaluate) { clearAttr(getAttrId(index), evaluate); }

        private byte[] Bytes(AttributeId id, int size)
        {
            var a = A(id);
            var value = new byte[size];
            if (a != null)
            {
                var data = a.Bytes(I.Time);
                Array.Copy(data, value, Math.Min(size, data.Length));
            }
            return value;
        }

        internal bool getBool(AttributeId id) { return Bytes(id, 1)[0] != 0; }
        internal int getInt(AttributeId id) { return BitConverter.ToInt32(Bytes(id, 4), 0); }
        internal long getLong(AttributeId id) { return BitConverter.ToInt64(Bytes(id, 8), 0); }
        internal float getFloat(AttributeId id) { return BitConverter.ToSingle(Bytes(id, 4), 0); }
        internal sbyte* getString(AttributeId id) { var a = A(id); return Native.Str(a == null ? null : a.Strings(I.Time).FirstOrDefault() ?? ""); }
        internal bool getBoolIx(uint index) { return getBool(getAttrId(index)); }
        internal int getIntIx(uint index) { return getInt(getAttrId(index)); }
        internal long getLongIx(uint index) { return getLong(getAttrId(index)); }
        internal float getFloatIx(uint index) { return getFloat(getAttrId(index)); }
        internal sbyte* getStringIx(uint index) { return getString(getAttrId(index)); }

        /// <summary>
        /// Stores the leading bytes of a single value, keeping the rest of the stored value.
        /// </summary>
        private void Store(AttributeId id, byte[] bytes, bool evaluate)
        {
            var a = A(id);
            if (a == null)
                return;
            var value = (byte[])a.Data.Clone();
            if (value.Length < bytes.Length)
                Array.Resize(ref value, bytes.Length);
            Array.Copy(bytes, value, bytes.Length);
            I.Write(a, value, evaluate);
        }

        internal void setAttrValue(AttributeId id, float value, bool evaluate) { Store(id, BitConverter.GetBytes(value), evaluate); }
        internal void setAttrValue(AttributeId id, long value, bool evaluate) { Store(id, BitConverter.GetBytes(value), evaluate); }
        internal void setAttrValue(AttributeId id, int value, bool evaluate) { Store(id, BitConverter.GetBytes(value), evaluate); }
        internal void setAttrValue(AttributeId id, bool value, bool evaluate) { Store(id, BitConverter.GetBytes(value), evaluate); }
        internal void setAttrValueIx(uint index, float value, bool evaluate) { setAttrValue(getAttrId(index), value, evaluate); }
        internal void setAttrValueIx(uint index, long value, bool evaluate) { setAttrValue(getAttrId(index), value, evaluate); }
        internal void setAttrValueIx(uint index, int value, bool evaluate) { setAttrValue(getAttrId(index), value, evaluate); }
        internal void setAttrValueIx(uint index, bool value, bool evaluate) { setAttrValue(getAttrId(index), value, evaluate); }

        internal void getValue(AttributeId id, void* value, uint size) { Native.Copy(Bytes(id, (int)size), value); }

        internal void setValue(AttributeId id, void* value, uint size, bool evaluate)
        {
            Store(id, Native.Bytes(value, size), evaluate);
        }

        internal ulong getArraySize(AttributeId id, uint elementSize) { var a = A(id); return a == null ? 0 : (ulong)a.Bytes(I.Time).Length / elementSize; }
        internal void getArray(AttributeId id, void* values, ulong size) { Native.Copy(Bytes(id, (int)size), values); }

        internal void setArray(AttributeId id, void* values, ulong size, bool evaluate)
        {
            I.Write(A(id), Native.Bytes(values, size), evaluate);
        }

        internal void setString(AttributeId id, sbyte* value, bool evaluate)
        {
            var a = A(id);
            if (a == null)
                return;
            a.Text = Native.Text(value);
            a.Anim = null;
            I.Touched(a, evaluate);
        }

        internal uint getStringArraySize(AttributeId id) { var a = A(id); return a == null ? 0 : (uint)a.Strings(I.Time).Length; }
        internal sbyte* getStringArrayItem(AttributeId id, uint index) { return Native.Str(A(id).Strings(I.Time)[index]); }

        private static string[] Texts(sbyte** values, uint count)
        {
            var texts = new string[count];
            for (int i = 0; i < count; i++)
                texts[i] = Native.Text(values[i]);
            return texts;
        }

        internal void setStringArray(AttributeId id, sbyte** values, uint count, bool evaluate)
        {
            var a = A(id);
            if (a == null)
                return;
            a.Texts = Texts(values, count);
            a.Anim = null;
            I.Touched(a, evaluate);
        }

        private void Animate(AttributeId id, float* pattern, uint patternSize, float period, float endTime, int animType, ulong numTimes, byte[] data, string[] texts, bool evaluate)
        {
            var a = A(id);
            if (a == null)
                return;
            var times = new float[patternSize];
            for (int i = 0; i < patternSize; i++)
                times[i] = pattern[i];
            a.Anim = new Anim { Pattern = times, Period = period, EndTime = endTime, Type = animType, NumTimes = numTimes, Data = data, Texts = texts };
            I.Touched(a, evaluate);
        }

        internal void setAnim(AttributeId id, float* pattern, uint patternSize, float period, float endTime, int animType, ulong numTimes, void* values, ulong size, bool evaluate)
        {
            Animate(id, pattern, patternSize, period, endTime, animType, numTimes, Native.Bytes(values, size), null, evaluate);
        }

        internal void setAnimStrings(AttributeId id, float* pattern, uint patternSize, float period, float endTime, int animType, ulong numTimes, sbyte** values, uint count, bool evaluate)
        {
            Animate(id, pattern, patternSize, period, endTime, animType, numTimes, null, Texts(values, count), evaluate);
        }

        internal void clearAnim(AttributeId id) { var a = A(id); if (a != null) a.Anim = null; }
        internal void clearAnimIx(uint index) { clearAnim(getAttrId(index)); }
        internal bool isAnimated(AttributeId id) { var a = A(id); return a != null && a.Anim != null; }
        internal bool isAnimatedIx(uint index) { return isAnimated(getAttrId(index)); }
    }
}
