/*
 * Describes a rectangle by two corner Points, both (0,0,0) by default. The parameter constructor
 * and Clone both copy the corners, so those paths share no Point with the caller.
 */
using System.Runtime.Serialization;

namespace Pelrenor.Common.Spatial.Geometry
{
    [DataContract]
    public class RectangleGeometry : Geometry
    {
        #region Properties
        [DataMember]
        public Point BottomLeft { get; set; }
        [DataMember]
        public Point TopRight { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// The copy has no link to this rectangle's points; a null corner throws.
        /// </summary>
        public override object Clone()
        {
            return new RectangleGeometry {BottomLeft = (Point)BottomLeft.Clone(), TopRight = (Point)TopRight.Clone()};
        }

        #endregion

        #region Constructors

        public RectangleGeometry()
            : base(EGeometryType.RectangleGeometry)
        {
            BottomLeft = new Point();
            TopRight = new Point();
        }
        /// <summary>
        /// Param constructor
        /// </summary>
        /// <param name="bottomLeft">Bottom left corner of the rectangle</param>
        /// <param name="topRight">Top right corner of the rectangle</param>
        public RectangleGeometry(Point bottomLeft, Point topRight): this()
        {
            // this() first sets default corners, which these copies replace; a later change to the
            // caller's bottomLeft or topRight leaves this rectangle unchanged, and a null argument
            // throws.
            this.BottomLeft = (Point)bottomLeft.Clone();
            this.TopRight = (Point)topRight.Clone();
        }
        #endregion
    }
}
