/*
 * Carries a text label anchored at an Origin point with a Normal vector, a rotation, an alignment
 * and a text format, plus plain and rich text strings. The constructor gives every property a
 * default. Clone starts from a memberwise copy and then replaces the two mutable reference
 * members, so the copy shares no Point or Vector with the source.
 */
using System.Runtime.Serialization;

namespace Pelrenor.Common.Spatial.Geometry
{
    [DataContract]
    public class TextPointGeometry : Geometry
    {
        #region Properties

        [DataMember]
        public EAlignment Alignment { get; set; }

        [DataMember]
        public bool CompositeText { get; set; }

        [DataMember]
        public EFormat Format { get; set; }

        [DataMember]
        public Vector Normal { get; set; }

        [DataMember]
        public Point Origin { get; set; }

        [DataMember]
        public string RichText { get; set; }

        [DataMember]
        public double Rotation { get; set; }

        [DataMember]
        public string Text { get; set; }

        #endregion

        #region Methods

        public override object Clone()
        {
            // The memberwise copy already carries the enums, flag, rotation and strings; strings
            // are immutable, so sharing them does no harm, but Normal and Origin must be replaced
            // or edits would show in both objects.
            var newPoint = (TextPointGeometry) MemberwiseClone();

            newPoint.Normal = (Vector) Normal.Clone();
            newPoint.Origin = (Point) Origin.Clone();

            return newPoint;
        }

        #endregion

        #region Constructors

        public TextPointGeometry()
            : base(EGeometryType.TextPointGeometry)
        {
            Alignment = EAlignment.CenterCenter;
            CompositeText = false;
            Format = EFormat.Unicode;
            Normal = new Vector();
            Origin = new Point();
            // The default rich text is a fixed RTF string with a null character appended at its
            // end.
            RichText =
                @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\colortbl;\red0\green0\blue0;\red255\green255\blue255;}\viewkind1\uc1\pard\sb100\sa100\cf0\b0\i0\strike0\ul0\embo0\scaps0\shad0\f0\fs18\lang1024 }" +
                (char) 0;
            Rotation = 0;
            Text = string.Empty;
        }

        #endregion

        #region ENUMS

        /// <summary>
        /// The low two bits pick the horizontal place (0 center, 1 left, 2 right) and the next two
        /// the vertical (0 center, 4 top, 8 bottom): TopLeft is 4 | 1 = 5, BottomRight is 8 | 2 =
        /// 10.
        /// </summary>
        [DataContract]
        public enum EAlignment
        {
            [EnumMember] CenterCenter = 0x0,
            [EnumMember] CenterLeft = 0x1,
            [EnumMember] CenterRight = 0x2,
            [EnumMember] TopCenter = 0x4,
            [EnumMember] TopLeft = 0x5,
            [EnumMember] TopRight = 0x6,
            [EnumMember] BottomCenter = 0x8,
            [EnumMember] BottomLeft = 0x9,
            [EnumMember] BottomRight = 0xA
        } ;

        [DataContract]
        public enum EFormat
        {
            [EnumMember] RichText = 0,
            [EnumMember] Unformatted = 1,
            [EnumMember] Unicode = 2
        }

        #endregion
    }
}
