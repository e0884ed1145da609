/*
 * Maps Oracle's MDSYS.SDO_GEOMETRY object type to a .NET class so ODP.NET can bind and fetch
 * spatial values. The nested factory is registered for that type name and hands the provider a new
 * instance whenever it reads such a value. ToCustomObject then fills the properties from the
 * native object. FromCustomObject copies them back when the instance is bound as a parameter. The
 * two decimal attributes carry separate IsNull flags because a decimal cannot hold a database
 * NULL, while whole-object nullness is kept apart through IsNull and the Null property.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;  
using System.Xml.Serialization;

using Oracle.DataAccess;
using Oracle.DataAccess.Client; 
using Oracle.DataAccess.Types; 

namespace Pelrenor.Common.Spatial.Oracle
{
    /// <summary>
    /// Represents MDSYS.SDO_GEOMETRY Object Type
    /// </summary>
    [Serializable] 
    public class SDO_GEOMETRY : INullable, IOracleCustomType, IXmlSerializable
    {
        public SDO_GEOMETRY ()
        {
          
            // Both flags start true, so a fresh instance binds NULL for GTYPE and SRID until a
            // caller clears the flag; assigning SDO_GTYPE or SDO_SRID alone does not clear it.
            SDO_GTYPEIsNull = true;
          
            SDO_SRIDIsNull = true;
          
        }

        public SDO_GEOMETRY(string str)
        {
        }
        
        /// <summary>
        /// Set only by the Null property; it defaults to false, so instances built by the
        /// constructor or the factory report themselves as non-null.
        /// </summary>
        private bool m_IsNull;
        public virtual bool IsNull
        {
            get
            {
                return m_IsNull;
            }
        }
        /// <summary>
        /// Each read builds a new instance, so reference comparison against Null cannot match; test
        /// IsNull instead.
        /// </summary>
        public static SDO_GEOMETRY Null
        {
            get
            {
                SDO_GEOMETRY obj = new SDO_GEOMETRY();
                obj.m_IsNull = true;
                return obj;
            }
        }

        
        private decimal m_SDO_GTYPE;
        [OracleObjectMapping("SDO_GTYPE")]
        public decimal SDO_GTYPE
        {
            get
            {
                return m_SDO_GTYPE;
            }
            set
            {
                m_SDO_GTYPE = (decimal) value;
            }
        }
        
        /// <summary>
        /// Companion flag for SDO_GTYPE: FromCustomObject reads it to decide whether to write the
        /// attribute, and ToCustomObject reassigns it on every fetch.
        /// </summary>
        bool m_SDO_GTYPEIsNull;
        public bool SDO_GTYPEIsNull
        {
            get
            {
                return m_SDO_GTYPEIsNull;
            }
            set
            {
                m_SDO_GTYPEIsNull = value;
            }
        }
    
        
        private SDO_ORDINATE_ARRAY m_SDO_ORDINATES;
        [OracleObjectMapping("SDO_ORDINATES")]
        public SDO_ORDINATE_ARRAY SDO_ORDINATES
        {
            get
            {
                return m_SDO_ORDINATES;
            }
            set
            {
                m_SDO_ORDINATES = (SDO_ORDINATE_ARRAY) value;
            }
        }

        
        private SDO_ELEM_INFO_ARRAY m_SDO_ELEM_INFO;
        [OracleObjectMapping("SDO_ELEM_INFO")]
        public SDO_ELEM_INFO_ARRAY SDO_ELEM_INFO
        {
            get
            {
                return m_SDO_ELEM_INFO;
            }
            set
            {
                m_SDO_ELEM_INFO = (SDO_ELEM_INFO_ARRAY) value;
            }
        }

        
        private decimal m_SDO_SRID;
        [OracleObjectMapping("SDO_SRID")]
        public decimal SDO_SRID
        {
            get
            {
                return m_SDO_SRID;
            }
            set
            {
                m_SDO_SRID = (decimal) value;
            }
        }
        
        bool m_SDO_SRIDIsNull;
        public bool SDO_SRIDIsNull
        {
            get
            {
                return m_SDO_SRIDIsNull;
            }
            set
            {
                m_SDO_SRIDIsNull = value;
            }
        }
    
        
        private SDO_POINT_TYPE m_SDO_POINT;
        [OracleObjectMapping("SDO_POINT")]
        public SDO_POINT_TYPE SDO_POINT
        {
            get
            {
                return m_SDO_POINT;
            }
            set
            {
                m_SDO_POINT = (SDO_POINT_TYPE) value;
            }
        }


        //============================================================
        // SDO_GEOMETRYFactory
        // This factory is used for binding SDO_GEOMETRY to a <c>Object Type</c>
        // on the server.
        //============================================================
        [OracleCustomTypeMapping("MDSYS.SDO_GEOMETRY")]
        public class SDO_GEOMETRYFactory : IOracleCustomTypeFactory
        {
            /// <summary>
            /// ODP.NET calls this when it meets a value of the mapped object type, then calls
            /// ToCustomObject on the returned instance to populate it.
            /// </summary>
            public virtual IOracleCustomType CreateObject()
            {
                return new SDO_GEOMETRY();
            }
        }
        
        
        #region IOracleCustomType
       
        public virtual void FromCustomObject(OracleConnection con, IntPtr pUdt)
        {
            // While the flag is set, SDO_GTYPE is not passed to the native object, whatever value
            // the property holds.
            if (!SDO_GTYPEIsNull)
            {
                OracleUdt.SetValue(con, pUdt, "SDO_GTYPE", SDO_GTYPE);
            }
            // The array and point attributes are written on every call, with no null flag guarding
            // them.
            OracleUdt.SetValue(con, pUdt, "SDO_ORDINATES", SDO_ORDINATES);
            OracleUdt.SetValue(con, pUdt, "SDO_ELEM_INFO", SDO_ELEM_INFO);
            if (!SDO_SRIDIsNull)
            {
                OracleUdt.SetValue(con, pUdt, "SDO_SRID", SDO_SRID);
            }
            OracleUdt.SetValue(con, pUdt, "SDO_POINT", SDO_POINT);
        }
        
        
        public virtual void ToCustomObject(OracleConnection con, IntPtr pUdt)
        {
            // The IsDBNull check must come first, because unboxing a database NULL to decimal
            // would throw.
            SDO_GTYPEIsNull = OracleUdt.IsDBNull(con, pUdt, "SDO_GTYPE");
            if (!SDO_GTYPEIsNull)
            {
                SDO_GTYPE = (decimal) OracleUdt.GetValue(con, pUdt, "SDO_GTYPE");
            }
            SDO_ORDINATES = (SDO_ORDINATE_ARRAY) OracleUdt.GetValue(con, pUdt, "SDO_ORDINATES");
            SDO_ELEM_INFO = (SDO_ELEM_INFO_ARRAY) OracleUdt.GetValue(con, pUdt, "SDO_ELEM_INFO");
            // The flag is reassigned on each fetch, so a reused instance does not carry the
            // previous row's null state. When the value is NULL, SDO_SRID itself keeps its earlier
            // value, so read the flag before the number.
            SDO_SRIDIsNull = OracleUdt.IsDBNull(con, pUdt, "SDO_SRID");
            if (!SDO_SRIDIsNull)
            {
                SDO_SRID = (decimal) OracleUdt.GetValue(con, pUdt, "SDO_SRID");
            }
            SDO_POINT = (SDO_POINT_TYPE) OracleUdt.GetValue(con, pUdt, "SDO_POINT");
        }
               
        #endregion
        
     
        #region IXmlSerializable
        
        public virtual void ReadXml(XmlReader reader)
        {
        }

        public virtual void WriteXml(XmlWriter writer)
        {
        }
  
        public virtual System.Xml.Schema.XmlSchema GetSchema()
        {
            // Returning null from GetSchema follows the usual IXmlSerializable convention.
            return null;
        }
        
        #endregion
         
        public override string ToString()
        {
            return "";
        }
      
        public static SDO_GEOMETRY Parse(string str)
        {
            return new SDO_GEOMETRY();
        }
    }
}
