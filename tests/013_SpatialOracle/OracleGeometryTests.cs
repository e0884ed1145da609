/*
 * Checks conversion between the geometry model and OracleGeometry, the SDO-style holder with
 * GTYPE, element info and ordinate arrays. Each sample shape from Geometries is written into an
 * OracleGeometry with CreateOracleGeometry, then rebuilt with CreateGeometry. The result is
 * compared with the original as data-contract XML. A second test fills the SDO arrays by hand to
 * check that a UTF-8 text label is decoded.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Pelrenor.Common.Spatial.Geometry;
using Pelrenor.Common.Spatial.Oracle;
using Xunit;

namespace JALLANIA.Tests.SpatialOracle
{
    public class OracleGeometryTests
    {
        /// <summary>
        /// The arguments are flat x,y pairs. An odd count makes xy[i + 1] throw
        /// IndexOutOfRangeException.
        /// </summary>
        private static PolygonGeometry Ring(params double[] xy)
        {
            var ring = new PolygonGeometry();
            for (int i = 0; i < xy.Length; i += 2)
                ring.Points.Add(new Point(xy[i], xy[i + 1]));
            return ring;
        }

        public static TheoryData<Geometry> Geometries()
        {
            // The first and last points repeat (0, 0), so the exterior ring is closed; the hole is
            // closed the same way.
            var polygon = new BoundaryGeometry { Exterior = Ring(0, 0, 10, 0, 10, 10, 0, 10, 0, 0) };
            polygon.Holes.Add(Ring(2, 2, 4, 2, 4, 4, 2, 4, 2, 2));
            var point = new OrientedPointGeometry { Origin = new Point(7.5, 3.25), Orientation = new Vector(0, 1) };
            var line = new PolyLineGeometry();
            line.Points.Add(new Point(1, 1));
            line.Points.Add(new Point(5, 2.5));
            line.Points.Add(new Point(9, 1));
            var rectangle = new RectangleGeometry(new Point(1, 2), new Point(6, 8));
            var collection = new GeometryCollection();
            collection.Geometries.Add(line);
            collection.Geometries.Add(rectangle);
            // Two segments sharing the vertex (4, 0), which is stored once.
            var compound = new CompositePolylineGeometry();
            var first = new PolyLineGeometry();
            first.Points.Add(new Point(0, 0));
            first.Points.Add(new Point(4, 0));
            compound.Geometries.Add(first);
            compound.Geometries.Add(new ArcGeometry { StartPoint = new Point(4, 0), MidPoint = new Point(5, 1), EndPoint = new Point(4, 2) });
            // The samples cover a polygon with a hole, an oriented point, a line, a rectangle, a
            // mixed collection and a line-plus-arc compound, one test case each.
            return new TheoryData<Geometry> { polygon, point, line, rectangle, collection, compound };
        }

        private static string Xml(Geometry geometry)
        {
            var writer = new StringWriter();
            // 017's Geometry does not list RectangleGeometry among its known types.
            using (var xml = System.Xml.XmlWriter.Create(writer))
                new DataContractSerializer(typeof(Geometry), new[] { typeof(RectangleGeometry) }).WriteObject(xml, geometry);
            // Comparing the XML of two geometries stands in for deep equality: any property that
            // differs after the round trip shows up in the string.
            return writer.ToString();
        }

        [Theory]
        [MemberData(nameof(Geometries))]
        public void GeometryGoesToSdoAndBackUnchanged(Geometry geometry)
        {
            var sdo = new OracleGeometry();
            // CreateOracleGeometry fills this instance's SDO fields, and CreateGeometry reads them
            // back, so the two calls must run in this order on the same object.
            sdo.CreateOracleGeometry(geometry);

            Assert.Equal(Xml(geometry), Xml(sdo.CreateGeometry()));
        }

        [Fact]
        public void Utf8TextLabelIsReadIntoRichText()
        {
            // Format word 0 is the Utf8 format; the 6 bytes of "Lot 12" are packed four to an
            // ordinate, and the origin (5, 7, 0) starts at ordinate 9.
            var sdo = new OracleGeometry { SDO_GTYPE = 3001m, SDO_GTYPEIsNull = false };
            sdo.SDO_ELEM_INFO = new SDO_ELEM_INFO_ARRAY { Value = new decimal[] { 1, 0, 6001, 9, 1, 1 } };
            sdo.SDO_ORDINATES = new SDO_ORDINATE_ARRAY { Value = new decimal[] { 0, 0, 0, 1, 0, 6,
                BitConverter.ToInt32(Encoding.ASCII.GetBytes("Lot "), 0), BitConverter.ToInt32(Encoding.ASCII.GetBytes("12\0\0"), 0), 5, 7, 0 } };

            Assert.Equal("Lot 12", ((TextPointGeometry) sdo.CreateGeometry()).RichText);
        }
    }
}
