// Stand-in for ODP.NET's Oracle.DataAccess.Types.OracleUdt (see stubs/Oracle.DataAccess, README.md).
// The driver's native object behind pUdt is an in-memory attribute set here: the stand-in makes one,
// hands its pointer to IOracleCustomType.FromCustomObject / ToCustomObject (UdtObject.Use), and the
// mapping classes read and write its attributes by name or by index through these calls.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Oracle.DataAccess.Client;

namespace Oracle.DataAccess.Types
{
    public static class OracleUdt
    {
        public static void SetValue(OracleConnection con, IntPtr pUdt, string attrName, object value)
        {
            UdtObject.From(pUdt).Attributes[attrName] = value;
        }

        public static void SetValue(OracleConnection con, IntPtr pUdt, int attrIndex, object value)
        {
            UdtObject.From(pUdt).Attributes[attrIndex] = value;
        }

        /// <summary>Sets a collection's elements with their per-element status (null: every element as given).</summary>
        public static void SetValue(OracleConnection con, IntPtr pUdt, int attrIndex, object value, object statusArray)
        {
            var udt = UdtObject.From(pUdt);
            udt.Attributes[attrIndex] = value;
            udt.Statuses[attrIndex] = statusArray;
        }

        public static object GetValue(OracleConnection con, IntPtr pUdt, string attrName)
        {
            return UdtObject.From(pUdt).Get(attrName);
        }

        public static object GetValue(OracleConnection con, IntPtr pUdt, int attrIndex)
        {
            return UdtObject.From(pUdt).Get(attrIndex);
        }

        public static object GetValue(OracleConnection con, IntPtr pUdt, int attrIndex, out object statusArray)
        {
            var udt = UdtObject.From(pUdt);
            object status;
            statusArray = udt.Statuses.TryGetValue(attrIndex, out status) ? status : null;
            return udt.Get(attrIndex);
        }

        public static bool IsDBNull(OracleConnection con, IntPtr pUdt, string attrName)
        {
            return UdtObject.IsNull(UdtObject.From(pUdt).Get(attrName));
        }

        public static bool IsDBNull(OracleConnection con, IntPtr pUdt, int attrIndex)
        {
            return UdtObject.IsNull(UdtObject.From(pUdt).Get(attrIndex));
        }
    }

    /// <summary>The attributes of one database object: by name (string key) or by index (int key); a collection keeps its elements at index 0.</summary>
    internal sealed class UdtObject
    {
        internal readonly Dictionary<object, object> Attributes = new Dictionary<object, object>();
        internal readonly Dictionary<object, object> Statuses = new Dictionary<object, object>();

        /// <summary>Runs the action with a pointer to this object; the pointer is valid only inside it.</summary>
        internal void Use(Action<IntPtr> action)
        {
            var handle = GCHandle.Alloc(this);
            try
            {
                action(GCHandle.ToIntPtr(handle));
            }
            finally
            {
                handle.Free();
            }
        }

        internal static UdtObject From(IntPtr pUdt)
        {
            return (UdtObject)GCHandle.FromIntPtr(pUdt).Target;
        }

        /// <summary>An attribute never set reads as NULL, like an attribute left out of a database object.</summary>
        internal object Get(object key)
        {
            object value;
            return Attributes.TryGetValue(key, out value) && !(value is DBNull) ? value : null;
        }

        internal static bool IsNull(object value)
        {
            var nullable = value as INullable;
            return value == null || (nullable != null && nullable.IsNull);
        }
    }
}
