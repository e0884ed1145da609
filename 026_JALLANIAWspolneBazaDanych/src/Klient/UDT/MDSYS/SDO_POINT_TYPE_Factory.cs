/*
 * Registers the factory that ODP.NET uses to create SDO_POINT_TYPE instances for the point object
 * nested in SDO_GEOMETRY.
 */
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;

namespace JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS
{
	[OracleCustomTypeMapping( "MDSYS.SDO_POINT_TYPE" )]
	public class SDO_POINT_TYPE_Factory : OracleCustomTypeFactoryBase< SDO_POINT_TYPE > { }
}
