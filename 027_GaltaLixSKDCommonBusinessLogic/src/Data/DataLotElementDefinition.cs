using System;
using System.Xml;
using GaltaLix.SKD.Common.Util;
using GaltaLix.SKD.Common.BusinessLogic.Properties;

namespace GaltaLix.SKD.Common.BusinessLogic.Data
{
	/// <summary>
	/// Definicja elementu zbioru danych.
	/// </summary>
	[DefinitionXmlSchemaTypeName("DataLotElement")]
	public class DataLotElementDefinition : DataLotElementDefinitionBase, IChild<DataLotElementDefinitionBase>
	{
		/// <summary>
		///  Minimalna liczba wystapien elementu w zbiorze danych.
		/// </summary>		
		[DefinitionXmlAttributeName("minOccurrenceCount")]
		private int minOccurrenceCount;

		/// <summary>
		/// Maksymalna liczba wystapien elementu w zbiorze danych.
		/// </summary>
		[DefinitionXmlAttributeName("maxOccurrenceCount")]
		private int maxOccurrenceCount;

		/// <summary>
		/// Atrybut przechowuj¹cy instacj¹ nadrzêdnego obiektu.
		/// </summary>
		private DataLotElementDefinitionBase parent;


		/// <summary>
		/// Konstruktor klasy.
		/// </summary>
		/// <param name="id">Identyfikator elementu w bazie danych.</param>
		/// <param name="name">Nazwa elementu.</param>
		public DataLotElementDefinition(string id, string name) : base(id, name) {}
      
		/// <summary>
        /// Konstruktor klasy.
        /// </summary>
         /// <param name="dataLotElementDefinitionElement">Element XML z definicj¹ elementu zbioru danych.</param>
        public DataLotElementDefinition(XmlElement dataLotElementDefinitionElement) : base(dataLotElementDefinitionElement) {}
		
		/// <summary>
		/// W³aœciwoœæ odczytu i zapisu minimalnej liczby wyst¹pieñ elementu w zbiorze.
		/// </summary>        
		public int MinOccurrenceCount
		{
			get { return minOccurrenceCount; }
			set
			{
				// Zero is accepted, so an element may be optional; only negative counts are
				// refused. Nothing here checks that the minimum stays at or below the maximum.
				if (value < 0)
				{
					// The exception is thrown before the assignment, so a refused value leaves the
					// previous count in place.
					throw new ArgumentException(Resources.Ex_NegativeMinOccurrenceCount);
				}
				minOccurrenceCount = value;
			}
		}
		
		/// <summary>
		/// W³aœciwoœæ odczytu i zapisu maksymalnej liczby wyst¹pieñ elementu w zbiorze.
		/// </summary>        
		public int MaxOccurrenceCount
		{
			get { return maxOccurrenceCount; }
			set
			{
				// Zero passes this check as well, and no upper bound is enforced. Setting the
				// maximum below the current minimum, for example 5 then 2, is not rejected.
				if (value < 0)
				{
					throw new ArgumentException(Resources.Ex_NegativeMaxOccurrenceCount);
				}
				maxOccurrenceCount = value;
			}
		}

		
		/// <summary>
		/// W³aœciwoœæ odczytu i zapisu atrybutu przechowuj¹cego instacj¹ nadrzêdnego obiektu.
		/// </summary>
		public DataLotElementDefinitionBase Parent
		{
			get { return parent; }
			// The parent is stored as given, without null checks and without being added to the
			// parent, so both sides of the link must be kept in step by the caller.
			set { parent = value; }
		}
	}
}
