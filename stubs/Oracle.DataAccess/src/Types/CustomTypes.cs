// Stand-in for ODP.NET's user-defined type contracts in Oracle.DataAccess.Types: IOracleCustomType,
// IOracleCustomTypeFactory, IOracleArrayTypeFactory, OracleUdtStatus and the mapping attributes
// (see stubs/Oracle.DataAccess, README.md).
using System;
using Oracle.DataAccess.Client;

namespace Oracle.DataAccess.Types
{
    /// <summary>A class mapped to a database object type; the driver moves its attributes through OracleUdt.</summary>
    public interface IOracleCustomType
    {
        void FromCustomObject(OracleConnection con, IntPtr pUdt);
        void ToCustomObject(OracleConnection con, IntPtr pUdt);
    }

    /// <summary>Makes the empty instance the driver fills for a type named by OracleCustomTypeMappingAttribute.</summary>
    public interface IOracleCustomTypeFactory
    {
        IOracleCustomType CreateObject();
    }

    /// <summary>Makes the element and status arrays of a collection type.</summary>
    public interface IOracleArrayTypeFactory
    {
        Array CreateArray(int numElems);
        Array CreateStatusArray(int numElems);
    }

    /// <summary>The null state of one collection element.</summary>
    public enum OracleUdtStatus
    {
        NotNull = 0,
        Null = 1
    }

    /// <summary>Names the database type (e.g. MDSYS.SDO_GEOMETRY) a factory makes objects for.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class OracleCustomTypeMappingAttribute : Attribute
    {
        public OracleCustomTypeMappingAttribute(string udtTypeName)
        {
            UdtTypeName = udtTypeName;
        }

        public string UdtTypeName { get; private set; }
    }

    /// <summary>Names the object type attribute a member holds.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class OracleObjectMappingAttribute : Attribute
    {
        public OracleObjectMappingAttribute(string attributeName)
        {
            AttributeName = attributeName;
        }

        public string AttributeName { get; private set; }
    }

    /// <summary>Marks the member that holds a collection's elements.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class OracleArrayMappingAttribute : Attribute
    {
    }
}
