/*
 * Reads GML geometry from an XmlReader and turns every polygon ring it finds into a Polilinia of
 * Wierzcholek vertices. Parsuj finds the first geometry element and descends through composite
 * surfaces, surfaces, patches, polygons, rings, curves and coordinate lists. Each level is a
 * method that reads child elements until its own end tag and hands unknown children to
 * PominElement. All methods share one forward-only reader, and most are lazy iterators, so each
 * nested sequence is consumed by a foreach before its caller reads again; the final ToList in
 * Parsuj drives the whole read. The coordinate dimension starts at 2 and is passed down, changed
 * along the way by any srsDimension attribute.
 */
using GaltaLix.SKD.Common.Util;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace JALLANIA.Kontrole
{
    /// <summary>
    /// Holds no per-call state: every parsing method is static and keeps its position only in the
    /// reader it is given.
    /// </summary>
    public class ParserGml : IParserGml
    {
        /// <summary>
        /// Receives one warning for every element skipped by PominElement.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger
            (typeof(ParserGml));

        /// <summary>
        /// Empty result for input with no element or no recognised geometry; it has nothing to
        /// change, so one instance serves every call.
        /// </summary>
        private static readonly Polilinia[] Brak = new Polilinia[0];

        /// <summary>
        /// The reader may start anywhere before or on the geometry; the result holds the rings of
        /// the first recognised geometry element in document order.
        /// </summary>
        public ICollection<Polilinia> Parsuj(XmlReader czytnik)
        {
            // Skips the declaration, whitespace and other non-element nodes; running out of input
            // gives the empty result.
            while (czytnik.NodeType != XmlNodeType.Element)
            {
                if (!czytnik.Read())
                {
                    return Brak;
                }
            }

            IEnumerable<Polilinia> obwody;

            // Dimension 2 is the default until some srsDimension attribute says otherwise.
            if (CzyElement(czytnik, "Polygon"))
            {
                obwody = ParsujWielobok(czytnik, 2);
            }
            else if (CzyElement(czytnik, "Surface"))
            {
                obwody = ParsujPowierzchnie(czytnik, 2);
            }
            else if (CzyElement(czytnik, "CompositeSurface") ||
                     CzyElement(czytnik, "MultiSurface"))
            {
                obwody = ParsujZlozonaPowierzchnie(czytnik, 2);
            }
            else
            {
                // An unrecognised element is entered rather than skipped, so a wrapping element is
                // searched for geometry inside it; the search goes on from the next node, which
                // for a wrapper without element children can be a later element. An empty
                // unrecognised element ends the search.
                if (!czytnik.IsEmptyElement && czytnik.Read())
                {
                    return Parsuj(czytnik);
                }

                return Brak;
            }

            // ToList enumerates the lazy chain now, so all reading happens before the method
            // returns; boundaries from which ParsujObwod built no ring come back as null and are
            // dropped here.
            return obwody.Where(p => p != null).ToList();
        }

        /// <summary>
        /// Walks a CompositeSurface or MultiSurface and yields the rings of each member; an
        /// srsDimension on this element applies to all of its members.
        /// </summary>
        private static IEnumerable<Polilinia> ParsujZlozonaPowierzchnie(
                XmlReader czytnik, int liczbaWymiarow)
        {
            // Depth of the start tag: the loop ends at the first end tag at this depth or
            // shallower, which is this element's own end tag.
            int glebia = czytnik.Depth;
            // Changes only this method's copy of the parameter, so a new dimension reaches nested
            // calls but not the caller or sibling geometries.
            AktualizujLiczbeWymiarow(czytnik, ref liczbaWymiarow);
            while (czytnik.Read())
            {
                switch (czytnik.NodeType)
                {
                    case XmlNodeType.Element:
                        // surfaceMember holds one surface and surfaceMembers may hold several;
                        // both go through the same member parser.
                        if (CzyElement(czytnik, "surfaceMember") ||
                            CzyElement(czytnik, "surfaceMembers"))
                        {
                            // The nested iterator is drained before this loop reads again, which
                            // leaves the reader on the member's end tag.
                            foreach (var obwod in ParsujElementyZlozonejPowierzchni(
                                                          czytnik, liczbaWymiarow))
                            {
                                yield return obwod;
                            }
                        }
                        else
                        {
                            // Any other child is skipped whole, with a warning.
                            PominElement(czytnik);
                        }

                        break;

                    case XmlNodeType.EndElement:
                        // End tags of nested elements are deeper and are passed over.
                        if (czytnik.Depth <= glebia)
                        {
                            yield break;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Reads the content of one member property, which may hold several surfaces; a nested
        /// CompositeSurface recurses back into ParsujZlozonaPowierzchnie. srsDimension on the
        /// property element itself is not read; the geometries inside apply their own.
        /// </summary>
        private static IEnumerable<Polilinia> ParsujElementyZlozonejPowierzchni(
                XmlReader czytnik, int liczbaWymiarow)
        {
            int glebia = czytnik.Depth;
            // Same end-tag rule as the other levels: only an end tag at or above the property's
            // depth stops the loop.
            while (czytnik.Read())
            {
                switch (czytnik.NodeType)
                {
                    case XmlNodeType.Element:
                        if (CzyElement(czytnik, "Polygon"))
                        {
                            foreach (var obwod in ParsujWielobok(
                                                          czytnik, liczbaWymiarow))
                            {
                                yield return obwod;
                            }
                        }
                        else if (CzyElement(czytnik, "Surface"))
                        {
                            foreach (var obwod in ParsujPowierzchnie(
                                                          czytnik, liczbaWymiarow))
                            {
                                yield return obwod;
                            }
                        }
                        else if (CzyElement(czytnik, "CompositeSurface"))
                        {
                            foreach (var obwod in ParsujZlozonaPowierzchnie(
                                                          czytnik, liczbaWymiarow))
                            {
                                yield return obwod;
                            }
                        }
                        else
                        {
                            PominElement(czytnik);
                        }

                        break;

                    case XmlNodeType.EndElement:
                        if (czytnik.Depth <= glebia)
                        {
                            yield break;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Reads a Surface: its patch container (patches, polygonPatches or trianglePatches) goes
        /// to ParsujLaty, and other children are skipped.
        /// </summary>
        private static IEnumerable<Polilinia> ParsujPowierzchnie(
                XmlReader czytnik, int liczbaWymiarow)
        {
            int glebia = czytnik.Depth;
            AktualizujLiczbeWymiarow(czytnik, ref liczbaWymiarow);
            while (czytnik.Read())
            {
                switch (czytnik.NodeType)
                {
                    case XmlNodeType.Element:
                        if (CzyElement(czytnik, "patches") ||
                            CzyElement(czytnik, "polygonPatches") ||
                            CzyElement(czytnik, "trianglePatches"))
                        {
                            foreach (var obwod in ParsujLaty(czytnik, liczbaWymiarow))
                            {
                                yield return obwod;
                            }
                        }
                        else
                        {
                            PominElement(czytnik);
                        }

                        break;

                    case XmlNodeType.EndElement:
                        if (czytnik.Depth <= glebia)
                        {
                            yield break;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Each PolygonPatch, Triangle or Rectangle has exterior and interior boundaries like a
        /// Polygon, so ParsujWielobok parses it and yields its rings in the same order.
        /// </summary>
        private static IEnumerable<Polilinia> ParsujLaty(
                XmlReader czytnik, int liczbaWymiarow)
        {
            int glebia = czytnik.Depth;
            // An srsDimension on the patch container applies to every patch in it.
            AktualizujLiczbeWymiarow(czytnik, ref liczbaWymiarow);
            while (czytnik.Read())
            {
                switch (czytnik.NodeType)
                {
                    case XmlNodeType.Element:
                        if (CzyElement(czytnik, "PolygonPatch") ||
                            CzyElement(czytnik, "Triangle") ||
                            CzyElement(czytnik, "Rectangle"))
                        {
                            foreach (var obwod in ParsujWielobok(
                                                          czytnik, liczbaWymiarow))
                            {
                                yield return obwod;
                            }
                        }
                        else
                        {
                            PominElement(czytnik);
                        }

                        break;

                    case XmlNodeType.EndElement:
                        if (czytnik.Depth <= glebia)
                        {
                            yield break;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Yields one entry per exterior or interior boundary in document order; an entry is null
        /// when the boundary held neither a LinearRing nor a Ring.
        /// </summary>
        private static IEnumerable<Polilinia> ParsujWielobok(
                XmlReader czytnik, int liczbaWymiarow)
        {
            AktualizujLiczbeWymiarow(czytnik, ref liczbaWymiarow);
            int glebia = czytnik.Depth;
            while (czytnik.Read())
            {
                switch (czytnik.NodeType)
                {
                    case XmlNodeType.Element:
                        // Exterior and interior are handled the same way, so the caller can tell
                        // them apart only by their position in the sequence.
                        if (CzyElement(czytnik, "exterior"))
                        {
                            yield return ParsujObwod(czytnik, liczbaWymiarow);
                        }
                        else if (CzyElement(czytnik, "interior"))
                        {
                            yield return ParsujObwod(czytnik, liczbaWymiarow);
                        }
                        else
                        {
                            PominElement(czytnik);
                        }

                        break;

                    case XmlNodeType.EndElement:
                        if (czytnik.Depth <= glebia)
                        {
                            yield break;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Returns the first ring found inside a boundary property, or null when the property's end
        /// tag comes first. A LinearRing supplies a plain vertex list; a Ring supplies a chain of
        /// curve members joined by ParsujZlozonaKrzywa.
        /// </summary>
        private static Polilinia ParsujObwod(XmlReader czytnik, int liczbaWymiarow)
        {
            int glebia = czytnik.Depth;
            while (czytnik.Read())
            {
                switch (czytnik.NodeType)
                {
                    case XmlNodeType.Element:
                        if (CzyElement(czytnik, "LinearRing"))
                        {
                            // The vertex sequence is a lazy iterator that reads from the shared
                            // reader whenever it is enumerated.
                            return new Polilinia(
                                    ParsujListeWierzcholkow(czytnik, liczbaWymiarow));
                        }

                        if (CzyElement(czytnik, "Ring"))
                        {
                            return new Polilinia(
                                    ParsujZlozonaKrzywa(czytnik, liczbaWymiarow));
                        }

                        PominElement(czytnik);
                        break;

                    case XmlNodeType.EndElement:
                        if (czytnik.Depth <= glebia)
                        {
                            return null;
                        }

                        break;
                }
            }

            // Reached only when the input ends inside the boundary.
            return null;
        }

        /// <summary>
        /// Joins the vertex lists of consecutive curveMember elements into one sequence, for a Ring
        /// or a nested CompositeCurve.
        /// </summary>
        private static IEnumerable<Wierzcholek> ParsujZlozonaKrzywa(
                XmlReader czytnik, int liczbaWymiarow)
        {
            int glebia = czytnik.Depth;
            // The flag belongs to this call, so a nested CompositeCurve keeps its own first-member
            // count.
            bool pierwszaKrzywa = true;

            while (czytnik.Read())
            {
                switch (czytnik.NodeType)
                {
                    case XmlNodeType.Element:
                        if (CzyElement(czytnik, "curveMember"))
                        {
                            var wierzcholki = ParsujElementZlozonejKrzywej(
                                                      czytnik, liczbaWymiarow);
                            // Consecutive members share their joint point, so every member after
                            // the first drops its first vertex. Example: members (0 0, 1 0) and (1
                            // 0, 1 1) give 0 0, 1 0, 1 1, and 1 0 is not repeated.
                            if (pierwszaKrzywa)
                            {
                                pierwszaKrzywa = false;
                            }
                            else
                            {
                                wierzcholki = wierzcholki.Skip(1);
                            }

                            foreach (var wierzcholek in wierzcholki)
                            {
                                yield return wierzcholek;
                            }
                        }
                        else
                        {
                            PominElement(czytnik);
                        }

                        break;

                    case XmlNodeType.EndElement:
                        if (czytnik.Depth <= glebia)
                        {
                            yield break;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Reads one curveMember and yields the vertices of the curve it wraps: a LineString
        /// directly, a CompositeCurve by recursion, or a Curve through its segments.
        /// </summary>
        private static IEnumerable<Wierzcholek> ParsujElementZlozonejKrzywej(
                XmlReader czytnik, int liczbaWymiarow)
        {
            int glebia = czytnik.Depth;
            while (czytnik.Read())
            {
                switch (czytnik.NodeType)
                {
                    case XmlNodeType.Element:
                        if (CzyElement(czytnik, "LineString"))
                        {
                            foreach (var wierzcholek in ParsujListeWierzcholkow(
                                                                czytnik, liczbaWymiarow))
                            {
                                yield return wierzcholek;
                            }
                        }
                        else if (CzyElement(czytnik, "CompositeCurve"))
                        {
                            foreach (var wierzcholek in ParsujZlozonaKrzywa(
                                                                czytnik, liczbaWymiarow))
                            {
                                yield return wierzcholek;
                            }
                        }
                        else if (CzyElement(czytnik, "Curve"))
                        {
                            foreach (var wierzcholek in ParsujKrzywa(
                                                                czytnik, liczbaWymiarow))
                            {
                                yield return wierzcholek;
                            }
                        }
                        else
                        {
                            PominElement(czytnik);
                        }

                        break;

                    case XmlNodeType.EndElement:
                        if (czytnik.Depth <= glebia)
                        {
                            yield break;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// All of a Curve's vertices come from its segments element; every other child is skipped.
        /// </summary>
        private static IEnumerable<Wierzcholek> ParsujKrzywa(
                XmlReader czytnik, int liczbaWymiarow)
        {
            int glebia = czytnik.Depth;
            while (czytnik.Read())
            {
                switch (czytnik.NodeType)
                {
                    case XmlNodeType.Element:
                        if (CzyElement(czytnik, "segments"))
                        {
                            foreach (var wierzcholek in ParsujElementyKrzywej(
                                                                czytnik, liczbaWymiarow))
                            {
                                yield return wierzcholek;
                            }
                        }
                        else
                        {
                            PominElement(czytnik);
                        }

                        break;

                    case XmlNodeType.EndElement:
                        if (czytnik.Depth <= glebia)
                        {
                            yield break;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Joins LineStringSegment, ArcString and Arc segments, each read as a plain point list, so
        /// an arc contributes its listed points and no points are interpolated between them.
        /// </summary>
        private static IEnumerable<Wierzcholek> ParsujElementyKrzywej(
                XmlReader czytnik, int liczbaWymiarow)
        {
            int glebia = czytnik.Depth;
            bool pierwszySegment = true;
            while (czytnik.Read())
            {
                switch (czytnik.NodeType)
                {
                    case XmlNodeType.Element:
                        if (CzyElement(czytnik, "LineStringSegment") ||
                            CzyElement(czytnik, "ArcString") ||
                            CzyElement(czytnik, "Arc"))
                        {
                            var wierzcholki = ParsujListeWierzcholkow(
                                                      czytnik, liczbaWymiarow);
                            // The first point of every later segment repeats the end of the
                            // previous one and is dropped, as in ParsujZlozonaKrzywa.
                            if (pierwszySegment)
                            {
                                pierwszySegment = false;
                            }
                            else
                            {
                                wierzcholki = wierzcholki.Skip(1);
                            }

                            foreach (var wierzcholek in wierzcholki)
                            {
                                yield return wierzcholek;
                            }
                        }
                        else
                        {
                            PominElement(czytnik);
                        }

                        break;

                    case XmlNodeType.EndElement:
                        if (czytnik.Depth <= glebia)
                        {
                            yield break;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Yields vertices from whatever coordinate forms the element holds: pos and posList text
        /// split by the current dimension, coordinates text split by its own separators, or a Point
        /// reached through pointProperty or pointRep. Mixed forms are yielded in document order.
        /// </summary>
        private static IEnumerable<Wierzcholek> ParsujListeWierzcholkow(
                XmlReader czytnik, int liczbaWymiarow)
        {
            int glebia = czytnik.Depth;
            while (czytnik.Read())
            {
                switch (czytnik.NodeType)
                {
                    case XmlNodeType.Element:
                        if (CzyElement(czytnik, "pos") ||
                            CzyElement(czytnik, "posList"))
                        {
                            foreach (var wierzcholek in ParsujWierzcholki(
                                                                czytnik, liczbaWymiarow))
                            {
                                yield return wierzcholek;
                            }
                        }
                        else if (CzyElement(czytnik, "coordinates"))
                        {
                            foreach (var wierzcholek in ParsujWspolrzedne(
                                                                czytnik))
                            {
                                yield return wierzcholek;
                            }
                        }
                        else if (CzyElement(czytnik, "pointProperty") ||
                            CzyElement(czytnik, "pointRep"))
                        {
                            // A point property without a readable position yields a null vertex
                            // here.
                            yield return ParsujWlasciwoscPunktowa(
                                                    czytnik, liczbaWymiarow);
                        }
                        else
                        {
                            PominElement(czytnik);
                        }

                        break;

                    case XmlNodeType.EndElement:
                        if (czytnik.Depth <= glebia)
                        {
                            yield break;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Returns the vertex of the first Point inside a point property, or null when the
        /// property's end tag comes first.
        /// </summary>
        private static Wierzcholek ParsujWlasciwoscPunktowa(
                XmlReader czytnik, int liczbaWymiarow)
        {
            int glebia = czytnik.Depth;
            while (czytnik.Read())
            {
                switch (czytnik.NodeType)
                {
                    case XmlNodeType.Element:
                        if (CzyElement(czytnik, "Point"))
                        {
                            return ParsujPunkt(czytnik, liczbaWymiarow);
                        }
                        else
                        {
                            PominElement(czytnik);
                        }

                        break;

                    case XmlNodeType.EndElement:
                        if (czytnik.Depth <= glebia)
                        {
                            return null;
                        }

                        break;
                }
            }

            return null;
        }

        /// <summary>
        /// Takes the position from the Point's first pos or coordinates child; the Point's own
        /// srsDimension overrides the inherited one.
        /// </summary>
        private static Wierzcholek ParsujPunkt(XmlReader czytnik, int liczbaWymiarow)
        {
            int glebia = czytnik.Depth;
            AktualizujLiczbeWymiarow(czytnik, ref liczbaWymiarow);
            while (czytnik.Read())
            {
                switch (czytnik.NodeType)
                {
                    case XmlNodeType.Element:
                        if (CzyElement(czytnik, "pos"))
                        {
                            // FirstOrDefault stops after the first complete vertex and gives null
                            // when pos holds fewer numbers than the dimension.
                            return ParsujWierzcholki(
                                    czytnik, liczbaWymiarow).FirstOrDefault();
                        }
                        else if (CzyElement(czytnik, "coordinates"))
                        {
                            return ParsujWspolrzedne(
                                    czytnik).FirstOrDefault();
                        }
                        else
                        {
                            PominElement(czytnik);
                        }

                        break;

                    case XmlNodeType.EndElement:
                        if (czytnik.Depth <= glebia)
                        {
                            return null;
                        }

                        break;
                }
            }

            return null;
        }

        /// <summary>
        /// Splits the text of a pos or posList element into vertices of liczbaWymiarow numbers
        /// each.
        /// </summary>
        private static IEnumerable<Wierzcholek> ParsujWierzcholki(
                XmlReader czytnik, int liczbaWymiarow)
        {
            // srsDimension may also sit on the pos or posList element itself.
            AktualizujLiczbeWymiarow(czytnik, ref liczbaWymiarow);
            var tresc = new System.Text.StringBuilder();
            // An empty element has no content and no end tag, so reading is skipped to avoid
            // consuming the node after it.
            if (!czytnik.IsEmptyElement)
            {
                // Collects text, whitespace and CDATA content up to the element's end tag, which
                // stays current for the caller's next Read.
                while (czytnik.Read() && czytnik.NodeType != XmlNodeType.EndElement)
                {
                    if (czytnik.NodeType != XmlNodeType.Comment &&
                        czytnik.NodeType != XmlNodeType.ProcessingInstruction)
                    {
                        tresc.Append(czytnik.Value);
                    }
                }
            }

            // Only the space character separates the numbers.
            var tablica = tresc.ToString().Split(new[] { ' ' },
                                 StringSplitOptions.RemoveEmptyEntries);
            var liczby = new List<double>();

            for (int i = 0; i < tablica.Length; ++i)
            {
                double liczba;

                try
                {
                    liczba = XmlConvert.ToDouble(tablica[i]);
                }
                catch
                {
                    // A token that XmlConvert cannot read counts as 0.0, which keeps the grouping
                    // of the numbers after it unchanged.
                    liczba = 0.0;
                }

                liczby.Add(liczba);
                // Example with dimension 3: tokens 1 2 3 4 5 6 7 give vertices (1,2,3) and
                // (4,5,6); the leftover 7 never completes a group and is not yielded.
                if ((i + 1) % liczbaWymiarow == 0)
                {
                    yield return new Wierzcholek(liczby);
                    liczby.Clear();
                }
            }
        }

        /// <summary>
        /// Reads the coordinates form: ts separates tuples, cs separates values within a tuple, and
        /// decimal, when present, names the decimal mark; the defaults are space and comma.
        /// Example: "10,20 30,40" gives vertices (10,20) and (30,40). The vertex size is the number
        /// of values in each tuple, and srsDimension plays no part.
        /// </summary>
        private static IEnumerable<Wierzcholek> ParsujWspolrzedne(XmlReader czytnik)
        {
            var separatorK = czytnik.GetAttribute("ts") ?? " ";
            var separatorW = czytnik.GetAttribute("cs") ?? ",";
            var separatorD = czytnik.GetAttribute("decimal");

            // ReadElementContentAsString reads the whole text content and moves the reader past
            // the element's end tag.
            foreach (var slowo in czytnik.ReadElementContentAsString().Split(
                                    new[] { separatorK }, StringSplitOptions.RemoveEmptyEntries))
            {
                var liczby = new List<double>();
                foreach (var liczbaTekst in slowo.Split(new[] { separatorW },
                                                StringSplitOptions.RemoveEmptyEntries))
                {
                    double liczba;
                    try
                    {
                        // The custom decimal mark is rewritten to a point because XmlConvert
                        // accepts only the XML number format.
                        if (separatorD != null)
                        {
                            liczba = XmlConvert.ToDouble(
                                    liczbaTekst.Replace(separatorD, "."));
                        }
                        else
                        {
                            liczba = XmlConvert.ToDouble(liczbaTekst);
                        }
                    }
                    catch
                    {
                        // An unreadable value becomes 0.0 and still takes its place in the tuple.
                        liczba = 0.0;
                    }

                    liczby.Add(liczba);
                }

                yield return new Wierzcholek(liczby);
            }
        }

        /// <summary>
        /// Reads srsDimension from the current element; a missing, non-numeric or below-2 value
        /// leaves the dimension unchanged. Example: srsDimension="3" sets it to 3, while "1" keeps
        /// the previous value.
        /// </summary>
        private static void AktualizujLiczbeWymiarow(XmlReader czytnik,
                                                        ref int liczbaWymiarow)
        {
            int atrybut;
            if (int.TryParse(czytnik.GetAttribute("srsDimension"), out atrybut))
            {
                // 1. Nie ma takiej wartości: przyjmuje się porzedni wymiar
                // 2. Powinna być większa od 1: jeżeli jest, bieżący wymiar
                //    przyjmuje nową wartość
                if (atrybut >= 2)
                {
                    liczbaWymiarow = atrybut;
                }
            }
        }

        /// <summary>
        /// Matches a local name only in the GML 3.2 namespace or the earlier GML namespace, so
        /// same-named elements in any other namespace count as unknown and are skipped.
        /// </summary>
        private static bool CzyElement(XmlReader czytnik, string nazwa)
        {
            return czytnik.LocalName == nazwa && (
                       czytnik.NamespaceURI == "http://www.opengis.net/gml/3.2" ||
                       czytnik.NamespaceURI == "http://www.opengis.net/gml");
        }

        /// <summary>
        /// Logs the element's qualified name and leaves the reader on its end tag, or on the start
        /// tag if the element is empty, so the caller's next Read moves to the node after it.
        /// </summary>
        private static void PominElement(XmlReader czytnik)
        {
            Log.WarnFormat("Niewspierany element {0}", czytnik.Name);
            if (!czytnik.IsEmptyElement)
            {
                int glebia = czytnik.Depth;
                // Reading stops at the first node back at the start depth, which is this element's
                // own end tag.
                while (czytnik.Read() && czytnik.Depth > glebia)
                {
                }
            }
        }
    }
}
