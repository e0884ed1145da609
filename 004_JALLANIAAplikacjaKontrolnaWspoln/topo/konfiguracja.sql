-- Database side of the topological verification, created by baza.sh at every start of the database (it recreates
-- the schema). 004's NadzorcaProcesuKontroliTopologicznej imports the checked GML file with ogr2ogr into schema egib
-- (a table per class of the .gfs template, resource "wzorcowy"; surfaces come as their rings, MULTILINESTRING, so that
-- an open ring or one with too few vertices survives the import) and then calls:
--   f_1_przygotuj_dane(srid)                      gathers the imported objects into obiekty: SRID set, surfaces rebuilt
--                                                 from their rings; clears the findings of an earlier run;
--   f_2_analiza(id, stateBuffer, minArea, minAngle)  per KontrolaTopologii of the template: runs the analysis of that
--                                                 control (its kind and classes in kontrole) and stores its findings
--                                                 in bledy;
--   f_3_tlumaczenia()                             gives the findings the texts the report shows (kontrole.komunikat).
-- 021's KontrolaTopologii reads bledy with the query in appSetting SqlRaportTopologi.
CREATE EXTENSION IF NOT EXISTS postgis;
DROP SCHEMA IF EXISTS konfiguracja CASCADE;
CREATE SCHEMA konfiguracja;

-- The topological controls: id of the KontrolaTopologii, its kind (typ), the GML class checked, the class it is
-- checked against (zawieranie: the class that must contain it; punktyGranicznePodWezlami: the points), and the text
-- of a finding (format(): %1$s the object's local id, %2$s what was found).
CREATE TABLE konfiguracja.kontrole (
    id text PRIMARY KEY,
    typ text NOT NULL,
    tabela text NOT NULL,
    tabela_odniesienia text,
    komunikat text NOT NULL
);
INSERT INTO konfiguracja.kontrole VALUES
    ('e11_1', 'Duplikaty', 'EGB_PunktGraniczny', NULL,
     'Geometria punktu granicznego: ''%1$s'' nakłada się na punkt graniczny: ''%2$s'''),
    ('e04_3', 'nakladanie', 'EGB_DzialkaEwidencyjna', NULL,
     'Geometria działki ewidencyjnej: ''%1$s'' nakłada się na działkę ewidencyjną: ''%2$s'''),
    ('e04_2', 'zawieranie', 'EGB_DzialkaEwidencyjna', 'EGB_ObrebEwidencyjny',
     'Granica działki ewidencyjnej: ''%1$s'' nie zawiera się w granicy obrębu ewidencyjnego: ''%2$s'''),
    ('e04_5', 'punktyGranicznePodWezlami', 'EGB_DzialkaEwidencyjna', 'EGB_PunktGraniczny',
     'Brak punktu granicznego działki ewidencyjnej: ''%1$s'' pod węzłem: %2$s'),
    ('e04_4', 'samoprzeciecie', 'EGB_DzialkaEwidencyjna', NULL,
     'Granica działki ewidencyjnej: ''%1$s'' przecina samą siebie w punkcie: %2$s'),
    ('e04_6', 'Domkniecie', 'EGB_DzialkaEwidencyjna', NULL,
     'Granica działki ewidencyjnej: ''%1$s'' nie jest domknięta: %2$s'),
    ('e04_7', 'MinimalnaLiczbaWierzcholkow', 'EGB_DzialkaEwidencyjna', NULL,
     'Granica działki ewidencyjnej: ''%1$s'' ma za mało wierzchołków: %2$s'),
    ('e04_8', 'malePowierzchnie', 'EGB_DzialkaEwidencyjna', NULL,
     'Powierzchnia działki ewidencyjnej: ''%1$s'' jest mniejsza od dopuszczalnej: %2$s'),
    ('e04_9', 'maleKaty', 'EGB_DzialkaEwidencyjna', NULL,
     'Kąt działki ewidencyjnej: ''%1$s'' jest mniejszy od dopuszczalnego: %2$s');

-- The imported objects: table (GML class, lower case as ogr2ogr names it), IIP identifier, the geometry as imported
-- (points; rings of surfaces as lines) and the one analysed: a point, or the surface rebuilt from its rings (NULL when
-- a ring is open or has fewer than 4 vertices); poprawna: the analysed geometry is there and valid.
CREATE TABLE konfiguracja.obiekty (
    tabela text NOT NULL,
    lokalny_id text,
    przestrzen_nazw text,
    wersja_id timestamp,
    geom_zrodlowa geometry,
    geom geometry,
    poprawna boolean
);

-- The findings: control id, the object's IIP identifier, what was found, and the report's text (f_3_tlumaczenia).
CREATE TABLE konfiguracja.bledy (
    id serial PRIMARY KEY,
    id_kontroli text NOT NULL,
    lokalny_id text,
    przestrzen_nazw text,
    wersja_id timestamp,
    szczegoly text,
    opis text
);

-- A surface from its rings (lines; the first is the exterior), or NULL when a ring is open or has under 4 vertices.
CREATE FUNCTION konfiguracja.powierzchnia(granica geometry) RETURNS geometry LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN bool_and(ST_IsClosed(r.geom) AND ST_NPoints(r.geom) >= 4)
                THEN ST_MakePolygon((array_agg(r.geom ORDER BY r.path))[1], (array_agg(r.geom ORDER BY r.path))[2:]) END
    FROM ST_Dump(granica) r
$$;

-- A point as the report shows it: "(x y)", to the centimetre.
CREATE FUNCTION konfiguracja.wspolrzedne(punkt geometry) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT format('(%s %s)', round(ST_X(punkt)::numeric, 2), round(ST_Y(punkt)::numeric, 2))
$$;

CREATE FUNCTION konfiguracja.f_1_przygotuj_dane(srid integer DEFAULT NULL) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    t record;
    liczba integer;
BEGIN
    TRUNCATE konfiguracja.obiekty, konfiguracja.bledy;
    -- Every imported table with a geometry and the IIP identifier (lokalnyId, przestrzenNazw, wersjaId in the .gfs).
    FOR t IN SELECT g.f_table_name, g.f_geometry_column FROM public.geometry_columns g
             WHERE g.f_table_schema = 'egib'
               AND (SELECT count(*) FROM information_schema.columns c
                    WHERE c.table_schema = 'egib' AND c.table_name = g.f_table_name
                      AND c.column_name IN ('lokalnyid', 'przestrzennazw', 'wersjaid')) = 3
    LOOP
        EXECUTE format('INSERT INTO konfiguracja.obiekty (tabela, lokalny_id, przestrzen_nazw, wersja_id, geom_zrodlowa)
                        SELECT %L, lokalnyid, przestrzennazw, NULLIF(wersjaid, '''')::timestamp,
                               CASE WHEN $1 IS NULL THEN %2$I ELSE ST_SetSRID(%2$I, $1) END
                        FROM egib.%1$I WHERE %2$I IS NOT NULL', t.f_table_name, t.f_geometry_column)
        USING srid;
    END LOOP;
    UPDATE konfiguracja.obiekty
    SET geom = CASE WHEN ST_Dimension(geom_zrodlowa) = 1 THEN konfiguracja.powierzchnia(geom_zrodlowa) ELSE geom_zrodlowa END;
    UPDATE konfiguracja.obiekty SET poprawna = geom IS NOT NULL AND (ST_IsValidDetail(geom)).valid;
    SELECT count(*) INTO liczba FROM konfiguracja.obiekty;
    RETURN liczba;
END
$$;

-- Runs the analysis of control id_kontroli and stores its findings; returns their number. stateBuffer is the tolerance
-- in the units of the coordinates (duplicates, overlaps, containment, points under nodes), minArea the least area,
-- minAngle the least angle in degrees.
CREATE FUNCTION konfiguracja.f_2_analiza(id_kontroli text, stateBuffer numeric, minArea numeric, minAngle numeric)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    k konfiguracja.kontrole;
    bufor float8 := coalesce(stateBuffer, 0);
    liczba integer;
BEGIN
    SELECT * INTO k FROM konfiguracja.kontrole WHERE kontrole.id = id_kontroli;
    IF NOT FOUND THEN
        RAISE EXCEPTION 'Nieznana kontrola topologiczna: %', id_kontroli;
    END IF;
    DELETE FROM konfiguracja.bledy b WHERE b.id_kontroli = k.id;

    CREATE TEMP TABLE IF NOT EXISTS wyniki (o konfiguracja.obiekty, szczegoly text);
    TRUNCATE wyniki;

    CASE lower(k.typ)
    WHEN 'duplikaty' THEN
        -- Two objects whose geometries lie within the tolerance of each other (Hausdorff distance); once a pair.
        INSERT INTO wyniki SELECT a, b.lokalny_id
        FROM konfiguracja.obiekty a JOIN konfiguracja.obiekty b
          ON b.tabela = a.tabela AND a.lokalny_id < b.lokalny_id AND b.poprawna
         AND ST_DWithin(a.geom, b.geom, bufor) AND ST_HausdorffDistance(a.geom, b.geom) <= bufor
        WHERE a.tabela = lower(k.tabela) AND a.poprawna;
    WHEN 'nakladanie' THEN
        -- Two objects whose interiors meet, the first shrunk by the tolerance; once a pair.
        INSERT INTO wyniki SELECT a, b.lokalny_id
        FROM konfiguracja.obiekty a JOIN konfiguracja.obiekty b
          ON b.tabela = a.tabela AND a.lokalny_id < b.lokalny_id AND b.poprawna AND a.geom && b.geom
         AND ST_Relate(CASE WHEN bufor > 0 THEN ST_Buffer(a.geom, -bufor) ELSE a.geom END, b.geom, 'T********')
        WHERE a.tabela = lower(k.tabela) AND a.poprawna;
    WHEN 'zawieranie' THEN
        -- An object that no object of the other class (grown by the tolerance) covers; named with the nearest one.
        INSERT INTO wyniki SELECT o,
            (SELECT c.lokalny_id FROM konfiguracja.obiekty c
             WHERE c.tabela = lower(k.tabela_odniesienia) AND c.poprawna
             ORDER BY ST_Distance(c.geom, o.geom), ST_Area(ST_Intersection(c.geom, o.geom)) DESC, c.lokalny_id LIMIT 1)
        FROM konfiguracja.obiekty o
        WHERE o.tabela = lower(k.tabela) AND o.poprawna
          AND NOT EXISTS (SELECT 1 FROM konfiguracja.obiekty c
                          WHERE c.tabela = lower(k.tabela_odniesienia) AND c.poprawna
                            AND ST_Covers(ST_Buffer(c.geom, bufor), o.geom));
    WHEN 'punktygranicznepodwezlami' THEN
        -- A node of a boundary (the ring's vertex number and place) with no point of the other class within the tolerance.
        INSERT INTO wyniki SELECT o, v.path[1] || konfiguracja.wspolrzedne(v.geom)
        FROM konfiguracja.obiekty o, ST_DumpRings(o.geom) r, ST_DumpPoints(ST_ExteriorRing(r.geom)) v
        WHERE o.tabela = lower(k.tabela) AND o.poprawna AND ST_Dimension(o.geom) = 2
          AND v.path[1] < ST_NPoints(ST_ExteriorRing(r.geom))
          AND NOT EXISTS (SELECT 1 FROM konfiguracja.obiekty p
                          WHERE p.tabela = lower(k.tabela_odniesienia) AND ST_DWithin(p.geom, v.geom, bufor));
    WHEN 'samoprzeciecie' THEN
        -- A closed boundary that crosses or touches itself; the place comes from the validity check.
        INSERT INTO wyniki SELECT o, konfiguracja.wspolrzedne((ST_IsValidDetail(o.geom)).location)
        FROM konfiguracja.obiekty o
        WHERE o.tabela = lower(k.tabela) AND ST_Dimension(o.geom) = 2
          AND EXISTS (SELECT 1 FROM ST_DumpRings(o.geom) r WHERE NOT ST_IsSimple(ST_ExteriorRing(r.geom)));
    WHEN 'domkniecie' THEN
        -- A ring, as imported, whose last vertex is not its first.
        INSERT INTO wyniki SELECT o, format('początek %s, koniec %s',
                konfiguracja.wspolrzedne(ST_StartPoint(r.geom)), konfiguracja.wspolrzedne(ST_EndPoint(r.geom)))
        FROM konfiguracja.obiekty o, ST_Dump(o.geom_zrodlowa) r
        WHERE o.tabela = lower(k.tabela) AND ST_Dimension(r.geom) = 1 AND NOT ST_IsClosed(r.geom);
    WHEN 'minimalnaliczbawierzcholkow' THEN
        -- A ring, as imported, with fewer than the 4 vertices of the least closed ring.
        INSERT INTO wyniki SELECT o, format('%s (najmniej 4)', ST_NPoints(r.geom))
        FROM konfiguracja.obiekty o, ST_Dump(o.geom_zrodlowa) r
        WHERE o.tabela = lower(k.tabela) AND ST_Dimension(r.geom) = 1 AND ST_NPoints(r.geom) < 4;
    WHEN 'malepowierzchnie' THEN
        INSERT INTO wyniki SELECT o, format('%s m2 (najmniej %s m2)', round(ST_Area(o.geom)::numeric, 2), minArea)
        FROM konfiguracja.obiekty o
        WHERE o.tabela = lower(k.tabela) AND o.poprawna AND ST_Dimension(o.geom) = 2 AND ST_Area(o.geom) < minArea;
    WHEN 'malekaty' THEN
        -- The angle between the two edges at a node of a boundary (the node's vertex number and place).
        INSERT INTO wyniki SELECT w.o, format('%s° (najmniej %s°) w węźle %s%s', round(w.kat::numeric, 2), minAngle, w.nr,
                                             konfiguracja.wspolrzedne(w.wezel))
        FROM (SELECT o, v.path[1] AS nr, v.geom AS wezel,
                     degrees(ST_Angle(ST_PointN(g.pierscien, CASE WHEN v.path[1] = 1 THEN g.n - 1 ELSE v.path[1] - 1 END),
                                      v.geom, ST_PointN(g.pierscien, v.path[1] + 1))) AS kat_pelny
              FROM konfiguracja.obiekty o, ST_DumpRings(o.geom) r,
                   LATERAL (SELECT ST_ExteriorRing(r.geom) AS pierscien, ST_NPoints(ST_ExteriorRing(r.geom)) AS n) g,
                   ST_DumpPoints(g.pierscien) v
              WHERE o.tabela = lower(k.tabela) AND o.poprawna AND ST_Dimension(o.geom) = 2 AND v.path[1] < g.n) x,
             LATERAL (SELECT x.o, x.nr, x.wezel, least(x.kat_pelny, 360 - x.kat_pelny) AS kat) w
        WHERE w.kat < minAngle;
    ELSE
        RAISE EXCEPTION 'Nieznany rodzaj kontroli topologicznej: % (%)', k.typ, k.id;
    END CASE;

    INSERT INTO konfiguracja.bledy (id_kontroli, lokalny_id, przestrzen_nazw, wersja_id, szczegoly)
    SELECT k.id, (w.o).lokalny_id, (w.o).przestrzen_nazw, (w.o).wersja_id, w.szczegoly FROM wyniki w
    ORDER BY (w.o).lokalny_id, w.szczegoly;
    GET DIAGNOSTICS liczba = ROW_COUNT;
    RETURN liczba;
END
$$;

-- Gives every finding the text of its control; returns their number.
CREATE FUNCTION konfiguracja.f_3_tlumaczenia() RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    liczba integer;
BEGIN
    UPDATE konfiguracja.bledy b SET opis = format(k.komunikat, b.lokalny_id, b.szczegoly)
    FROM konfiguracja.kontrole k WHERE k.id = b.id_kontroli;
    GET DIAGNOSTICS liczba = ROW_COUNT;
    RETURN liczba;
END
$$;
