/*
 * A data contract linking an object to one attachment: the object's id, the id of the link record,
 * a category and a description. All values are nullable and none is checked.
 */
using Pelrenor.Common.Spatial.Geometry;
using System.Runtime.Serialization;
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
	[DataContract]
	public class DDGZalacznik
	{
		private long? _idObiektu;
		private long? _idObiektyZalaczniki;
		private string _kategoria;
		private string _opisZalacznika;
		
		[DataMember]
		public long? IdObiektu 
		{
			get { return _idObiektu; }
			set { _idObiektu = value; }
		}

		[DataMember]
		public long? IdObiektyZalaczniki
		{
			get { return _idObiektyZalaczniki; }
			set { _idObiektyZalaczniki = value; }
		}

		[DataMember]
		public string Kategoria
		{
			get { return _kategoria; }
			set { _kategoria = value; }
		}

		[DataMember]
		public string OpisZalacznika 
		{
			get { return _opisZalacznika; }
			set { _opisZalacznika = value; }
		}

		/// <summary>
		/// The parameter idObiektuZalaczniki is stored in the property IdObiektyZalaczniki; the two
		/// spellings differ but refer to the same value.
		/// </summary>
		public DDGZalacznik(long? idObiektu, long? idObiektuZalaczniki, string kategoria, string opisZalacznika)
		{
			IdObiektu = idObiektu;
			IdObiektyZalaczniki = idObiektuZalaczniki;
			Kategoria = kategoria;
			OpisZalacznika = opisZalacznika;
		}
	}
}
