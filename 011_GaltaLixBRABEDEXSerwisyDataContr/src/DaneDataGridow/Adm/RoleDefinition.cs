/*
 * A data contract that carries one role together with its lists of scenarios, modules, operations
 * and reports. Each list is held by reference and stays null until a caller or the serializer sets
 * it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Adm
{
	[DataContract]
	public class RoleDefinition
	{
		private UR_ROLE _Role;
		private List<UR_SCENARIUSZE> _Scenariusze;
		private List<UR_MODULY> _Moduly;
		private List<UR_OPERACJE> _Operacje;
		private List<R_RAPORTY> _Raporty;

		[DataMember]
		public UR_ROLE Role
		{
			get { return _Role; }
			set { _Role = value; }
		}
		[DataMember]
		public List<UR_SCENARIUSZE> Scenariusze
		{
			get { return _Scenariusze; }
			set { _Scenariusze = value; }
		}
		[DataMember]
		public List<UR_MODULY> Moduly
		{
			get { return _Moduly; }
			set { _Moduly = value; }
		}
		/// <summary>
		/// Operacje and Raporty are private but still marked DataMember. DataContractSerializer
		/// reads and writes them, while code outside the class cannot reach them.
		/// </summary>
		[DataMember]
		private List<UR_OPERACJE> Operacje
		{
			get { return _Operacje; }
			set { _Operacje = value; }
		}
		[DataMember]
		private List<R_RAPORTY> Raporty
		{
			get { return _Raporty; }
			set { _Raporty = value; }
		}
	}
}
