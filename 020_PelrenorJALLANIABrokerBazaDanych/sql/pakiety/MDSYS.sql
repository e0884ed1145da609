-- Stand-in for the part of Oracle Spatial (MDSYS: SDO_GEOMETRY's attributes, SDO_RELATE, SDO_CS,
-- SDO_GEOM) that 020's repository SQL calls, over PostGIS (see README.md, stubs/Oracle.DataAccess). A
-- package stands as a schema of its name; the attributes and SDO_RELATE sit in schema mdsys, on PE_EGiB's
-- search_path (sql/SCHEMATY.sql). The driver reads an attribute "t.g.SDO_GTYPE" as SDO_GTYPE(t.g) and
-- sets one, "SET g.SDO_SRID = n", as g = SDO_SRID(g, n). Surfaces may be kept as their boundary rings
-- (LINESTRINGs, as 004's import keeps them, since PostGIS closes an open polygon ring); the validation
-- reads those rings as a polygon's. Run by .ci/run as the superuser; safe to run again.
CREATE SCHEMA IF NOT EXISTS mdsys;
CREATE SCHEMA IF NOT EXISTS sdo_cs;
CREATE SCHEMA IF NOT EXISTS sdo_geom;
GRANT USAGE ON SCHEMA mdsys, sdo_cs, sdo_geom TO PUBLIC;

-- SDO_GTYPE: dimensions * 1000 + the kind (1 point, 2 line, 3 polygon, 4 collection, 5 multipoint,
-- 6 multiline, 7 multipolygon); NULL for an empty geometry, whose Oracle object has no attributes set.
CREATE OR REPLACE FUNCTION mdsys.sdo_gtype(g public.geometry) RETURNS numeric LANGUAGE sql IMMUTABLE STRICT AS $$
    SELECT CASE WHEN public.ST_IsEmpty(g) THEN NULL
                ELSE public.ST_NDims(g) * 1000 + CASE public.GeometryType(g) WHEN 'POINT' THEN 1 WHEN 'LINESTRING' THEN 2
                     WHEN 'POLYGON' THEN 3 WHEN 'MULTIPOINT' THEN 5 WHEN 'MULTILINESTRING' THEN 6 WHEN 'MULTIPOLYGON' THEN 7 ELSE 4 END
           END
$$;

-- The geometry with SDO_SRID set to srid (its coordinates unchanged).
CREATE OR REPLACE FUNCTION mdsys.sdo_srid(g public.geometry, srid integer) RETURNS public.geometry LANGUAGE sql IMMUTABLE AS $$
    SELECT public.ST_SetSRID(g, srid)
$$;

-- The geometry in the coordinate system srid.
CREATE OR REPLACE FUNCTION sdo_cs.transform(g public.geometry, srid integer) RETURNS public.geometry LANGUAGE sql IMMUTABLE STRICT AS $$
    SELECT public.ST_Transform(g, srid)
$$;

-- SDO_RELATE(a, b, 'mask=...'): 'TRUE' when a stands to b in one of the masks joined by '+', else 'FALSE'.
-- The masks 020 asks for: INSIDE (a in b's interior) and COVEREDBY (a in b, touching its boundary).
CREATE OR REPLACE FUNCTION mdsys.sdo_relate(a public.geometry, b public.geometry, parametry text) RETURNS varchar LANGUAGE plpgsql IMMUTABLE STRICT AS $$
DECLARE
    maska text;
    wynik boolean := false;
BEGIN
    FOREACH maska IN ARRAY string_to_array(upper(substring(parametry FROM '(?i)mask\s*=\s*([A-Z+]+)')), '+') LOOP
        wynik := wynik OR CASE maska
            WHEN 'INSIDE' THEN public.ST_Within(a, b) AND NOT public.ST_Intersects(a, public.ST_Boundary(b))
            WHEN 'COVEREDBY' THEN public.ST_CoveredBy(a, b) AND public.ST_Intersects(a, public.ST_Boundary(b))
        END;
        IF wynik IS NULL THEN
            RAISE EXCEPTION 'SDO_RELATE: mask % has no stand-in', maska;
        END IF;
    END LOOP;
    RETURN CASE WHEN wynik THEN 'TRUE' ELSE 'FALSE' END;
END
$$;

-- SDO_GEOM.RELATE(a, 'EQUAL', b, tolerance): 'EQUAL' when no point of either lies farther than the
-- tolerance from the other, else 'FALSE'.
CREATE OR REPLACE FUNCTION sdo_geom.relate(a public.geometry, maska text, b public.geometry, tolerancja numeric) RETURNS varchar LANGUAGE plpgsql IMMUTABLE STRICT AS $$
BEGIN
    IF upper(maska) <> 'EQUAL' THEN
        RAISE EXCEPTION 'SDO_GEOM.RELATE: mask % has no stand-in', maska;
    END IF;
    RETURN CASE WHEN public.ST_Equals(a, b) OR public.ST_HausdorffDistance(a, b) <= tolerancja THEN 'EQUAL' ELSE 'FALSE' END;
END
$$;

-- SDO_GEOM.VALIDATE_GEOMETRY_WITH_CONTEXT(g, tolerance): 'TRUE', or the first fault as Oracle reports it,
-- its code, a space and where it lies: 13356 (adjacent points closer than the tolerance, [Element <e>]
-- [Coordinate <c>]), 13343 (a ring of fewer than four coordinates, [Element <e>]) or 13348 (a ring not
-- closed, [Element <e>] [Ring <1>]). An element is a ring (a polygon's, or a line standing for one); a
-- point is valid.
CREATE OR REPLACE FUNCTION sdo_geom.validate_geometry_with_context(g public.geometry, tolerancja numeric) RETURNS varchar LANGUAGE plpgsql IMMUTABLE STRICT AS $$
DECLARE
    pierscien public.geometry;
    element integer := 0;
    n integer;
BEGIN
    FOR pierscien IN
        SELECT public.ST_ExteriorRing(r.geom)
          FROM (SELECT d.geom FROM public.ST_Dump(g) d WHERE public.GeometryType(d.geom) = 'POLYGON') p, public.ST_DumpRings(p.geom) r
        UNION ALL
        SELECT p.geom FROM public.ST_Dump(g) p WHERE public.GeometryType(p.geom) = 'LINESTRING'
    LOOP
        element := element + 1;
        n := public.ST_NPoints(pierscien);
        FOR i IN 2 .. n LOOP
            IF public.ST_Distance(public.ST_PointN(pierscien, i - 1), public.ST_PointN(pierscien, i)) < tolerancja THEN
                RETURN format('13356 [Element <%s>] [Coordinate <%s>]', element, i);
            END IF;
        END LOOP;
        IF n < 4 THEN
            RETURN format('13343 [Element <%s>]', element);
        END IF;
        IF NOT public.ST_IsClosed(pierscien) THEN
            RETURN format('13348 [Element <%s>] [Ring <1>]', element);
        END IF;
    END LOOP;
    RETURN 'TRUE';
END
$$;
