/*
 * Converts geometries in both directions between the Oracle SDO_GEOMETRY fields this class
 * inherits (SDO_GTYPE, SDO_ELEM_INFO, SDO_ORDINATES, SDO_POINT) and the library's Geometry object
 * model. Reading starts at CreateGeometry. It calls Initialize to parse the type code into a
 * dimension count and a type, and to split the element info into triplets with 0-based offsets. It
 * then dispatches to builders that walk those triplets, read coordinates from the ordinate array,
 * and return the last triplet index they used so callers can skip it. Writing starts at
 * CreateOracleGeometry, which walks a Geometry tree and appends triplets, then patches their start
 * offsets as the coordinates are appended. SetSDO_GTYPE sets the type code last. The _is3D and
 * _isCompositeComponent fields carry state between those calls.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Oracle.DataAccess.Types;
using Pelrenor.Common.Spatial;
using Pelrenor.Common.Spatial.Geometry;
using System.Collections.Generic;

namespace Pelrenor.Common.Spatial.Oracle
{
	using Geometry = Pelrenor.Common.Spatial.Geometry.Geometry;

	/// <summary>
	/// The inherited SDO fields hold the database-side form of the geometry. The private fields
	/// below hold state derived from those fields when reading, and flags that steer how they are
	/// filled when writing.
	/// </summary>
	[Serializable()]
	public class OracleGeometry: SDO_GEOMETRY
	{
		/// <summary>
		/// True only while CreateOracleGeometry writes the second or a later part of a composite
		/// polygon or polyline. It makes the arc and polyline writers drop the vertex shared with
		/// the previous part and start the element one point earlier.
		/// </summary>
		private bool _isCompositeComponent;

		/// <summary>
		/// Picks 3 or 2 ordinates per point when writing, and the "30" or "20" prefix of the type
		/// code. Initialize sets it when the dimension digit is 3, and writing a text point sets it
		/// too; only the constructor sets it back to false.
		/// </summary>
		private bool _is3D;

		/// <summary>
		/// Parsed type code. It is null until Initialize runs, and every reading builder
		/// dereferences it, so they all depend on Initialize having run first.
		/// </summary>
		private SdoGeometryType _GeometryType;

		/// <summary>
		/// Element info as triplet objects, indexed by triplet number rather than by position in
		/// the raw SDO_ELEM_INFO array. Initialize rebuilds it from scratch each time it runs.
		/// </summary>
		private List<ElementInfoTriplet>  _ElementInfoArray;

		/// <summary>
		/// Each member's numeric value is exactly the number stored in the element-type slot of a
		/// triplet, because the triplet constructor casts the stored decimal straight to this enum.
		/// A stored number with no member here still casts, and then falls into the default or
		/// throw branches of the builders.
		/// </summary>
		public enum ESDO_ETYPE
		{
			Custom_0 = 0,
			SimpleElements_1 = 1,
			SimpleElements_2 = 2,
			SimpleElements_1003 = 1003,
			SimpleElements_2003 = 2003,
			CompoundElements_4 = 4,
			CompoundElements_1005 = 1005,
			CompoundElements_2005 = 2005,
			CompoundElements_1006 = 1006,
			CompoundElements_2006 = 2006,
			CompoundElements_1007 = 1007
		}

		/// <summary>
		/// Members take the ordinal values 0 to 9, so the two type digits parsed from SDO_GTYPE
		/// cast directly to the matching member.
		/// </summary>
		public enum ESDO_GTYPE
		{
			UnknownGeometry_00,
			Point_01,
			LineOrCurve_02,
			PolygonOrSurface_03,
			Collection_04,
			Multipoint_05,
			MultilineOrMulticurve_06,
			MultipolygonOrMultisurface_07,
			Solid_08,
			Multisolid_09
		}

		#region SdoGeometryType class
		/// <summary>
		/// Splits the decimal string of SDO_GTYPE by character position into the dimension digit,
		/// the measure digit and a two-digit geometry type.
		/// </summary>
		private class SdoGeometryType 
		{
			// GTYPE is a number of the form DLT (where D, L, and T are digits). 
			// For example, 3302 is a valid number, and specifies a properly 
			// structured line geometry in three dimensions.
			// In the GTYPE number, D is the number of dimensions in the 
			// geometry. This number should always match the value of the 
			// SDO_GEOMETRY.SDO_ORDINATES.SDO_DIMENSIONALITY field. L is the 
			// dimension that carries linear referencing data. Setting this value 
			// has no effect; the database uses the value in the 
			// SDO_ORDINATES.SDO_LRS_DIM field. 
			// T is a number indicating the type of geometry:
			// Value		Description
			// 0			Unknown geometry
			// 1			Point 
			// 2			Line or curve 
			// 3			Polygon or surface 
			// 4			Collection 
			// 5			MultiPoint 
			// 6			MultiLine or MultiCurve 
			// 7			MultiPolygon or MultiSurface 
			// 8			Solid 
			// 9 			MultiSolid 

			public SdoGeometryType(string pSDO_GTYPE) 
			{
				// Example: "3302" gives NumOfDimensions 3, LinearReferencingMeasureDimension 3,
				// and type "02" parsed as 2, which is LineOrCurve_02. A string shorter than four
				// characters makes Substring throw ArgumentOutOfRangeException, and a non-digit
				// makes int.Parse throw FormatException.
				NumOfDimensions = int.Parse(pSDO_GTYPE.Substring(0,1));
				LinearReferencingMeasureDimension = int.Parse(pSDO_GTYPE.Substring(1,1));
				GeometryType = (OracleGeometry.ESDO_GTYPE) int.Parse(pSDO_GTYPE.Substring(2,2));
			}

			public int NumOfDimensions{ get; set;}
			public int LinearReferencingMeasureDimension{ get; set;}
			public ESDO_GTYPE GeometryType{ get; set;}
		}
		#endregion

		#region Exceptions
		/// <summary>
		/// Raised by the multi-line builder for a member that is not a line, and by
		/// CreateLineOrCurve for an interpretation it cannot route.
		/// </summary>
		public class WrongTypeOfElemetInCollection: System.ApplicationException
		{
			public WrongTypeOfElemetInCollection(ESDO_GTYPE pGeometryType, ESDO_ETYPE pElementType, int pInterpretation):
				base (CreateDesctiption(pGeometryType,pElementType,pInterpretation))
			{
				// The details go into Data under fixed keys. The element type is stored as its
				// integer value, while the geometry type is stored as its enum name.
				this.Data.Add("GeometryType",pGeometryType.ToString());
				this.Data.Add("ElementType",(int) pElementType);
				this.Data.Add("Interpretation",pInterpretation);
			}

			private static string  CreateDesctiption(ESDO_GTYPE pGeometryType, ESDO_ETYPE pElementType, int pInterpretation)
			{
                return string.Empty;
			}
		}

		/// <summary>
		/// Raised wherever a reader or writer finds a dimension count other than 2 or 3. The
		/// offending count is stored in Data.
		/// </summary>
		public class UnsupportedNumberOfGeometryDimensionsException: System.ApplicationException
		{
			public UnsupportedNumberOfGeometryDimensionsException(int pNumOfDimensions)
			{
				this.Data.Add("NumOfDimensions",pNumOfDimensions);
			}	
		}

		/// <summary>
		/// Raised when a builder receives an element type and interpretation pair it does not
		/// accept. The same three keys as above are put into Data.
		/// </summary>
		public class UnsupportedOracleGeometryTypeException: System.ApplicationException
		{
			public UnsupportedOracleGeometryTypeException(ESDO_GTYPE pGeometryType, ESDO_ETYPE pElementType, int pInterpretacja)
			{
				this.Data.Add("GeometryType",pGeometryType.ToString());
				this.Data.Add("ElementType",(int) pElementType);
				this.Data.Add("Interpretation",pInterpretacja);
			}
		}

		/// <summary>
		/// Raised by CreateLine and CreateCurve when the last ordinate index they read lies past
		/// the end index worked out for the element. Data records the element's start, the index
		/// actually reached, and the expected end.
		/// </summary>
		public class TooManyPointsInElement: System.ApplicationException
		{
			public TooManyPointsInElement(ESDO_GTYPE pGeometryType, ESDO_ETYPE pElementType, int pInterpretation, int pStartingOfset, int pEndOfset, int pExpectedEndOfset)
			{
				this.Data.Add("GeometryType",pGeometryType.ToString());
				this.Data.Add("ElementType",(int) pElementType);
				this.Data.Add("Interpretation",pInterpretation);
				this.Data.Add("StartOfset",pStartingOfset);
				this.Data.Add("EndOfset",pEndOfset);
				this.Data.Add("ExpectedEndOfset",pExpectedEndOfset);
			}
		}
		#endregion

		/// <summary>
		/// Because SDO_GTYPE starts out null, CreateGeometry on a fresh instance returns null until
		/// a type code is set, either by the database provider or by CreateOracleGeometry.
		/// </summary>
		public OracleGeometry()
		{
            this.SDO_SRIDIsNull = true;
            this.SDO_GTYPEIsNull = true;

			_isCompositeComponent = false;
			_is3D = false;
			_GeometryType = null;
			_ElementInfoArray = new List<ElementInfoTriplet>();
		}
				
		#region ElementInfoTriplet 

		/// <summary>
		/// One element descriptor: where the element's ordinates start, its element type, and how
		/// the type is to be interpreted.
		/// </summary>
		private class ElementInfoTriplet
		{
            public ElementInfoTriplet()
            {
                StartingOfset = 0;
                ElementType = ESDO_ETYPE.SimpleElements_1;
                Interpretation = 0;
            }

			/// <summary>
			/// Turns the 1-based start offset stored by Oracle into a 0-based index into
			/// SDO_ORDINATES; for example, a stored offset of 1 becomes index 0. The element type
			/// and interpretation are truncated to int.
			/// </summary>
			public ElementInfoTriplet(decimal pStartingOfset, decimal pElementType, decimal pInterpretation)
			{
				this.StartingOfset = (int) pStartingOfset - 1;
				this.ElementType = (ESDO_ETYPE) ((int) pElementType);
				this.Interpretation = (int) pInterpretation;
			}

			public int StartingOfset{ get; set; }

			public int Interpretation{ get; set; }

			public ESDO_ETYPE ElementType{ get; set; }
		}
		#endregion

		#region CreateGeometry
		/// <summary>
		/// Rebuilds the parse state from the current SDO fields. Every reading builder relies on
		/// this state, so it must run before any of them.
		/// </summary>
		private void Initialize()
		{
			_ElementInfoArray.Clear();
			// The decimal type code goes through int so the string has no fraction part; for
			// example, 2003m becomes "2003".
			_GeometryType = new SdoGeometryType(((int) this.SDO_GTYPE).ToString());

			// Only sets the flag to true; a 2D type code does not clear it.
			if (_GeometryType.NumOfDimensions == 3)
			{
				_is3D = true;
			}
			
			if (!this.SDO_ELEM_INFO.IsNull)
			{
                // Integer division groups the values in threes. Example: 9 values give 3 triplets,
                // and with 10 or 11 values the one or two left over are ignored.
                int lElementCount = this.SDO_ELEM_INFO.Value.Length / 3;
				for (int i = 0; i < lElementCount; i++)
				{
					int lTriplet = i * 3;
                    _ElementInfoArray.Add(new ElementInfoTriplet(this.SDO_ELEM_INFO.Value[lTriplet], this.SDO_ELEM_INFO.Value[lTriplet + 1], this.SDO_ELEM_INFO.Value[lTriplet + 2]));
				}
			}
		}

		/// <summary>
		/// Reads the two corners of an optimized rectangle, stored one after the other from the
		/// triplet's start offset. It accepts only exterior (1003) or interior (2003) ring
		/// triplets.
		/// </summary>
		private void CreateRectangleGeometry(int pStartingOffsetEIA, out Geometry pRectangleGeometry)
        {
			pRectangleGeometry = null;
			RectangleGeometry lRectangleGeometry = new RectangleGeometry();

			// Rectangle is represented by two points. A minimum point closest to the origin, 
			// then maximum point reperesenting the corner of the rectangle furthest from the origin.

			if (_ElementInfoArray[pStartingOffsetEIA].ElementType == ESDO_ETYPE.SimpleElements_1003 ||
				_ElementInfoArray[pStartingOffsetEIA].ElementType == ESDO_ETYPE.SimpleElements_2003)
			{
                int lRectangleStart;
                int lRectangleCount;
                int lPoint;

				if (pStartingOffsetEIA == _ElementInfoArray.Count -1)
					lRectangleCount = SDO_ORDINATES.Value.Length;
				else
					lRectangleCount =  _ElementInfoArray[pStartingOffsetEIA + 1].StartingOfset;
							
				lRectangleStart = _ElementInfoArray[pStartingOffsetEIA].StartingOfset;
                lPoint = _ElementInfoArray[pStartingOffsetEIA].StartingOfset;

				// 2D: the first corner is read at start and start+1, the second at start+2 and
				// start+3. Example: ordinates [1,2,5,6] with start 0 give BottomLeft (1,2) and
				// TopRight (5,6).
				if (_GeometryType.NumOfDimensions == 2)
				{
					int lInitialLPoint = lPoint;

					// minimal point

					lRectangleGeometry.BottomLeft = new Point(Convert.ToDouble(SDO_ORDINATES.Value[lPoint]), Convert.ToDouble(SDO_ORDINATES.Value[lPoint + 1]));
					++lPoint;

					// maximum point

                    lPoint = lInitialLPoint + this._GeometryType.NumOfDimensions;
					lRectangleGeometry.TopRight = new Point(Convert.ToDouble(SDO_ORDINATES.Value[lPoint]), Convert.ToDouble(SDO_ORDINATES.Value[lPoint + 1]));
					++lPoint;
				}
				else if (_GeometryType.NumOfDimensions == 3)
				{
					// 3D: each corner takes three ordinates, so the second corner begins at
					// start+3.
					int lInitialLPoint = lPoint;

					// minimal point

					lRectangleGeometry.BottomLeft = new Point(Convert.ToDouble(SDO_ORDINATES.Value[lPoint]), Convert.ToDouble(SDO_ORDINATES.Value[lPoint + 1]), Convert.ToDouble(SDO_ORDINATES.Value[lPoint + 2]));
					lPoint += 2;

					// maximum point

                    lPoint = lInitialLPoint + this._GeometryType.NumOfDimensions;
					lRectangleGeometry.TopRight = new Point(Convert.ToDouble(SDO_ORDINATES.Value[lPoint]), Convert.ToDouble(SDO_ORDINATES.Value[lPoint + 1]), Convert.ToDouble(SDO_ORDINATES.Value[lPoint + 2]));
					lPoint += 2;
				}
				else
					throw new UnsupportedNumberOfGeometryDimensionsException(_GeometryType.NumOfDimensions);

				// The output is only assigned on this path. Any other dimension count or element
				// type throws before it, leaving the out parameter null.
				pRectangleGeometry = lRectangleGeometry;
			}
			else
				throw new UnsupportedOracleGeometryTypeException(_GeometryType.GeometryType,
					_ElementInfoArray[pStartingOffsetEIA].ElementType, 
					_ElementInfoArray[pStartingOffsetEIA].Interpretation);
		}
					
		/// <summary>
		/// Reads a ring as a list of points. The element runs from its own start offset up to one
		/// before the next triplet's start, or to the last ordinate when it is the final triplet.
		/// </summary>
		private void CreatePolygonGeometry(int pStartingOffsetEIA,out Geometry pPolygonGeometry)
		{
			pPolygonGeometry = null;
			PolygonGeometry lPolyLineGeometry = new PolygonGeometry();
			
			if (_ElementInfoArray[pStartingOffsetEIA].ElementType == ESDO_ETYPE.SimpleElements_1003 || 
				_ElementInfoArray[pStartingOffsetEIA].ElementType == ESDO_ETYPE.SimpleElements_2003)
			{
                int lPolyLinesEnd;
                int lPolyLineStart;
                int lPoint;

				// The final triplet owns every ordinate up to the end of the array.
				if (pStartingOffsetEIA == _ElementInfoArray.Count -1)
					lPolyLinesEnd = (SDO_ORDINATES.Value.Length-1);
				else
					lPolyLinesEnd =  _ElementInfoArray[pStartingOffsetEIA + 1].StartingOfset - 1;
							
				// Example: start 0, next triplet starting at index 10, 2D gives end 9 and (9 - 0 +
				// 1) / 2 = 5 points. A span that is not a multiple of the dimension count loses
				// its remainder to the integer division.
				int lLinePointsCount = (lPolyLinesEnd - _ElementInfoArray[pStartingOffsetEIA].StartingOfset + 1)/_GeometryType.NumOfDimensions;

				lPolyLineStart = _ElementInfoArray[pStartingOffsetEIA].StartingOfset;
                lPoint = _ElementInfoArray[pStartingOffsetEIA].StartingOfset;

				if (_GeometryType.NumOfDimensions == 2)
				{
					for (int i=0;i < lLinePointsCount;i++)
					{
                        // Each point's first ordinate is worked out fresh as start + i * dims, so
                        // the point index does not carry over between iterations.
                        lPoint = lPolyLineStart + i * _GeometryType.NumOfDimensions;
						lPolyLineGeometry.Points.Add(new Point(Convert.ToDouble(SDO_ORDINATES.Value[lPoint]), Convert.ToDouble(SDO_ORDINATES.Value[lPoint + 1])));
						++lPoint;
					}
				}
				else if (_GeometryType.NumOfDimensions == 3)
				{
					for (int i=0;i < lLinePointsCount;i++)
					{
                        lPoint = lPolyLineStart + i * _GeometryType.NumOfDimensions;
						lPolyLineGeometry.Points.Add(new Point(Convert.ToDouble(SDO_ORDINATES.Value[lPoint]), Convert.ToDouble(SDO_ORDINATES.Value[lPoint + 1]), Convert.ToDouble(SDO_ORDINATES.Value[lPoint + 2])));
						lPoint += 2;
					}
				}
				else
					throw new UnsupportedNumberOfGeometryDimensionsException(_GeometryType.NumOfDimensions);

				pPolygonGeometry = lPolyLineGeometry;
			}
			else
				throw new UnsupportedOracleGeometryTypeException(_GeometryType.GeometryType, 
					_ElementInfoArray[pStartingOffsetEIA].ElementType,
					_ElementInfoArray[pStartingOffsetEIA].Interpretation);
		}

		/// <summary>
		/// Reads a compound ring, whose header triplet's interpretation is the number of
		/// sub-element triplets that follow it. Each sub-element is built by CreateLineOrCurve as a
		/// composite part.
		/// </summary>
		private void CreateCompositePolygonGeometry(int pStartingOffsetEIA, out int pEndOffsetEIA, out Geometry pGeometry)
		{
			pGeometry = null	;
			pEndOffsetEIA = pStartingOffsetEIA;

			if (_ElementInfoArray[pStartingOffsetEIA].ElementType == ESDO_ETYPE.CompoundElements_1005 ||
				_ElementInfoArray[pStartingOffsetEIA].ElementType == ESDO_ETYPE.CompoundElements_2005)
			{
				CompositePolygonGeometry lCompositePolyline = new CompositePolygonGeometry();
								
				// Example: a header at triplet 0 with interpretation 2 reads triplets 1 and 2.
				for (int i = pStartingOffsetEIA + 1; i <= pStartingOffsetEIA + _ElementInfoArray[pStartingOffsetEIA].Interpretation;i++)
				{
					Geometry lGeometry;

					// Only the final sub-element is flagged as last. The others extend their end
					// by one point so that they include the vertex they share with the next part.
					if (i == pStartingOffsetEIA + _ElementInfoArray[pStartingOffsetEIA].Interpretation)
						CreateLineOrCurve(i,true,true,out pEndOffsetEIA,out lGeometry);
					else
						CreateLineOrCurve(i,true,false,out pEndOffsetEIA,out lGeometry);
						
					lCompositePolyline.Geometries.Add(lGeometry);
				}

				// The end index is header + count, whatever the sub-calls returned, so the caller
				// resumes right after the final sub-element.
				pEndOffsetEIA = pStartingOffsetEIA + _ElementInfoArray[pStartingOffsetEIA].Interpretation;
				pGeometry = lCompositePolyline;
			}
			else
				throw new UnsupportedOracleGeometryTypeException(_GeometryType.GeometryType, 
					_ElementInfoArray[pStartingOffsetEIA].ElementType,
					_ElementInfoArray[pStartingOffsetEIA].Interpretation);
		}

		/// <summary>
		/// Reports whether an exterior ring is followed by interior rings. It looks at the triplet
		/// right after the ring (after all its sub-elements for a compound ring) and returns true
		/// when that triplet is a 2003 or 2005 type. Any exterior type other than 1003 or 1005
		/// gives false.
		/// </summary>
		private bool DoPolygonHaveHoles(int pStartingOffset)
		{
			if (_ElementInfoArray[pStartingOffset].ElementType == ESDO_ETYPE.CompoundElements_1005)
			{
				// A compound exterior whose sub-elements reach the final triplet leaves no room
				// for holes.
				if( pStartingOffset + _ElementInfoArray[pStartingOffset].Interpretation == _ElementInfoArray.Count - 1)
					return false;
					
				int lNextLineStart = pStartingOffset + _ElementInfoArray[pStartingOffset].Interpretation + 1;
				if (_ElementInfoArray[lNextLineStart].ElementType == ESDO_ETYPE.CompoundElements_2005 ||
				    _ElementInfoArray[lNextLineStart].ElementType == ESDO_ETYPE.SimpleElements_2003)
					return true;
				else
					return false;

			}
			else if (_ElementInfoArray[pStartingOffset].ElementType == ESDO_ETYPE.SimpleElements_1003)
			{
				// A simple exterior that is the final triplet likewise has no holes.
				if( pStartingOffset == _ElementInfoArray.Count - 1)
					return false;
					
				int lNextLineStart = pStartingOffset  + 1;
				if (_ElementInfoArray[lNextLineStart].ElementType == ESDO_ETYPE.CompoundElements_2005 ||
					_ElementInfoArray[lNextLineStart].ElementType == ESDO_ETYPE.SimpleElements_2003)
					return true;
				else
					return false;
			}
			else
				return false;
		}

		/// <summary>
		/// Builds one polygon starting at the given triplet and reports the last triplet it used.
		/// It accepts 1003 or 2003 with interpretation 1 (point list) or 3 (rectangle), and any
		/// 1005 or 2005 compound ring; everything else throws before the switch.
		/// </summary>
		private void CreatePolygonOrSurface(int pStartingOffsetEIA, out int pEndOffsetEIA, out Geometry pGeometry)
		{
			pEndOffsetEIA = pStartingOffsetEIA;
			pGeometry = null;

			if (!(_ElementInfoArray[pStartingOffsetEIA].ElementType == ESDO_ETYPE.SimpleElements_1003 && (_ElementInfoArray[pStartingOffsetEIA].Interpretation == 1 || _ElementInfoArray[pStartingOffsetEIA].Interpretation == 3)) &&
				!(_ElementInfoArray[pStartingOffsetEIA].ElementType == ESDO_ETYPE.SimpleElements_2003 && (_ElementInfoArray[pStartingOffsetEIA].Interpretation == 1 || _ElementInfoArray[pStartingOffsetEIA].Interpretation == 3 )) &&
				!(_ElementInfoArray[pStartingOffsetEIA].ElementType == ESDO_ETYPE.CompoundElements_1005) &&
				!(_ElementInfoArray[pStartingOffsetEIA].ElementType == ESDO_ETYPE.CompoundElements_2005))
				throw new UnsupportedOracleGeometryTypeException(_GeometryType.GeometryType, _ElementInfoArray[pStartingOffsetEIA].ElementType,_ElementInfoArray[pStartingOffsetEIA].Interpretation);

            int lOffset;
			switch (_ElementInfoArray[pStartingOffsetEIA].ElementType)
			{
				case ESDO_ETYPE.SimpleElements_1003:
					// A rectangle is returned without checking for holes, and the end index stays
					// at the start triplet.
					if (_ElementInfoArray[pStartingOffsetEIA].Interpretation == 3)
					{
						CreateRectangleGeometry(pStartingOffsetEIA,out pGeometry);
						return;
					}

					Geometry lPolygon;
					CreatePolygonGeometry(pStartingOffsetEIA,out lPolygon);
		
					// Without holes the polygon stands alone, and the end index stays at the start
					// triplet.
					if (!DoPolygonHaveHoles(pStartingOffsetEIA))
					{
						pGeometry = lPolygon;
						return;
					}
					
					BoundaryGeometry lBoundaryGeometry = new BoundaryGeometry();
					lBoundaryGeometry.Exterior = lPolygon;
					lOffset = -1;

					// Collects consecutive interior rings and stops at the first other type. Each
					// hole is built recursively. Setting i to the hole's end index, then the
					// loop's i++, skips any triplets that hole used. Example: types [1003, 2003,
					// 2003, 1003] from triplet 0 give two holes and an end index of 2, so a caller
					// resumes at 3.
					for (int i= pStartingOffsetEIA + 1; i < _ElementInfoArray.Count;i++)
					{
						if (!(_ElementInfoArray[i].ElementType == ESDO_ETYPE.SimpleElements_2003 ||
							_ElementInfoArray[i].ElementType == ESDO_ETYPE.CompoundElements_2005))
							break;
						
						CreatePolygonOrSurface(i,out lOffset, out lPolygon);
						i = lOffset;
						pEndOffsetEIA = lOffset;
						lBoundaryGeometry.Holes.Add(lPolygon);
					}
					
					pGeometry = lBoundaryGeometry;
					break;
				case ESDO_ETYPE.SimpleElements_2003:
					// An interior ring reached on its own is read with the point-list reader
					// whatever its interpretation, and the end index is not moved.
					CreatePolygonGeometry(pStartingOffsetEIA,out pGeometry);
					break;
				case ESDO_ETYPE.CompoundElements_1005:
					// A compound exterior first consumes its own sub-elements. Hole collection
					// then starts after the final sub-element.
					int lEndOffset = -1;
					Geometry lExterior;
					CreateCompositePolygonGeometry(pStartingOffsetEIA,out lEndOffset,out lExterior);

					if (!DoPolygonHaveHoles(pStartingOffsetEIA))
					{
						pGeometry = lExterior;
						pEndOffsetEIA = lEndOffset;
						return;
					}
					
					BoundaryGeometry lBoundary_Geometry = new BoundaryGeometry();
					lBoundary_Geometry.Exterior = lExterior;

					// Same hole loop as the simple case, but starting after the compound
					// exterior's last triplet. lEndOffset is reused to carry each hole's end
					// index.
					for (int i= lEndOffset + 1; i < _ElementInfoArray.Count;i++)
					{
						if (!(_ElementInfoArray[i].ElementType == ESDO_ETYPE.SimpleElements_2003 ||
							_ElementInfoArray[i].ElementType == ESDO_ETYPE.CompoundElements_2005))
							break;
						
						CreatePolygonOrSurface(i,out lEndOffset, out lExterior);
						i = lEndOffset;
						pEndOffsetEIA = lEndOffset;
						lBoundary_Geometry.Holes.Add(lExterior);
					}

					pGeometry = lBoundary_Geometry;
					
					break;

				case (ESDO_ETYPE.CompoundElements_2005):
					// An interior compound ring reports its end index from
					// CreateCompositePolygonGeometry, so callers skip its sub-elements.
					CreateCompositePolygonGeometry(pStartingOffsetEIA,out pEndOffsetEIA,out pGeometry);
					break;
				case (ESDO_ETYPE.SimpleElements_2):
				case (ESDO_ETYPE.Custom_0):
					break;
			}
		}

		/// <summary>
		/// Treats every top-level triplet as the start of a polygon and skips the triplets each
		/// polygon used. Any top-level triplet that CreatePolygonOrSurface does not accept throws.
		/// </summary>
		private void CreateMultipolygonOrMultisurface(out Geometry pGeometry)
		{
			pGeometry = null;
			GeometryCollection lMultipolygon = new GeometryCollection();
						
			for (int i=0; i < _ElementInfoArray.Count; i++)
			{
				Geometry lGeometry;
				int lOffset;
				
				CreatePolygonOrSurface(i,out lOffset, out lGeometry);
				lMultipolygon.Geometries.Add(lGeometry);

				// The loop's own i++ then moves to the triplet after the consumed ones.
				if (lOffset > i)
					i = lOffset;
			}

			pGeometry = lMultipolygon;
		}
		
		/// <summary>
		/// Reads one circular arc as exactly three points (start, middle, end) from the triplet's
		/// start offset. pEndpoint is the last ordinate index the element may use.
		/// </summary>
		private void CreateCurve(ElementInfoTriplet pElementInfo, int pEndpoint,out Geometry pCurve)
		{
			ArcGeometry lArc = new ArcGeometry();

            int lStartingPoint = pElementInfo.StartingOfset;

            if (_GeometryType.NumOfDimensions == 2)
            {
                lArc.StartPoint = new Point(Convert.ToDouble(SDO_ORDINATES.Value[lStartingPoint]), Convert.ToDouble(SDO_ORDINATES.Value[lStartingPoint + 1]));
                // 2D: the index moves two ordinates per point. The final ++ leaves it on the end
                // point's Y, the last ordinate read (start + 5).
                lStartingPoint += 2;
                lArc.MidPoint = new Point(Convert.ToDouble(SDO_ORDINATES.Value[lStartingPoint]), Convert.ToDouble(SDO_ORDINATES.Value[lStartingPoint + 1]));
                lStartingPoint += 2;
                lArc.EndPoint = new Point(Convert.ToDouble(SDO_ORDINATES.Value[lStartingPoint]), Convert.ToDouble(SDO_ORDINATES.Value[lStartingPoint + 1]));
                ++lStartingPoint;
            }
            else if (_GeometryType.NumOfDimensions == 3)
            {
                lArc.StartPoint = new Point(Convert.ToDouble(SDO_ORDINATES.Value[lStartingPoint]), Convert.ToDouble(SDO_ORDINATES.Value[lStartingPoint + 1]), Convert.ToDouble(SDO_ORDINATES.Value[lStartingPoint + 2]));
                // 3D: the index moves three ordinates per point, and the final += 2 leaves it on
                // the end point's Z (start + 8).
                lStartingPoint += 3;
                lArc.MidPoint = new Point(Convert.ToDouble(SDO_ORDINATES.Value[lStartingPoint]), Convert.ToDouble(SDO_ORDINATES.Value[lStartingPoint + 1]), Convert.ToDouble(SDO_ORDINATES.Value[lStartingPoint + 2]));
                lStartingPoint += 3;
                lArc.EndPoint = new Point(Convert.ToDouble(SDO_ORDINATES.Value[lStartingPoint]), Convert.ToDouble(SDO_ORDINATES.Value[lStartingPoint + 1]), Convert.ToDouble(SDO_ORDINATES.Value[lStartingPoint + 2]));
                lStartingPoint += 2;
            }
            else
                throw new UnsupportedNumberOfGeometryDimensionsException(_GeometryType.NumOfDimensions);

			// Example: a 2D arc starting at 0 reaches index 5. With pEndpoint 5 it passes; with
			// pEndpoint 3 the element is too short for three points and this throws. Indexes past
			// the array's end throw IndexOutOfRangeException before this check.
			if (lStartingPoint > pEndpoint)
			{
				throw new TooManyPointsInElement(_GeometryType.GeometryType,
					pElementInfo.ElementType,
					pElementInfo.Interpretation,
					pElementInfo.StartingOfset,
					lStartingPoint,
					pEndpoint);
			}

			pCurve = lArc;
		}

		/// <summary>
		/// Reads a straight line string whose points fill the span from the triplet's start offset
		/// to pEndpoint. The point count is the span divided by the dimension count.
		/// </summary>
		private void CreateLine (ElementInfoTriplet pElementInfo, int pEndpoint, out Geometry pLine)
		{
            pLine = null;

            PolyLineGeometry lPoylyline = new PolyLineGeometry();

            // Example: start 4, end 11, 2D gives (11 - 4 + 1) / 2 = 4 points.
            int lPolyPointsCount = (pEndpoint - pElementInfo.StartingOfset + 1) / _GeometryType.NumOfDimensions;

			int lPoint = 0;
			int lPolyLineStart = 0;

			if (_GeometryType.NumOfDimensions == 2)
			{
				lPolyLineStart = pElementInfo.StartingOfset;
				for (int i=0;i < lPolyPointsCount;i++)
				{
					lPoint = lPolyLineStart + i * _GeometryType.NumOfDimensions;
                    lPoylyline.Points.Add(new Point(Convert.ToDouble(SDO_ORDINATES.Value[lPoint]), Convert.ToDouble(SDO_ORDINATES.Value[lPoint + 1])));
                    // After the loop, the point index is the last ordinate read, which is the
                    // value tested against pEndpoint below.
                    ++lPoint;
				}
			}
			else if (_GeometryType.NumOfDimensions == 3)
			{
				lPolyLineStart = pElementInfo.StartingOfset;
				for (int i=0;i<lPolyPointsCount;i++)
				{
					lPoint = lPolyLineStart + i * _GeometryType.NumOfDimensions;
                    lPoylyline.Points.Add(new Point(Convert.ToDouble(SDO_ORDINATES.Value[lPoint]), Convert.ToDouble(SDO_ORDINATES.Value[lPoint + 1]), Convert.ToDouble(SDO_ORDINATES.Value[lPoint + 2])));
                    lPoint += 2;
				}
			}
			else
				throw new UnsupportedNumberOfGeometryDimensionsException(_GeometryType.NumOfDimensions);

			// The index reached is compared with the allowed end, in the same way as in
			// CreateCurve.
			if (lPoint > pEndpoint)
			{
				throw new TooManyPointsInElement(_GeometryType.GeometryType,
					pElementInfo.ElementType,
					pElementInfo.Interpretation,
					pElementInfo.StartingOfset,
					lPoint,
					pEndpoint);
			}

			pLine = lPoylyline;
		}
		
		/// <summary>
		/// Builds a line or arc from a type 2 triplet (interpretation 1 for straight segments, 2
		/// for an arc), or a compound line from a type 4 header. The two flags are set only when
		/// the element is a part inside a compound. They decide where its ordinates end.
		/// </summary>
		private void CreateLineOrCurve(int pStartingOffsetEIA, 
										bool pIsInComposite,
										bool pLastInComposite,
										out int pEndOffsetEIA,
										out Geometry pGeometry)
		{
			pGeometry = null;
			pEndOffsetEIA = pStartingOffsetEIA;
 
			// Anything other than type 2 with interpretation 1 or 2, or type 4, is rejected here.
			if (!(_ElementInfoArray[pStartingOffsetEIA].ElementType == ESDO_ETYPE.SimpleElements_2 && 
				(_ElementInfoArray[pStartingOffsetEIA].Interpretation == 2 || _ElementInfoArray[pStartingOffsetEIA].Interpretation == 1 )) 
				&&
				!(_ElementInfoArray[pStartingOffsetEIA].ElementType == ESDO_ETYPE.CompoundElements_4)
				)
				throw new UnsupportedOracleGeometryTypeException(_GeometryType.GeometryType, 
					_ElementInfoArray[pStartingOffsetEIA].ElementType,
					_ElementInfoArray[pStartingOffsetEIA].Interpretation);			

			if (_ElementInfoArray[pStartingOffsetEIA].ElementType == ESDO_ETYPE.SimpleElements_2)
			{
                int lCoordsEnd=0;
                Geometry lElement;

				// The final triplet overall always runs to the last ordinate, whatever the
				// composite flags say.
				if (_ElementInfoArray.Count == pStartingOffsetEIA + 1)
					lCoordsEnd = SDO_ORDINATES.Value.Length - 1 ;
				else if (pIsInComposite)
				{
					if (pLastInComposite)
						lCoordsEnd = _ElementInfoArray[pStartingOffsetEIA + 1].StartingOfset - 1;
					else
					{
						// A composite part that is not last reaches one point past the next part's
						// start, because the next part begins on the vertex they share. Example
						// 2D: next start 6 gives end 5 + 2 = 7, so a part starting at 0 reads four
						// points including the shared one.
						lCoordsEnd = _ElementInfoArray[pStartingOffsetEIA + 1].StartingOfset - 1;
						if (_GeometryType.NumOfDimensions == 2)
							lCoordsEnd+=2;
						else if (_GeometryType.NumOfDimensions == 3)
							lCoordsEnd+=3;
						else
							throw new UnsupportedNumberOfGeometryDimensionsException(_GeometryType.NumOfDimensions);
					}

				}
				else
					lCoordsEnd = _ElementInfoArray[pStartingOffsetEIA + 1].StartingOfset - 1;
		
				if (_ElementInfoArray[pStartingOffsetEIA].Interpretation == 1)
					CreateLine(_ElementInfoArray[pStartingOffsetEIA],lCoordsEnd, out lElement);
				else if (_ElementInfoArray[pStartingOffsetEIA].Interpretation == 2)
					CreateCurve(_ElementInfoArray[pStartingOffsetEIA],lCoordsEnd, out lElement);
				else
					throw new WrongTypeOfElemetInCollection(_GeometryType.GeometryType, 
						_ElementInfoArray[pStartingOffsetEIA].ElementType,
						_ElementInfoArray[pStartingOffsetEIA].Interpretation);			

				pGeometry = lElement;
			}
			else if (_ElementInfoArray[pStartingOffsetEIA].ElementType == ESDO_ETYPE.CompoundElements_4)
			{
				// The header's interpretation gives how many sub-element triplets follow it. The
				// end index ends up as the value returned for the final sub-element, which for a
				// simple sub-element is its own triplet index, i.e. header + count.
				CompositePolylineGeometry lCompositePolyline = new CompositePolylineGeometry();
									
				for (int i = pStartingOffsetEIA + 1; i <= pStartingOffsetEIA + _ElementInfoArray[pStartingOffsetEIA].Interpretation;i++)
				{
					Geometry lGeometry;

					// Only the final part is told it is last, so it does not take in an extra
					// shared vertex.
					if (i == pStartingOffsetEIA + _ElementInfoArray[pStartingOffsetEIA].Interpretation)
						CreateLineOrCurve(i,true,true,out pEndOffsetEIA, out lGeometry);
					else
						CreateLineOrCurve(i,true,false,out pEndOffsetEIA, out lGeometry);

					lCompositePolyline.Geometries.Add(lGeometry);
				}

				pGeometry = lCompositePolyline;
			}
		}
		
		/// <summary>
		/// Requires every top-level triplet to be a type 2 line or a type 4 compound line, and
		/// throws otherwise. The end index returned by each call is ignored.
		/// </summary>
		private void CreateMultilineOrMulticurve(out Geometry pGeometry)
		{
			pGeometry = null;
			GeometryCollection lMulticurve = new GeometryCollection();
						
			for (int i=0; i < _ElementInfoArray.Count; i++)
			{
				if (!(_ElementInfoArray[i].ElementType == ESDO_ETYPE.SimpleElements_2 || _ElementInfoArray[i].ElementType == ESDO_ETYPE.CompoundElements_4))
					throw new WrongTypeOfElemetInCollection(_GeometryType.GeometryType, 
						_ElementInfoArray[i].ElementType,
						_ElementInfoArray[i].Interpretation);			
				
                int lDummy = 0;
                Geometry lGeometry;

				// Passing false for both flags makes a simple line end just before the next
				// triplet's start.
				CreateLineOrCurve(i,false,false,out lDummy, out lGeometry);
                if (_ElementInfoArray[i].ElementType == ESDO_ETYPE.CompoundElements_4)
                {
                    // Skips the compound's sub-element triplets. Example: types [4 (interpretation
                    // 2), 2, 2, 2] read a compound from triplet 0, jump to 2, and after i++ read
                    // triplet 3 as a separate line.
                    i += _ElementInfoArray[i].Interpretation;
                }
						
				lMulticurve.Geometries.Add(lGeometry);
			}

			pGeometry = lMulticurve;
		}

		/// <summary>
		/// Reads a text label that spans two triplets. The first points at a format block
		/// (rotation, normal I/J/K, packed format word, byte count, then text bytes packed into
		/// ordinates). The second points at the origin point. Both triplets are consumed, so the
		/// end index is start + 1.
		/// </summary>
		private void CreateTextPointGeometry(int pStartingOffsetEIA, out int pEndOffsetEIA, out Geometry pGeometry)
		{
			pEndOffsetEIA = pStartingOffsetEIA + 1;

            int lFormatPoint = _ElementInfoArray[pStartingOffsetEIA].StartingOfset;
            int lOriginLocation = _ElementInfoArray[pStartingOffsetEIA + 1].StartingOfset;

			pGeometry = null;
			TextPointGeometry lTextPoint = new TextPointGeometry();

			// rotation
            lTextPoint.Rotation = Convert.ToDouble(SDO_ORDINATES.Value[lFormatPoint]);

			// normal vector
			lTextPoint.Normal = new Vector(Convert.ToDouble(SDO_ORDINATES.Value[lFormatPoint + 1]), 
													Convert.ToDouble(SDO_ORDINATES.Value[lFormatPoint + 2]), 
													Convert.ToDouble(SDO_ORDINATES.Value[lFormatPoint + 3]));

			// text attributes

            int len = Convert.ToInt32(SDO_ORDINATES.Value[lFormatPoint + 4]);
            // BitConverter uses the machine's byte order. The reader takes alignment from byte 3
            // and format from byte 2, mirroring GetLabelFormatRepresentation.
            byte[] bytes = System.BitConverter.GetBytes(len);
			lTextPoint.Alignment = (TextPointGeometry.EAlignment) bytes[3];
			lTextPoint.Format = (TextPointGeometry.EFormat) bytes[2];
            int numBytes = Convert.ToInt32(SDO_ORDINATES.Value[lFormatPoint + 5]);
            // The byte count sizes the buffer. Filling stops once it is full, so padding bytes in
            // the last text ordinate are dropped.
            byte[] byteArray = new byte[numBytes];

            int j = 0;

            System.Text.Encoding mUnicodding = System.Text.Encoding.Unicode;
            System.Text.Encoding mUnicoddingBigEndian = System.Text.Encoding.Unicode;
            System.Text.Encoding mAsciiCoding = System.Text.Encoding.ASCII;

			// Text ordinates run from just after the byte count up to the origin's start offset.
			for (int i = lFormatPoint + 6; i < lOriginLocation; i++ )
			{
                // Each ordinate is converted to a 32-bit integer and split into its four bytes.
                // Convert.ToInt32 rounds a decimal with a fraction and throws OverflowException
                // outside the Int32 range.
                byte[] numBites = System.BitConverter.GetBytes(Convert.ToInt32(SDO_ORDINATES.Value[i]));
                for (int k = 0; k < numBites.Length; k++)
                {
                    if (j == numBytes)
                        break;

                    byteArray.SetValue(numBites[k], j);
                    j++;
                }
 			}

			// RichText bytes are decoded as ASCII. The other two formats decode the same bytes
			// through Encoding.Unicode (UTF-16 little-endian). Any other format value leaves both
			// text properties unset.
			switch (lTextPoint.Format)
			{
                case TextPointGeometry.EFormat.RichText:
                    lTextPoint.RichText = new string(mAsciiCoding.GetChars(byteArray)); 
					break;
				case TextPointGeometry.EFormat.Unicode:
					lTextPoint.Text	 =  new string(mUnicoddingBigEndian.GetChars(byteArray));
					break;
				case TextPointGeometry.EFormat.Unformatted:
					lTextPoint.Text  = new string(mUnicodding.GetChars(byteArray));
					break;
			}
				
			// RichText format is not supported by Oracle spatial, so the plain text gets the decoded text too
			if (lTextPoint.Format == TextPointGeometry.EFormat.RichText)
				lTextPoint.Text = lTextPoint.RichText; 
							
			// text origin point

			if (_GeometryType.NumOfDimensions == 2)
                lTextPoint.Origin = new Point(Convert.ToDouble(SDO_ORDINATES.Value[lOriginLocation]), Convert.ToDouble(SDO_ORDINATES.Value[lOriginLocation + 1]));
			else if (_GeometryType.NumOfDimensions == 3)
                lTextPoint.Origin = new Point(Convert.ToDouble(SDO_ORDINATES.Value[lOriginLocation]), Convert.ToDouble(SDO_ORDINATES.Value[lOriginLocation + 1]), Convert.ToDouble(SDO_ORDINATES.Value[lOriginLocation + 2]));
			else
				throw new UnsupportedNumberOfGeometryDimensionsException(_GeometryType.NumOfDimensions);


			pGeometry = lTextPoint;
		}
		
		/// <summary>
		/// Builds a point in one of three ways. With no element info, it uses SDO_POINT. With a
		/// triplet of element type 0 and interpretation 6001, it builds a text label. Otherwise it
		/// builds an oriented point from the triplet's ordinates, with an orientation taken from a
		/// following triplet if there is one.
		/// </summary>
		private void CreatePoint(int pStartingOffsetEIA, out int pEndOffsetEIA, out Geometry pGeometry)
		{
			// SDO_POINT path: null SDO_POINT gives a null geometry. Null X, Y or Z parts are left
			// at whatever the new point's origin already holds, and the orientation is zeroed.
			if (SDO_ELEM_INFO.IsNull)
			{
				pGeometry = null;
				pEndOffsetEIA = pStartingOffsetEIA;

				if (!SDO_POINT.IsNull)  
				{
					OrientedPointGeometry lPoint = new OrientedPointGeometry();
					lPoint.Orientation.I = 0.0;
					lPoint.Orientation.J = 0.0;
					lPoint.Orientation.K = 0.0;

					if (!SDO_POINT.XIsNull)
						lPoint.Origin.X = Convert.ToDouble(SDO_POINT.X);

					if (!SDO_POINT.YIsNull)
						lPoint.Origin.Y = Convert.ToDouble(SDO_POINT.Y);

					if (!SDO_POINT.ZIsNull)
						lPoint.Origin.Z = Convert.ToDouble(SDO_POINT.Z);

					pGeometry = lPoint;
				}
				
				return;
			}

			// This element type and interpretation pair is the same one FillElemetInfoArrayOra
			// writes for a text label's format block.
			if ((int) _ElementInfoArray[pStartingOffsetEIA].ElementType == 0 && _ElementInfoArray[pStartingOffsetEIA].Interpretation == 6001)
			{
				CreateTextPointGeometry(pStartingOffsetEIA,out pEndOffsetEIA,out pGeometry);
				return;
			}

			pGeometry = null;
			pEndOffsetEIA = pStartingOffsetEIA;
			OrientedPointGeometry lPointGeometry = new OrientedPointGeometry();

            int lCoordsOffset = _ElementInfoArray[pStartingOffsetEIA].StartingOfset;
            int lOrientationStart = lCoordsOffset;

			// A next triplet of type 1 with interpretation 0 is read as the orientation vector,
			// matching the pair FillElemetInfoArrayOra writes for an oriented point. Otherwise the
			// orientation start equals the origin start, which the defaults below treat as meaning
			// there is no orientation.
			if (_ElementInfoArray.Count > pStartingOffsetEIA + 1 && 
				_ElementInfoArray[pStartingOffsetEIA + 1].ElementType == ESDO_ETYPE.SimpleElements_1 && 
				_ElementInfoArray[pStartingOffsetEIA + 1].Interpretation == 0)
				lOrientationStart = _ElementInfoArray[pStartingOffsetEIA + 1].StartingOfset;
			
			//Origin
			if (_GeometryType.NumOfDimensions == 2)
				lPointGeometry.Origin = new Point(Convert.ToDouble(SDO_ORDINATES.Value[lCoordsOffset]), Convert.ToDouble(SDO_ORDINATES.Value[lCoordsOffset + 1]));
			else if (_GeometryType.NumOfDimensions == 3)
				lPointGeometry.Origin = new Point(Convert.ToDouble(SDO_ORDINATES.Value[lCoordsOffset]), Convert.ToDouble(SDO_ORDINATES.Value[lCoordsOffset + 1]), Convert.ToDouble(SDO_ORDINATES.Value[lCoordsOffset + 2]));
			else
				throw new UnsupportedNumberOfGeometryDimensionsException(_GeometryType.NumOfDimensions);

			//Orientation
			if (_GeometryType.NumOfDimensions == 2)
			{
				// 2D with no orientation triplet gives the default (1, 0). The same default
				// applies when the ordinate array is too short to hold the vector.
				if (lCoordsOffset == lOrientationStart)
				{
					lPointGeometry.Orientation = new Vector(1.0,0.0);
				}
				else if (SDO_ORDINATES.Value.GetUpperBound(0) >= lOrientationStart + 1)
				{
                    lPointGeometry.Orientation = new Vector(Convert.ToDouble(SDO_ORDINATES.Value[lOrientationStart]), Convert.ToDouble(SDO_ORDINATES.Value[lOrientationStart + 1]));
				}
				else
				{
					lPointGeometry.Orientation = new Vector(1.0,0.0);
				}
			}
			else if (_GeometryType.NumOfDimensions == 3)
			{
				if (lCoordsOffset == lOrientationStart)
				{
					// 3D uses (1, 1, 0) as its default, both when there is no orientation triplet
					// and when the array is too short.
					lPointGeometry.Orientation = new Vector(1.0,1.0,0.0);
				}
				else if (SDO_ORDINATES.Value.GetUpperBound(0) >= lOrientationStart + 2)
				{
                    lPointGeometry.Orientation = new Vector(Convert.ToDouble(SDO_ORDINATES.Value[lOrientationStart]), Convert.ToDouble(SDO_ORDINATES.Value[lOrientationStart + 1]), Convert.ToDouble(SDO_ORDINATES.Value[lOrientationStart + 2]));
				}
				else
				{
					lPointGeometry.Orientation = new Vector(1.0,1.0,0.0);
				}
			}
			else
				throw new UnsupportedNumberOfGeometryDimensionsException(_GeometryType.NumOfDimensions);

			// Reports the orientation triplet as consumed, so multi-point and collection loops
			// skip it.
			if (lCoordsOffset != lOrientationStart)
				pEndOffsetEIA = pStartingOffsetEIA + 1;
			
			pGeometry = lPointGeometry;

		}
		
		/// <summary>
		/// Turns each triplet into a point and skips orientation and text triplets that a point
		/// consumed. With null element info the triplet list is empty, so the result is an empty
		/// collection.
		/// </summary>
		private void CreateMultiPoint(out Geometry pGeometry)
		{
			pGeometry = null;
			GeometryCollection lMultiPoint = new GeometryCollection();
			
            
			for (int i=0; i < _ElementInfoArray.Count; i++)
			{
                int lOffset;
                Geometry lGeometry;

				CreatePoint(i,out lOffset, out lGeometry);

				lMultiPoint.Geometries.Add(lGeometry);

				if (lOffset > i)
					i = lOffset;
			}

			pGeometry = lMultiPoint;
		}

		/// <summary>
		/// Builds a mixed collection by dispatching each top-level triplet on its element type. It
		/// relies on the state set by Initialize, which CreateGeometry calls first. Interior rings
		/// and the 1006, 1007 and 2006 types throw when met at top level. Interior rings that
		/// follow an exterior are consumed by the polygon builder's hole loop and are skipped.
		/// </summary>
		public void CreateCollection(out Geometry pGeometry)
		{
			pGeometry = null;
			GeometryCollection lGeometryCollection = new GeometryCollection();
			int lPoint = 0;

			for(int i=0; i<_ElementInfoArray.Count;i++)
			{
                Geometry lGeometry;

				switch(_ElementInfoArray[i].ElementType)
				{
					// Every type 0 triplet is read as a text label, whatever its interpretation,
					// and uses two triplets.
					case ESDO_ETYPE.Custom_0:
						CreateTextPointGeometry(i,out lPoint,out lGeometry);
						if (lPoint > i)
							i = lPoint;

						lGeometryCollection.Geometries.Add(lGeometry);
						break;

					case ESDO_ETYPE.SimpleElements_1:
						CreatePoint(i,out lPoint,out lGeometry);
						if (lPoint > i)
							i = lPoint;

						lGeometryCollection.Geometries.Add(lGeometry);
						break;

					case ESDO_ETYPE.SimpleElements_2:
						CreateLineOrCurve(i,false,false,out lPoint,out lGeometry);
						if (lPoint > i)
							i = lPoint;

						lGeometryCollection.Geometries.Add(lGeometry);
						break;

					case ESDO_ETYPE.CompoundElements_4:
						CreateLineOrCurve(i,false,false,out lPoint,out lGeometry);
						if (lPoint > i)
							i = lPoint;

						lGeometryCollection.Geometries.Add(lGeometry);
						break;

					case ESDO_ETYPE.SimpleElements_1003:
						CreatePolygonOrSurface(i,out lPoint,out lGeometry);
						if (lPoint > i)
							i = lPoint;

						lGeometryCollection.Geometries.Add(lGeometry);
						break;

					case ESDO_ETYPE.CompoundElements_1005:
						CreatePolygonOrSurface(i,out lPoint,out lGeometry);
						if (lPoint > i)
							i = lPoint;

						lGeometryCollection.Geometries.Add(lGeometry);
						break;

					case ESDO_ETYPE.CompoundElements_1006:
					case ESDO_ETYPE.CompoundElements_1007:
					case ESDO_ETYPE.SimpleElements_2003:
					case ESDO_ETYPE.CompoundElements_2005:
					case ESDO_ETYPE.CompoundElements_2006:
					default:
						throw new UnsupportedOracleGeometryTypeException(_GeometryType.GeometryType,
							_ElementInfoArray[i].ElementType,
							_ElementInfoArray[i].Interpretation);
				}
			}

			pGeometry = lGeometryCollection;
		}

        /// <summary>
        /// Convenience form that returns the result instead of using an out parameter; null when
        /// there is no type code or the type is not built.
        /// </summary>
        public Geometry CreateGeometry()
        {
            Geometry lGeometry;
            CreateGeometry(out lGeometry);

            return lGeometry;
        }
                
        /// <summary>
        /// Re-parses the current SDO fields on every call, so it reflects any change made since the
        /// last call. Unknown, solid and multisolid types yield null.
        /// </summary>
        public void CreateGeometry(out Geometry pGeometry)
        {
            pGeometry = null;

            if (this.SDO_GTYPEIsNull)
                return;

            Initialize();

            int lDummy = 0;

            switch (_GeometryType.GeometryType)
            {
                case ESDO_GTYPE.UnknownGeometry_00:
                    break;
                case ESDO_GTYPE.Point_01:
                    // Single-element types start at triplet 0. Triplets after the first element
                    // are not read.
                    CreatePoint(0, out lDummy, out pGeometry);
                    break;
                case ESDO_GTYPE.LineOrCurve_02:
                    CreateLineOrCurve(0, false, false, out lDummy, out pGeometry);
                    break;
                case ESDO_GTYPE.PolygonOrSurface_03:
                    CreatePolygonOrSurface(0, out lDummy, out pGeometry);
                    break;
                case ESDO_GTYPE.Collection_04:
                    CreateCollection(out pGeometry);
                    break;
                case ESDO_GTYPE.Multipoint_05:
                    CreateMultiPoint(out pGeometry);
                    break;
                case ESDO_GTYPE.MultilineOrMulticurve_06:
                    CreateMultilineOrMulticurve(out pGeometry);
                    break;
                case ESDO_GTYPE.MultipolygonOrMultisurface_07:
                    CreateMultipolygonOrMultisurface(out pGeometry);
                    break;
                case ESDO_GTYPE.Solid_08:
                    break;
                case ESDO_GTYPE.Multisolid_09:
                    break;
                default:
                    break;
            }
        }
		#endregion

		#region CreateOracleGeometry

		/// <summary>
		/// Picks the two-digit type code for a collection by counting its members in three
		/// categories. Only polygon-like members gives "07", only line-like gives "06", only
		/// point-like gives "05". Example: two polygons and a rectangle give "07"; a polygon and a
		/// point give "04". An empty collection, or one whose members are all uncounted types such
		/// as nested collections, also gives "04".
		/// </summary>
		private string GetCollectionGeometryType(GeometryCollection pGeometryCollection)
		{
			int lMultiPolygon = 0;
			int lMultiPoint = 0;
			int lMultiLine = 0;

                for (int i = 0; i < pGeometryCollection.Geometries.Count; i++)
                {
                    switch (pGeometryCollection.Geometries[i].GeometryType)
                    {
                        case(EGeometryType.PolygonGeometry):
                        case (EGeometryType.BoundaryGeometry):
                        case (EGeometryType.CompositePolygonGeometry):
                        case (EGeometryType.RectangleGeometry):
                            lMultiPolygon++;
                            break;

                        case (EGeometryType.PointGeometry):
                        case (EGeometryType.OrientedPointGeometry):
                        case (EGeometryType.TextPointGeometry):
                            lMultiPoint++;
                            break;

                        case (EGeometryType.PolylineGeometry):
                        case (EGeometryType.ArcGeometry):
                        case (EGeometryType.CompositePolylineGeometry):
                            lMultiLine++;
                            break;

                        default:
                            break;
                    }
                }

                if (lMultiPolygon > 0 && lMultiPoint == 0 && lMultiLine == 0)
                    return "07";

                if (lMultiLine > 0 && lMultiPolygon == 0 && lMultiPoint == 0)
                    return "06";

                if (lMultiPoint > 0 && lMultiLine == 0 && lMultiPolygon == 0)
                    return "05";

			return "04";
		}

		/// <summary>
		/// Builds the four-digit type code from a dimension prefix and a two-digit type. Example: a
		/// 2D polygon gives "2003", stored as 2003; a 3D collection of lines gives "3006".
		/// </summary>
		private void SetSDO_GTYPE(Geometry pGeometryWcf)
		{
			string lGtype = _is3D ? "30" : "20";
			
			//Set geometry gtype code
			switch(pGeometryWcf.GeometryType)
			{
				case(EGeometryType.ArcGeometry):
					lGtype = lGtype + "02";
					break;

                case (EGeometryType.BoundaryGeometry):
					lGtype = lGtype + "03";
					break;					
				case(EGeometryType.CompositePolygonGeometry):
					lGtype = lGtype + "03";
					break;

                case (EGeometryType.CompositePolylineGeometry):
					lGtype = lGtype + "02";
					break;

				case (EGeometryType.GeometryCollection):
					lGtype = lGtype + GetCollectionGeometryType((GeometryCollection) pGeometryWcf);
					break;
				case (EGeometryType.OrientedPointGeometry):
					lGtype = lGtype + "01";
					break;
				case (EGeometryType.PointGeometry):
					lGtype = lGtype + "01";
					break;
				case (EGeometryType.PolygonGeometry):
				case (EGeometryType.RectangleGeometry):
					lGtype = lGtype + "03";
					break;
				case(EGeometryType.PolylineGeometry):
					lGtype = lGtype + "02";
					break;
				case(EGeometryType.TextPointGeometry):
					lGtype = lGtype + "01";
					break;
			}

			// The prefix is always two characters, so this always runs. A geometry type with no
			// case above leaves only the prefix, giving 20 or 30.
			if (lGtype.Length > 0)
			{
				this.SDO_GTYPEIsNull =false;
				this.SDO_GTYPE = decimal.Parse(lGtype);
			}
		}

		/// <summary>
		/// Appends the geometry to whatever is already in the SDO arrays, so repeated calls add up.
		/// Every level of the recursion calls SetSDO_GTYPE, and the outermost call runs last, so
		/// its value is the one that remains.
		/// </summary>
		public void CreateOracleGeometry (Geometry pGeometryWcf)
		{
			if (pGeometryWcf.GeometryType == EGeometryType.GeometryCollection)
			{
                GeometryCollection lGeometryCollectionWcf = (GeometryCollection)pGeometryWcf;
                // Members are written first. The fill calls that follow have no GeometryCollection
                // case, so the collection adds no triplet of its own beyond creating the arrays if
                // they are missing.
                for (int i = 0; i < lGeometryCollectionWcf.Geometries.Count; i++)
                    this.CreateOracleGeometry(lGeometryCollectionWcf.Geometries[i]);

                this.FillElemetInfoArrayOra(pGeometryWcf);
                this.FillOrdinatesArrayOfElement(pGeometryWcf);
			}
			else if (pGeometryWcf.GeometryType == EGeometryType.CompositePolygonGeometry)
			{
				// The compound header records the current ordinate count + 1 as its start and the
				// number of parts. Its parts are then appended after it; every part after the first
				// is a composite component that shares its first vertex with the part before it.
				this.FillElemetInfoArrayOra(pGeometryWcf);
				CompositePolygonGeometry lGeometry = (CompositePolygonGeometry) pGeometryWcf;
				
                for (int i = 0; i < lGeometry.Geometries.Count; i++)
                {
                    // The first part writes its full vertex list. Later parts are flagged as
                    // composite components so they leave out the vertex shared with the part
                    // before.
                    this._isCompositeComponent = i > 0;
                    this.CreateOracleGeometry(lGeometry.Geometries[i]);
                }
                // Cleared after the loop so that geometries written later are not treated as
                // composite components.
                this._isCompositeComponent = false;
 			}
			else if (pGeometryWcf.GeometryType == EGeometryType.CompositePolylineGeometry)
			{
				// The compound line header is appended before its parts, the same way as for
				// compound polygons.
				this.FillElemetInfoArrayOra(pGeometryWcf);
                CompositePolylineGeometry lGeometry = (CompositePolylineGeometry)pGeometryWcf;

                for (int i = 0; i < lGeometry.Geometries.Count; i++)
                {
                    this._isCompositeComponent = i > 0;
                    this.CreateOracleGeometry(lGeometry.Geometries[i]);
                }
                this._isCompositeComponent = false;
			}
			else
			{
				// Simple geometries write their triplets and then their ordinates. The fill step
				// finds the triplets it must patch by counting back from the end of the array, so
				// nothing may be appended between these two calls.
				this.FillElemetInfoArrayOra(pGeometryWcf);
				this.FillOrdinatesArrayOfElement(pGeometryWcf);
			}

			this.SetSDO_GTYPE(pGeometryWcf);
		}
		   
		/// <summary>
		/// Appends the triplets for one geometry. Most triplets get a placeholder start of 0, which
		/// FillOrdinatesArrayOfElement replaces once the ordinates are placed. Compound headers get
		/// their real start right away, because their parts' ordinates come next.
		/// </summary>
		private void FillElemetInfoArrayOra(Geometry pGeometryWcf)
		{
			// Creates both arrays, empty, the first time anything is written; the ordinate array
			// is created together with the element info array.
			if (this.SDO_ELEM_INFO == null)
			{
                this.SDO_ELEM_INFO = new SDO_ELEM_INFO_ARRAY ();
                this.SDO_ELEM_INFO.Value= new decimal [0] ;

                this.SDO_ORDINATES = new SDO_ORDINATE_ARRAY();
                this.SDO_ORDINATES.Value = new decimal[0];
			}

            // Writing starts after the existing values. Array.Resize makes a new array, so each
            // case assigns it back to SDO_ELEM_INFO.Value before writing into it.
            int lElemIndex = this.SDO_ELEM_INFO.Value.Length;
            decimal[] lElemInfoArray = this.SDO_ELEM_INFO.Value;

			switch(pGeometryWcf.GeometryType)
			{
					//ARC STRING
				case(EGeometryType.ArcGeometry) :
                    Array.Resize(ref lElemInfoArray, lElemInfoArray.Length + 3);
                    this.SDO_ELEM_INFO.Value = lElemInfoArray;

                    this.SDO_ELEM_INFO.Value.SetValue(0m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(2m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(2m, lElemIndex++);
                    
					break;
					//POLYGON
				case(EGeometryType.BoundaryGeometry): 
                    BoundaryGeometry lBoundary = (BoundaryGeometry) pGeometryWcf;
					// One exterior triplet plus one per hole; for example, two holes need 9
					// values.
					int lHoles = 3 + (lBoundary.Holes.Count * 3);
                    Array.Resize(ref lElemInfoArray, lElemInfoArray.Length + lHoles);
                    this.SDO_ELEM_INFO.Value = lElemInfoArray;

                    this.SDO_ELEM_INFO.Value.SetValue(0m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(1003m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(1m, lElemIndex++);

					for (int i = 0; i < lBoundary.Holes.Count; i++)
					{
                        this.SDO_ELEM_INFO.Value.SetValue(0m, lElemIndex++);
                        this.SDO_ELEM_INFO.Value.SetValue(2003m, lElemIndex++);
                        this.SDO_ELEM_INFO.Value.SetValue(1m, lElemIndex++);
					}
					
					break;
					//COMPOUND POLYGON
				case(EGeometryType.CompositePolygonGeometry) :
				    CompositePolygonGeometry lCompPoly = (CompositePolygonGeometry) pGeometryWcf;

                    Array.Resize(ref lElemInfoArray, lElemInfoArray.Length + 3);
                    this.SDO_ELEM_INFO.Value = lElemInfoArray;

                    // The 1-based start is the current ordinate count + 1, which is where the
                    // first part's ordinates will be placed. The third value is the number of
                    // parts.
                    this.SDO_ELEM_INFO.Value.SetValue((decimal)(this.SDO_ORDINATES.Value.Length + 1), lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(1005m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue((decimal)lCompPoly.Geometries.Count, lElemIndex++);

					break;
					//COMPOUND POLYLINE
				case (EGeometryType.CompositePolylineGeometry):
                    CompositePolylineGeometry lCompLine = (CompositePolylineGeometry) pGeometryWcf;
					
                    Array.Resize(ref lElemInfoArray, lElemInfoArray.Length + 3);
                    this.SDO_ELEM_INFO.Value = lElemInfoArray;

                    this.SDO_ELEM_INFO.Value.SetValue((decimal)(this.SDO_ORDINATES.Value.Length + 1), lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(4m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue((decimal)lCompLine.Geometries.Count, lElemIndex++);

					break;
					//TEXTPOINT
				case (EGeometryType.TextPointGeometry):
					#region TEXTPOINT
					// Text labels are always written in 3D, and this turns on 3D for every element
					// written later by this instance, and for its type code.
					_is3D = true;

                    // Two triplets: a format block (element type 0, interpretation 6001) and the
                    // origin point (type 1, interpretation 1). This is the same layout CreatePoint
                    // looks for when reading.
                    Array.Resize(ref lElemInfoArray, lElemInfoArray.Length + 6);
                    this.SDO_ELEM_INFO.Value = lElemInfoArray;

                    this.SDO_ELEM_INFO.Value.SetValue(0m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(0m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(6001m, lElemIndex++);

                    this.SDO_ELEM_INFO.Value.SetValue(0m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(1m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(1m, lElemIndex++);

					break;
					#endregion
					//POINT
				case (EGeometryType.PointGeometry):
					#region POINT
                    Array.Resize(ref lElemInfoArray, lElemInfoArray.Length + 3);
                    this.SDO_ELEM_INFO.Value = lElemInfoArray;

                    this.SDO_ELEM_INFO.Value.SetValue(0m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(1m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(1m, lElemIndex++);

					break;
					#endregion
					//POLYGON
				case (EGeometryType.PolygonGeometry):
					#region POLYGON
                    Array.Resize(ref lElemInfoArray, lElemInfoArray.Length + 3);
                    this.SDO_ELEM_INFO.Value = lElemInfoArray;

                    this.SDO_ELEM_INFO.Value.SetValue(0m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(1003m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(1m, lElemIndex++);

					break;
					#endregion
					//ORIENTED POINT
				case (EGeometryType.OrientedPointGeometry):
					#region ORIENTED POINT
                    // An oriented point is a point triplet followed by a type 1, interpretation 0
                    // triplet for the orientation vector, which is how CreatePoint recognizes it
                    // on reading.
                    Array.Resize(ref lElemInfoArray, lElemInfoArray.Length + 6);
                    this.SDO_ELEM_INFO.Value = lElemInfoArray;

                    this.SDO_ELEM_INFO.Value.SetValue(0m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(1m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(1m, lElemIndex++);

                    this.SDO_ELEM_INFO.Value.SetValue(0m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(1m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(0m, lElemIndex++);

					break;
					#endregion
					//RECTANGLE
				case (EGeometryType.RectangleGeometry):
					#region  RECTANGLE
                    Array.Resize(ref lElemInfoArray, lElemInfoArray.Length + 3);
                    this.SDO_ELEM_INFO.Value = lElemInfoArray;

                    this.SDO_ELEM_INFO.Value.SetValue(0m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(1003m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(3m, lElemIndex++);
					#endregion
					break;
					//LINE STRING
				case (EGeometryType.PolylineGeometry):
					#region LINE STRING
                    Array.Resize(ref lElemInfoArray, lElemInfoArray.Length + 3);
                    this.SDO_ELEM_INFO.Value = lElemInfoArray;

                    this.SDO_ELEM_INFO.Value.SetValue(0m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(2m, lElemIndex++);
                    this.SDO_ELEM_INFO.Value.SetValue(1m, lElemIndex++);
					#endregion
					break;
			}
		}
                  
        /// <summary>
        /// Packs the format into byte 2 and the alignment into byte 3 of a 32-bit word, using the
        /// machine's byte order; only the first four bytes of the buffer are used. Example: format
        /// 1 and alignment 2 on a little-endian machine give bytes [0,0,1,2], which is 33619968. A
        /// value outside 0 to 255 makes byte.Parse throw OverflowException.
        /// </summary>
        private int GetLabelFormatRepresentation(TextPointGeometry.EAlignment pAligment, TextPointGeometry.EFormat pFormat)
        {
            byte [] label =  new byte[8];
        
		    label[0]=(byte)0;
		    label[1]=(byte)0;
		    label[2]= byte.Parse(((int) pFormat).ToString());
		    label[3]= byte.Parse(((int) pAligment).ToString());

            return System.BitConverter.ToInt32(label, 0);
        }

        /// <summary>
        /// Packs the text's UTF-16 code units, two bytes each in the machine's byte order, four
        /// bytes to an Int32, i.e. two characters per integer. Example on a little-endian machine:
        /// "ABC" gives 4325441 (the bytes of A and B) and 67 (C followed by zero padding). The byte
        /// count is two per character. An empty string gives no integers and a count of 0.
        /// </summary>
        private void GetLabelTextRepresentation(string pLabeltext,out int pNumberOfBytes,out ArrayList pTextAsTableOfInt32)
        {
            pTextAsTableOfInt32 = new ArrayList();

            int j=0;
            char[] chars = pLabeltext.ToCharArray();
            byte[] tmpByte = new byte[4];

            for(int i=0;i< chars.Length;i++)
            {

                byte[] unicodeBytes = System.BitConverter.GetBytes(chars[i]);
                for (int l = 0; l < unicodeBytes.Length; l++)
                {
                    // A full group is only flushed when a fifth byte arrives, so the last group is
                    // still in the buffer when the loop ends.
                    if (j < 4)
                    {
                        tmpByte.SetValue(unicodeBytes[l], j);
                        j++;
                    }
                    else
                    {
                        pTextAsTableOfInt32.Add(System.BitConverter.ToInt32(tmpByte, 0));
                        j = 0;
                        tmpByte = new byte[4];

                        tmpByte.SetValue(unicodeBytes[l], j);
                        j++;
                    }
                }
                        }

                        // The leftover group is added only when its integer value is non-zero.
                        if (System.BitConverter.ToInt32(tmpByte, 0) != 0)
                        {
                            pTextAsTableOfInt32.Add(System.BitConverter.ToInt32(tmpByte, 0));
                        }

                        pNumberOfBytes = chars.GetLength(0) * 2;
        }
        
        /// <summary>
        /// Appends the coordinates of one geometry to SDO_ORDINATES. It patches the start offsets
        /// of that geometry's triplets, which it finds at fixed distances from the end of
        /// SDO_ELEM_INFO. Each patched value is the 1-based position of the geometry's first
        /// ordinate.
        /// </summary>
        private void FillOrdinatesArrayOfElement(Geometry pGeometryWcf)
		{
			switch (pGeometryWcf.GeometryType)
			{
						//ARC STRING
				case(EGeometryType.ArcGeometry):
					#region ARC STRING
					ArcGeometry pArcWcf = (ArcGeometry) pGeometryWcf;
					int lSDO_ORDINAESCounter = this.SDO_ORDINATES.Value.Length;

                    decimal[] lArray = this.SDO_ORDINATES.Value;

					// An arc normally takes three points. As a composite component it takes only
					// two (middle and end), because its start is the previous part's last vertex.
					// That is 9 or 6 ordinates in 3D, and 6 or 4 in 2D.
					if (_is3D)
					{
						if (this._isCompositeComponent)
                            Array.Resize(ref lArray, lArray.Length + 6);
						else
                            Array.Resize(ref lArray, lArray.Length + 9);
					}
						//ARCSTRING 2D
					else
					{
						if (this._isCompositeComponent)
                            Array.Resize(ref lArray, lArray.Length + 4);
						else
                            Array.Resize(ref lArray, lArray.Length + 6);
					}
                    SDO_ORDINATES.Value = lArray;

                    // The arc's triplet is the last one appended, and it now gets its 1-based
                    // start offset. A composite component starts on the shared vertex, one point back.
                    this.SDO_ELEM_INFO.Value.SetValue((decimal)(lSDO_ORDINAESCounter + 1 - (this._isCompositeComponent ? (_is3D ? 3 : 2) : 0)), this.SDO_ELEM_INFO.Value.Length - 3);

					// Components skip the start point; it is already in the array as the end of
					// the previous part.
					if (!this._isCompositeComponent)
					{
                        this.SDO_ORDINATES.Value.SetValue((decimal)pArcWcf.StartPoint.X.Value, lSDO_ORDINAESCounter++);
                        this.SDO_ORDINATES.Value.SetValue((decimal)pArcWcf.StartPoint.Y.Value, lSDO_ORDINAESCounter++);
						if (_is3D)
                            this.SDO_ORDINATES.Value.SetValue((decimal)pArcWcf.StartPoint.Z.Value, lSDO_ORDINAESCounter++);

					}

                    this.SDO_ORDINATES.Value.SetValue((decimal)pArcWcf.MidPoint.X.Value, (lSDO_ORDINAESCounter++));
                    this.SDO_ORDINATES.Value.SetValue((decimal)pArcWcf.MidPoint.Y.Value, (lSDO_ORDINAESCounter++));
					
					if (_is3D)
						this.SDO_ORDINATES.Value.SetValue((decimal)pArcWcf.MidPoint.Z.Value, (lSDO_ORDINAESCounter++));

					this.SDO_ORDINATES.Value.SetValue((decimal)pArcWcf.EndPoint.X.Value, lSDO_ORDINAESCounter++);
					this.SDO_ORDINATES.Value.SetValue((decimal)pArcWcf.EndPoint.Y.Value, lSDO_ORDINAESCounter++);
					
					if (_is3D)
                        this.SDO_ORDINATES.Value.SetValue((decimal)pArcWcf.EndPoint.Z.Value, lSDO_ORDINAESCounter++);

					break;
					#endregion
					//POLYGON
				case (EGeometryType.BoundaryGeometry):
					#region BOUNDARY
                    // Boundary triplets were appended as one block: the exterior sits (holes * 3 +
                    // 3) values from the end. Example with two holes: the exterior is at Length -
                    // 9 and the holes at Length - 6 and Length - 3. The recursive polygon fill
                    // also writes its start into the last triplet slot, and the hole loop
                    // overwrites each hole's slot just before that hole's ordinates, so the final
                    // values depend on this order.
                    BoundaryGeometry lBoundaryWcf = (BoundaryGeometry)pGeometryWcf;
					
					if (_is3D)
                        this.SDO_ELEM_INFO.Value.SetValue((decimal)(this.SDO_ORDINATES.Value.Length + 1), (this.SDO_ELEM_INFO.Value.Length - ((lBoundaryWcf.Holes.Count *3) + 3)));
					// ELEMINFO 2D
                    else
                        this.SDO_ELEM_INFO.Value.SetValue((decimal)(this.SDO_ORDINATES.Value.Length + 1), (this.SDO_ELEM_INFO.Value.Length - ((lBoundaryWcf.Holes.Count *3) + 3)));
					//exterior
                    this.FillOrdinatesArrayOfElement(lBoundaryWcf.Exterior);
					//holes
                    for (int i = 0; i < lBoundaryWcf.Holes.Count; i++)
                    {
                        // Hole i's triplet is (holes - i) * 3 values from the end, and its start
                        // is patched just before its ordinates are appended.
                        if (_is3D)
                            this.SDO_ELEM_INFO.Value.SetValue((decimal)(this.SDO_ORDINATES.Value.Length + 1), (this.SDO_ELEM_INFO.Value.Length - (((lBoundaryWcf.Holes.Count - i) * 3))));
                        else
                            this.SDO_ELEM_INFO.Value.SetValue((decimal)(this.SDO_ORDINATES.Value.Length + 1), (this.SDO_ELEM_INFO.Value.Length - (((lBoundaryWcf.Holes.Count - i) * 3))));

                        this.FillOrdinatesArrayOfElement(lBoundaryWcf.Holes[i]);
                    }

					break;
					#endregion
					//ORIENTED POINT
				case (EGeometryType.OrientedPointGeometry):
					#region ORIENTED POINT
					// The point triplet is six values from the end and the orientation triplet
					// three. SDO_ORDINATES.Value still refers to the array from before the resize,
					// so its Length is the old count. Example 2D with 4 ordinates already present:
					// the point starts at 5 and the orientation at 7.
					OrientedPointGeometry lOrientedPointWcf = (OrientedPointGeometry) pGeometryWcf;
					lSDO_ORDINAESCounter = this.SDO_ORDINATES.Value.Length;
                    lArray = this.SDO_ORDINATES.Value;

					if (_is3D)
					{
                        Array.Resize(ref lArray, lArray.Length + 6);

                        this.SDO_ELEM_INFO.Value.SetValue((decimal)(this.SDO_ORDINATES.Value.Length + 1), this.SDO_ELEM_INFO.Value.Length - 6);
                        this.SDO_ELEM_INFO.Value.SetValue((decimal)(this.SDO_ORDINATES.Value.Length + 1 + 3), this.SDO_ELEM_INFO.Value.Length - 3);
					}
					else
					{
                        Array.Resize(ref lArray, lArray.Length + 4);

                        this.SDO_ELEM_INFO.Value.SetValue((decimal)(this.SDO_ORDINATES.Value.Length + 1), this.SDO_ELEM_INFO.Value.Length - 6);
                        this.SDO_ELEM_INFO.Value.SetValue((decimal)(this.SDO_ORDINATES.Value.Length + 1 + 2), this.SDO_ELEM_INFO.Value.Length - 3);
					}

                    lArray.SetValue((decimal)lOrientedPointWcf.Origin.X.Value, lSDO_ORDINAESCounter++);
                    lArray.SetValue((decimal)lOrientedPointWcf.Origin.Y.Value, lSDO_ORDINAESCounter++);

					if (_is3D)
                        lArray.SetValue((decimal)lOrientedPointWcf.Origin.Z.Value, lSDO_ORDINAESCounter++);

                    // The orientation components follow the origin directly, which is where the
                    // orientation triplet's start points.
                    lArray.SetValue((decimal)lOrientedPointWcf.Orientation.I, lSDO_ORDINAESCounter++);
                    lArray.SetValue((decimal)lOrientedPointWcf.Orientation.J, lSDO_ORDINAESCounter++);

					if (this._is3D)
                        lArray.SetValue((decimal)lOrientedPointWcf.Orientation.K, lSDO_ORDINAESCounter++);

                    this.SDO_ORDINATES.Value = lArray;

					break;
					#endregion
					//POINT
				case (EGeometryType.PointGeometry):
					#region POINT
					// A plain point takes one triplet, patched at three values from the end.
					PointGeometry lPointWcf = (PointGeometry) pGeometryWcf;
					lSDO_ORDINAESCounter = this.SDO_ORDINATES.Value.Length;
                    lArray = this.SDO_ORDINATES.Value;

					if (_is3D)
					{
                        Array.Resize(ref lArray, lArray.Length + 3);

                        this.SDO_ELEM_INFO.Value.SetValue((decimal)(lSDO_ORDINAESCounter + 1), this.SDO_ELEM_INFO.Value.Length - 3);
					}
						// POINT 2D
					else
					{
                        Array.Resize(ref lArray, lArray.Length + 2);

                        this.SDO_ELEM_INFO.Value.SetValue((decimal)(lSDO_ORDINAESCounter + 1), this.SDO_ELEM_INFO.Value.Length - 3);
					}

                    lArray.SetValue((decimal)lPointWcf.Origin.X.Value, lSDO_ORDINAESCounter++);
                    lArray.SetValue((decimal)lPointWcf.Origin.Y.Value, lSDO_ORDINAESCounter++);
					
					if (_is3D)
                        lArray.SetValue((decimal)lPointWcf.Origin.Z.Value, lSDO_ORDINAESCounter++);

                    this.SDO_ORDINATES.Value = lArray;

					break;
					#endregion
					//RECTANGLE
				case (EGeometryType.RectangleGeometry):
					#region RECTANGLE
					// A rectangle is two corners, the lower one first, matching the order
					// CreateRectangleGeometry reads.
					RectangleGeometry lRectangleWcf = (RectangleGeometry) pGeometryWcf;
                    lArray = this.SDO_ORDINATES.Value;
					lSDO_ORDINAESCounter = this.SDO_ORDINATES.Value.Length;

					if (_is3D)
					{
                        Array.Resize(ref lArray, lArray.Length + 6);

                        this.SDO_ELEM_INFO.Value.SetValue((decimal)(lSDO_ORDINAESCounter + 1), this.SDO_ELEM_INFO.Value.Length - 3);
					}
						// RECTANGLE 2D
					else
					{
                        Array.Resize(ref lArray, lArray.Length + 4);

                        this.SDO_ELEM_INFO.Value.SetValue((decimal)(lSDO_ORDINAESCounter + 1), this.SDO_ELEM_INFO.Value.Length - 3);
					}

                    lArray.SetValue((decimal)lRectangleWcf.BottomLeft.X.Value, lSDO_ORDINAESCounter++);
                    lArray.SetValue((decimal)lRectangleWcf.BottomLeft.Y.Value, lSDO_ORDINAESCounter++);
					
					if (_is3D)
                        lArray.SetValue((decimal)lRectangleWcf.BottomLeft.Z.Value, lSDO_ORDINAESCounter++);

                    lArray.SetValue((decimal)lRectangleWcf.TopRight.X.Value, lSDO_ORDINAESCounter++);
                    lArray.SetValue((decimal)lRectangleWcf.TopRight.Y.Value, lSDO_ORDINAESCounter++);

					if (_is3D)
                        lArray.SetValue((decimal)lRectangleWcf.TopRight.Z.Value, lSDO_ORDINAESCounter++);

                    this.SDO_ORDINATES.Value = lArray;

					break;
					#endregion
					//POLYGON
				case (EGeometryType.PolygonGeometry):
					#region POLYGON
                    lArray = this.SDO_ORDINATES.Value;
					lSDO_ORDINAESCounter = this.SDO_ORDINATES.Value.Length;
					PolygonGeometry lPolygonWcf = (PolygonGeometry) pGeometryWcf;

                    // The polygon's start is the 1-based position just past the existing
                    // ordinates, and it is patched before the resize.
                    this.SDO_ELEM_INFO.Value.SetValue((decimal)(lSDO_ORDINAESCounter + 1), this.SDO_ELEM_INFO.Value.Length - 3);

					if (_is3D)
                        Array.Resize(ref lArray, lArray.Length + (lPolygonWcf.Points.Count * 3));
					else
                        Array.Resize(ref lArray, lArray.Length + (lPolygonWcf.Points.Count * 2));

					for (int i = 0; i < lPolygonWcf.Points.Count; i++)
					{
                        lArray.SetValue((decimal)lPolygonWcf.Points[i].X.Value, lSDO_ORDINAESCounter++);
                        lArray.SetValue((decimal)lPolygonWcf.Points[i].Y.Value, lSDO_ORDINAESCounter++);

                        if (_is3D)
                            lArray.SetValue((decimal)lPolygonWcf.Points[i].Z.Value, lSDO_ORDINAESCounter++);
					}

                    this.SDO_ORDINATES.Value = lArray;

					break;
					#endregion
					//POLYLINE
				case (EGeometryType.PolylineGeometry):
					#region POLYLINE
					// A composite component's first point equals the previous part's last point.
					// It is left out, and the element's start is set one point back so that it
					// begins on that shared vertex. Example 2D with 8 ordinates already present:
					// the start is 9 - 2 = 7.
					PolyLineGeometry lPolylineWcf = (PolyLineGeometry) pGeometryWcf;
                    lArray = this.SDO_ORDINATES.Value;
		
					lSDO_ORDINAESCounter = this.SDO_ORDINATES.Value.Length;

                    // A composite component starts on the shared vertex, one point back.
                    this.SDO_ELEM_INFO.Value.SetValue((decimal)(lSDO_ORDINAESCounter + 1 - (this._isCompositeComponent ? (_is3D ? 3 : 2) : 0)), this.SDO_ELEM_INFO.Value.Length - 3);

					if (_is3D)
					{
						if (this._isCompositeComponent)
                            Array.Resize(ref lArray, lArray.Length + ((lPolylineWcf.Points.Count - 1) * 3));
						else
                            Array.Resize(ref lArray, lArray.Length + (lPolylineWcf.Points.Count * 3));
					}
						//POLYLINE 2D
					else
					{
						if (this._isCompositeComponent)
                            Array.Resize(ref lArray, lArray.Length + ((lPolylineWcf.Points.Count - 1) * 2));
						else
                            Array.Resize(ref lArray, lArray.Length + (lPolylineWcf.Points.Count * 2));
					}

                    SDO_ORDINATES.Value = lArray;

					int lPointsWcfIndex = 0;

                    if (this._isCompositeComponent)
                        lPointsWcfIndex++;

					// Components begin the loop at the second point; the array was grown by one
					// point fewer to match.
					for (int i = lPointsWcfIndex; i < lPolylineWcf.Points.Count; i++)
                    {
						this.SDO_ORDINATES.Value.SetValue((decimal)lPolylineWcf.Points[i].X.Value, lSDO_ORDINAESCounter++);
                        this.SDO_ORDINATES.Value.SetValue((decimal)lPolylineWcf.Points[i].Y.Value, lSDO_ORDINAESCounter++);

                        if (_is3D)
                            this.SDO_ORDINATES.Value.SetValue((decimal)lPolylineWcf.Points[i].Z.Value, lSDO_ORDINAESCounter++);
					}

					break;
					#endregion
				case (EGeometryType.TextPointGeometry):
					#region TEXTPOINT
					// Rich text is written only when RichText is set and the format says RichText.
					// In every other case Text is written and the format word is set to
					// Unformatted.
					TextPointGeometry lTextPointWcf = (TextPointGeometry) pGeometryWcf;
					int lLabelTextNumberOfBytes = 0;
                    System.Collections.ArrayList lLabelTextInt32;
                    int lLabelFormatRepresentation = 0;

					if(lTextPointWcf.RichText != null && lTextPointWcf.Format == TextPointGeometry.EFormat.RichText)
					{
						lLabelFormatRepresentation = this.GetLabelFormatRepresentation(lTextPointWcf.Alignment, lTextPointWcf.Format);
                        this.GetLabelTextRepresentation(lTextPointWcf.RichText, out lLabelTextNumberOfBytes, out lLabelTextInt32);
					}
					else
					{
						lLabelFormatRepresentation = this.GetLabelFormatRepresentation(lTextPointWcf.Alignment, TextPointGeometry.EFormat.Unformatted);
						this.GetLabelTextRepresentation(lTextPointWcf.Text, out  lLabelTextNumberOfBytes, out lLabelTextInt32);
					}

                    int lSDOOrdinatesCounter = this.SDO_ORDINATES.Value.Length;

                    // The format block triplet is six values from the end, and its start is the
                    // position of the rotation value.
                    this.SDO_ELEM_INFO.Value.SetValue(Convert.ToDecimal(lSDOOrdinatesCounter + 1),this.SDO_ELEM_INFO.Value.Length - 6);

					// rotation angle and normal vector, label format, text, bytes of text structure

                    lArray = this.SDO_ORDINATES.Value;

					// Nine fixed slots (rotation, three normal components, format word, byte
					// count, three origin coordinates) plus one slot per packed text integer.
					Array.Resize(ref lArray, lArray.Length + 9 + lLabelTextInt32.Count);

					lArray.SetValue(Convert.ToDecimal(lTextPointWcf.Rotation),lSDOOrdinatesCounter++);
					
					lArray.SetValue(Convert.ToDecimal(lTextPointWcf.Normal.I), lSDOOrdinatesCounter++);
					lArray.SetValue(Convert.ToDecimal(lTextPointWcf.Normal.J), lSDOOrdinatesCounter++);
					lArray.SetValue(Convert.ToDecimal(lTextPointWcf.Normal.K), lSDOOrdinatesCounter++);

					lArray.SetValue(Convert.ToDecimal(lLabelFormatRepresentation), lSDOOrdinatesCounter++);
					lArray.SetValue(Convert.ToDecimal(lLabelTextNumberOfBytes), lSDOOrdinatesCounter++);

                    for (int i = 0; i < lLabelTextInt32.Count; i++)
                        lArray.SetValue(Convert.ToDecimal(lLabelTextInt32[i]), lSDOOrdinatesCounter++);

                    // Origin point
                    this.SDO_ELEM_INFO.Value.SetValue(Convert.ToDecimal(lSDOOrdinatesCounter + 1), this.SDO_ELEM_INFO.Value.Length - 3);
                    // The origin follows the text integers. It is always written with Z, which
                    // matches the 3D flag set when the label's triplets were appended.
                    lArray.SetValue(Convert.ToDecimal(lTextPointWcf.Origin.X), lSDOOrdinatesCounter++);
                    lArray.SetValue(Convert.ToDecimal(lTextPointWcf.Origin.Y), lSDOOrdinatesCounter++);
                    // The last slot does not advance the counter, because nothing is written after
                    // it.
                    lArray.SetValue(Convert.ToDecimal(lTextPointWcf.Origin.Z), lSDOOrdinatesCounter);

                    SDO_ORDINATES.Value = lArray;

					break;
					#endregion
				
			}

		}
		#endregion

		/// <summary>
		/// The Oracle data provider uses the OracleCustomTypeMapping attribute to match this
		/// factory to the MDSYS.SDO_GEOMETRY type. It calls CreateObject to get a new
		/// OracleGeometry to fill from each fetched value.
		/// </summary>
		[OracleCustomTypeMapping("MDSYS.SDO_GEOMETRY")]
		public class SDO_GEOMETRYFactory : IOracleCustomTypeFactory
		{
			public SDO_GEOMETRYFactory()
			{
			}

			public virtual IOracleCustomType CreateObject()
			{
				return new OracleGeometry();
			}
		}

	}

}
