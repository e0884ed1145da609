/*
 * A mutable coordinate with nullable X, Y and Z, all 0 by default; Clone returns a memberwise
 * copy, which is fully independent because every field is a value type.
 */
using System;
using System.Runtime.Serialization;

namespace Pelrenor.Common.Spatial.Geometry
{
	[DataContract]
	public class Point : ICloneable
	{
		#region Properties

		[DataMember]
		public double? X { get; set; }

		[DataMember]
		public double? Y { get; set; }

		[DataMember]
		public double? Z { get; set; }

		#endregion

        #region Methods

        public object Clone()
		{
            return MemberwiseClone();
		}

		#endregion

		#region Constructors

		public Point()
		{
			this.X = 0;
			this.Y = 0;
			this.Z = 0;
		}

        /// <summary>
        /// Runs the default constructor first, so Z stays 0: new Point(2, 3) gives (2, 3, 0); the
        /// three-argument form chains through this one and then sets Z.
        /// </summary>
        public Point(double x, double y)
            : this()
		{
			this.X = x;
			this.Y = y;
		}

        public Point(double x, double y, double z)
            : this(x, y)
		{
			this.Z = z;
		}

		#endregion

	}
}
