/*
 * A three-component direction with non-nullable I, J and K, all 0 by default; Clone is a
 * memberwise copy, independent of the source because all fields are doubles.
 */
using System;
using System.Runtime.Serialization;

namespace Pelrenor.Common.Spatial.Geometry
{
	[DataContract]
	public class Vector : ICloneable
	{
		#region Properties

		[DataMember]
		public double I { get; set; }

		[DataMember]
		public double J { get; set; }

		[DataMember]
		public double K { get; set; }

		#endregion
		
		#region Methods

        public object Clone()
		{
			return MemberwiseClone();
		}
		#endregion

		#region Constructors

		public Vector()
		{
			I = 0;
			J = 0;
			K = 0;
		}

        /// <summary>
        /// Runs the default constructor first, so new Vector(1, 2) has K = 0; the three-argument
        /// form chains through this one and then sets K.
        /// </summary>
        public Vector(double i, double j)
            : this()
		{
			I = i;
			J = j;
		}

        public Vector(double i, double j, double k)
            : this(i, j)
		{
			K = k;
		}

		#endregion

	}
}
