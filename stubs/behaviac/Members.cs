// Stands in for behaviac's reflection and value layer: member and method wrappers (CMemberBase, CFieldInfo,
// CProperyInfo, CMethodBase, Property), the meta-info attributes, void method objects, string ids, property/text
// nodes, and the value comparers and calculators.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Numerics;
using System.Reflection;

namespace behaviac
{
    /// <summary>
    /// Wraps agent fields and properties through reflection so that CMemberBase.Load and Save move
    /// their values to and from ISerializableNode attributes as invariant-culture strings,
    /// converting by MemberType on load. Names become uint ids by hashing, and CStringID equality
    /// compares only those ids, so two names with the same hash count as equal. Void method
    /// wrappers run a stored delegate against the agent named at Load, or else the caller's agent,
    /// and throw NotSupportedException for value operations. Property constructors and
    /// ComputerRegister.Init fill static collections that stay filled until the matching Cleanup
    /// call.
    /// </summary>
    public interface IInstanceMember { }
    public interface IValue { }
    public interface IProperty { }
    public interface IInstantiatedVariable { object GetValueObject(Agent self); }
    public interface ISerializableNode
    {
        void setAttr(string attrName, string attrValue);
        string getAttr(string attrName);
    }

    public class TypeMetaInfoAttribute : Attribute { }
    public class GeneratedTypeMetaInfoAttribute : TypeMetaInfoAttribute { }
    public class MemberMetaInfoAttribute : TypeMetaInfoAttribute { public float Range { get; set; } = 1.0f; }
    public class MethodMetaInfoAttribute : TypeMetaInfoAttribute { public bool IsNamedEvent { get; set; } }

    public class ParamMetaInfoAttribute : TypeMetaInfoAttribute
    {
        public ParamMetaInfoAttribute() { }
        public ParamMetaInfoAttribute(string displayName, string description, string defaultValue) { DefaultValue = defaultValue; }
        public ParamMetaInfoAttribute(string displayName, string description, string defaultValue, float rangeMin, float rangeMax)
            : this(displayName, description, defaultValue)
        {
            RangeMin = rangeMin;
            RangeMax = rangeMax;
        }

        public string DefaultValue { get; private set; }
        public float RangeMin { get; private set; }
        public float RangeMax { get; private set; }
    }

    /// <summary>An id made from a string by hashing it (32-bit FNV-1a).</summary>
    public struct CStringID
    {
        uint m_id;

        public CStringID(string str) { m_id = 0; SetId(str); }

        public void SetId(string str)
        {
            uint h = 2166136261;
            if (str != null) foreach (char c in str) h = (h ^ c) * 16777619;
            m_id = h;
        }

        public uint GetId() { return m_id; }

        public static bool operator ==(CStringID a, CStringID b) { return a.m_id == b.m_id; }
        public static bool operator !=(CStringID a, CStringID b) { return a.m_id != b.m_id; }
        public override bool Equals(object o) { return o is CStringID && ((CStringID)o).m_id == m_id; }
        public override int GetHashCode() { return (int)m_id; }
    }

    public struct CSerializationID
    {
        readonly uint m_id;
        public CSerializationID(string id) { m_id = new CStringID(id).GetId(); }
    }

    public struct CPropertyNode
    {
        readonly Agent m_agent;
        readonly string m_constValue;
        public CPropertyNode(Agent agent, string constValueStr) { m_agent = agent; m_constValue = constValueStr; }
    }

    public struct property_t
    {
        public string name;
        public string value;
        public property_t(string propertyName, string propertyValue) { name = propertyName; value = propertyValue; }
    }

    public class CTextNode : ISerializableNode
    {
        readonly string m_name;
        readonly Dictionary<string, string> m_attrs = new Dictionary<string, string>();

        public CTextNode(string name) { m_name = name; }
        public void setAttr(string attrName, string attrValue) { m_attrs[attrName] = attrValue; }
        public string getAttr(string attrName) { string v; return m_attrs.TryGetValue(attrName, out v) ? v : null; }
    }

    /// <summary>A named member of an agent class; CFieldInfo and CProperyInfo bind it to a field or property.</summary>
    public class CMemberBase
    {
        readonly string m_name;
        readonly MemberMetaInfoAttribute m_meta;

        public CMemberBase(string name, MemberMetaInfoAttribute meta) { m_name = name; m_meta = meta; }

        public string Name { get { return m_name; } }
        public string InstanceName { get; set; }
        public virtual Type MemberType { get { return null; } }

        public virtual bool ISSTATIC() { return false; }
        public virtual string GetClassNameString() { return null; }
        public float GetRange() { return m_meta != null ? m_meta.Range : 1.0f; }
        public uint GetId() { return new CStringID(m_name).GetId(); }
        public uint GetTypeId() { return new CStringID(MemberType == null ? null : MemberType.FullName).GetId(); }

        public virtual object Get(object agentFrom) { throw new NotSupportedException(m_name + " is bound to no field or property"); }
        public virtual void Set(object objectFrom, object v) { throw new NotSupportedException(m_name + " is bound to no field or property"); }

        public void Load(Agent parent, ISerializableNode node)
        {
            string v = node.getAttr(m_name);
            if (v != null) Set(parent, Convert.ChangeType(v, MemberType, CultureInfo.InvariantCulture));
        }

        public void Save(Agent parent, ISerializableNode node) { node.setAttr(m_name, Convert.ToString(Get(parent), CultureInfo.InvariantCulture)); }
    }

    public class CFieldInfo : CMemberBase
    {
        readonly FieldInfo m_field;

        public CFieldInfo(FieldInfo f, MemberMetaInfoAttribute meta) : base(f.Name, meta) { m_field = f; }

        public override Type MemberType { get { return m_field.FieldType; } }
        public override bool ISSTATIC() { return m_field.IsStatic; }
        public override string GetClassNameString() { return m_field.DeclaringType.FullName; }
        public override object Get(object agentFrom) { return m_field.GetValue(agentFrom); }
        public override void Set(object objectFrom, object v) { m_field.SetValue(objectFrom, v); }
    }

    public class CProperyInfo : CMemberBase
    {
        readonly PropertyInfo m_property;

        public CProperyInfo(PropertyInfo p, MemberMetaInfoAttribute meta) : base(p.Name, meta) { m_property = p; }

        public override Type MemberType { get { return m_property.PropertyType; } }
        public override bool ISSTATIC() { return (m_property.GetGetMethod(true) ?? m_property.GetSetMethod(true)).IsStatic; }
        public override string GetClassNameString() { return m_property.DeclaringType.FullName; }
        public override object Get(object agentFrom) { return m_property.GetValue(agentFrom); }
        public override void Set(object objectFrom, object v) { m_property.SetValue(objectFrom, v); }
    }

    public class CMethodBase
    {
        readonly MethodBase m_method;
        readonly MethodMetaInfoAttribute m_meta;
        readonly string m_name;

        public CMethodBase(MethodBase m, MethodMetaInfoAttribute meta, string methodNameOverride)
        {
            m_method = m;
            m_meta = meta;
            m_name = methodNameOverride ?? m.Name;
        }

        public string Name { get { return m_name; } }
        public uint GetId() { return new CStringID(m_name).GetId(); }
        public bool IsNamedEvent() { return m_meta != null && m_meta.IsNamedEvent; }
        public CMethodBase clone() { return (CMethodBase)MemberwiseClone(); }
    }

    public class Property
    {
        static readonly List<Property> ms_properties = new List<Property>();
        readonly CMemberBase m_member;

        public Property(CMemberBase pMember, bool bIsConst)
        {
            m_member = pMember;
            if (pMember != null)
            {
                Name = pMember.Name;
                IsStatic = pMember.ISSTATIC();
            }
            ms_properties.Add(this);
        }

        public IProperty BindingProperty { get; set; }
        public string Name { get; set; }
        public string InstanceName { get; set; }
        public uint VariableId { get { return new CStringID(Name).GetId(); } }
        public bool IsStatic { get; set; }
        public bool IsLocal { get; set; }
        public Type PropertyType { get { return m_member != null ? m_member.MemberType : null; } }
        public string NativeTypeName { get; set; }

        public float GetRange() { return m_member != null ? m_member.GetRange() : 1.0f; }
        public Property clone() { return (Property)MemberwiseClone(); }

        /// <summary>Lets go of every property made so far.</summary>
        public static void Cleanup() { ms_properties.Clear(); }
    }

    /// <summary>A call of a void method on an agent: it runs, and it has no value to read, set, compare or compute.</summary>
    public class CAgentMethodVoidBase : IInstanceMember
    {
        protected string m_instance;
        protected string[] m_params;

        public CAgentMethodVoidBase() { }
        public CAgentMethodVoidBase(CAgentMethodVoidBase rhs)
        {
            m_instance = rhs.m_instance;
            m_params = rhs.m_params;
        }

        /// <summary>Keeps the name of the agent instance to call on (null: the agent given to Run) and the parameters.</summary>
        public virtual void Load(string instance, string[] paramStrs)
        {
            m_instance = instance;
            m_params = paramStrs;
        }

        public int GetCount(Agent self) { return m_params == null ? 0 : m_params.Length; }

        protected Agent Target(Agent self) { return m_instance == null ? self : Agent.GetInstance(m_instance, self.GetContextId()); }

        public virtual void Run(Agent self) { }

        public IValue GetIValue(Agent self) { Run(self); return null; }
        public IValue GetIValue(Agent self, IInstanceMember firstParam) { Run(self); return null; }
        public object GetValueObject(Agent self) { Run(self); return null; }

        static Exception NoValue() { return new NotSupportedException("a void method has no value"); }
        public void SetValue(Agent self, object value) { throw NoValue(); }
        public void SetValue(Agent self, IInstanceMember right) { throw NoValue(); }
        public void SetValue(Agent self, IValue value) { throw NoValue(); }
        public void SetValue(Agent self, IInstanceMember right, int index) { throw NoValue(); }
        public void SetValueAs(Agent self, IInstanceMember right) { throw NoValue(); }
        public bool Compare(Agent self, IInstanceMember right, EOperatorType comparisonType) { throw NoValue(); }
        public void Compute(Agent self, IInstanceMember right1, IInstanceMember right2, EOperatorType computeType) { throw NoValue(); }

        /// <summary>A method whose parameters are given as strings sets no typed parameters on the tree task.</summary>
        public virtual void SetTaskParams(Agent self, BehaviorTreeTask treeTask) { }
    }

    public class CAgentMethodVoid : CAgentMethodVoidBase
    {
        public delegate void FunctionPointer(Agent a);

        readonly FunctionPointer m_fp;

        public CAgentMethodVoid(FunctionPointer f) { m_fp = f; }
        public CAgentMethodVoid(CAgentMethodVoid rhs) : base(rhs) { m_fp = rhs.m_fp; }

        public override void Run(Agent self) { m_fp(Target(self)); }
    }

    public class CAgentStaticMethodVoid : CAgentMethodVoidBase
    {
        public delegate void FunctionPointer();

        readonly FunctionPointer m_fp;

        public CAgentStaticMethodVoid(FunctionPointer f) { m_fp = f; }
        public CAgentStaticMethodVoid(CAgentStaticMethodVoid rhs) : base(rhs) { m_fp = rhs.m_fp; }

        public override void Run(Agent self) { m_fp(); }
    }

    // ---- comparers and calculators ----

    public abstract class ICompareValue<T>
    {
        public bool Equal(T lhs, T rhs) { return EqualityComparer<T>.Default.Equals(lhs, rhs); }
        public bool NotEqual(T lhs, T rhs) { return !Equal(lhs, rhs); }
        public bool Greater(T lhs, T rhs) { return Comparer<T>.Default.Compare(lhs, rhs) > 0; }
        public bool GreaterEqual(T lhs, T rhs) { return Comparer<T>.Default.Compare(lhs, rhs) >= 0; }
        public bool Less(T lhs, T rhs) { return Comparer<T>.Default.Compare(lhs, rhs) < 0; }
        public bool LessEqual(T lhs, T rhs) { return Comparer<T>.Default.Compare(lhs, rhs) <= 0; }
    }

    public class CompareValueBool : ICompareValue<bool> { }
    public class CompareValueInt : ICompareValue<int> { }
    public class CompareValueLong : ICompareValue<long> { }
    public class CompareValueShort : ICompareValue<short> { }
    public class CompareValueByte : ICompareValue<sbyte> { }
    public class CompareValueUInt : ICompareValue<uint> { }
    public class CompareValueULong : ICompareValue<ulong> { }
    public class CompareValueUShort : ICompareValue<ushort> { }
    public class CompareValueUByte : ICompareValue<byte> { }
    public class CompareValueChar : ICompareValue<char> { }
    public class CompareValueFloat : ICompareValue<float> { }
    public class CompareValueDouble : ICompareValue<double> { }
    public class CompareValueString : ICompareValue<string> { }
    public class CompareValueObject : ICompareValue<object> { }
    public static class ComparerRegister { }

    /// <summary>The four operations of an operator node on one value type.</summary>
    public abstract class ComputeValue<T> where T : INumber<T>
    {
        public T Add(T lhs, T rhs) { return lhs + rhs; }
        public T Sub(T lhs, T rhs) { return lhs - rhs; }
        public T Mul(T lhs, T rhs) { return lhs * rhs; }
        public T Div(T lhs, T rhs) { return lhs / rhs; }
    }

    public class ComputeValueInt : ComputeValue<int> { }
    public class ComputeValueLong : ComputeValue<long> { }
    public class ComputeValueShort : ComputeValue<short> { }
    public class ComputeValueByte : ComputeValue<sbyte> { }
    public class ComputeValueUInt : ComputeValue<uint> { }
    public class ComputeValueULong : ComputeValue<ulong> { }
    public class ComputeValueUShort : ComputeValue<ushort> { }
    public class ComputeValueUByte : ComputeValue<byte> { }
    public class ComputeValueFloat : ComputeValue<float> { }
    public class ComputeValueDouble : ComputeValue<double> { }
    public static class OperationUtils { }

    /// <summary>Keeps a calculator for each value type the operator nodes work on.</summary>
    public class ComputerRegister
    {
        static readonly Dictionary<Type, object> ms_computers = new Dictionary<Type, object>();

        public static void Init()
        {
            ms_computers[typeof(int)] = new ComputeValueInt();
            ms_computers[typeof(long)] = new ComputeValueLong();
            ms_computers[typeof(short)] = new ComputeValueShort();
            ms_computers[typeof(sbyte)] = new ComputeValueByte();
            ms_computers[typeof(uint)] = new ComputeValueUInt();
            ms_computers[typeof(ulong)] = new ComputeValueULong();
            ms_computers[typeof(ushort)] = new ComputeValueUShort();
            ms_computers[typeof(byte)] = new ComputeValueUByte();
            ms_computers[typeof(float)] = new ComputeValueFloat();
            ms_computers[typeof(double)] = new ComputeValueDouble();
        }

        public static void Cleanup() { ms_computers.Clear(); }
    }
}
