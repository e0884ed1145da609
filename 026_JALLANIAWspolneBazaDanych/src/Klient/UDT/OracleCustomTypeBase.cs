/*
 * Shared base for Oracle object mappings. ODP.NET calls FromCustomObject when sending an object
 * and ToCustomObject when reading one. Each call wraps the connection and the native object
 * pointer in a new Context and hands it to the subclass's Map method. Context is the only path to
 * OracleUdt; it skips nulls on write and turns DBNull into a default value on read. The
 * self-referencing generic constraint with new() lets static members create the concrete subclass.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;

namespace JALLANIA.Wspolne.BazaDanych.Klient.UDT
{
	[Serializable]
	public abstract class OracleCustomTypeBase< T > : IUDT, INullable, IOracleCustomType, IXmlSerializable where T : OracleCustomTypeBase< T >, new()
	{
		/// <summary>
		/// Set only by Null. Because the field is excluded from serialization, a deserialized
		/// instance reports IsNull as false.
		/// </summary>
		[NonSerialized]
		private bool _isNull;

		public abstract string TypeName { get; }

		protected abstract void MapFromCustomObject( Context ctx );
		protected abstract void MapToCustomObject( Context ctx );

		public virtual bool IsNull { get { return _isNull; }}

		/// <summary>
		/// Builds a new instance marked as null on every access, so callers never share one null
		/// object.
		/// </summary>
		public static T Null
		{
			get
			{
				T val = new T();
				val._isNull = true;

				return val;
			}
		}

		public static T Parse( string val )
		{
			return new T();
		}

		public void ReadXml( XmlReader reader ) { }
		public void WriteXml( XmlWriter writer ) { }

		public XmlSchema GetSchema() { return null; }

		public void FromCustomObject( OracleConnection con, IntPtr pUdt ) { MapFromCustomObject( new Context( con, pUdt ) ); }
		public void ToCustomObject( OracleConnection con, IntPtr pUdt ) { MapToCustomObject( new Context( con, pUdt ) ); }

		protected OracleCustomTypeBase() { }

		protected sealed class Context
		{
			private OracleConnection _connection;
			private IntPtr _pUdt;

			public Context( OracleConnection connection, IntPtr pUdt )
			{
				_connection = connection;
				_pUdt = pUdt;
			}

			/// <summary>
			/// Null values are not passed on, so the attribute stays unwritten. For non-nullable
			/// value types this check always passes.
			/// </summary>
			public void SetValue< U >( string oracleColumnName, U value )
			{
				if( value != null )
					OracleUdt.SetValue( _connection, _pUdt, oracleColumnName, value );
			}

			public void SetValue< U >( int oracleColumnId, U value )
			{
				if( value != null )
					OracleUdt.SetValue( _connection, _pUdt, oracleColumnId, value );
			}

			/// <summary>
			/// Returns default(U) for a database NULL. That is null for reference and nullable
			/// types but zero for plain value types. If the stored value is not a U, the cast
			/// throws InvalidCastException.
			/// </summary>
			public U GetValue< U >( string oracleColumnName )
			{
				if( OracleUdt.IsDBNull( _connection, _pUdt, oracleColumnName ) )
					return default( U );
				else
					return ( U )OracleUdt.GetValue( _connection, _pUdt, oracleColumnName );
			}

			public U GetValue< U >( int oracleColumnId )
			{
				if( OracleUdt.IsDBNull( _connection, _pUdt, oracleColumnId ) )
					return default( U );
				else
					return ( U )OracleUdt.GetValue( _connection, _pUdt, oracleColumnId );
			}

			public void SetArray< U >( int oracleColumnId, U[] value, OracleUdtStatus[] status )
			{
				OracleUdt.SetValue( _connection, _pUdt, oracleColumnId, value, status );
			}

			/// <summary>
			/// Returns the elements together with their per-element statuses, which come back
			/// through the out parameter of a single read.
			/// </summary>
			public Tuple< U[], OracleUdtStatus[] > GetArray< U >( int oracleColumnId )
			{
				object status = null;
				U[] value = ( U[] )OracleUdt.GetValue( _connection, _pUdt, oracleColumnId, out status );

				return Tuple.Create( value, ( OracleUdtStatus[] )status );
			}
		}
	};
}
