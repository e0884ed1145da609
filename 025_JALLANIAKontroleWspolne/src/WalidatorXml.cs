/*
 * Validates one XML file against XSD schemas and collects the problems in Bledy instead of
 * throwing. Waliduj loads the schemas through the mapping resolver, then reads the file node by
 * node. The validation handler and the parse-error catch both record through DodajBlad. While
 * reading, AktualizujObiekt tracks the kind and identifiers of the object inside the current
 * featureMember, so each error carries that context.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;

namespace JALLANIA.Kontrole.Wspolne
{
    public class WalidatorXml
    {
        private readonly string _sciezkaDoPliku;
        private readonly string[] _sciezkiDoSchematow;
        private readonly DostawcaPlikowychZasobowXml _dostawcaPlikowychZasobowXml;
        private readonly List<BladXml> _bledy = new List<BladXml>();
        private string _rodzajObiektu;
        private string _lokalnyId;
        private string _przestrzenNazw;
        private DateTime? _idWersji;
        /// <summary>
        /// Depth of the current featureMember element. It stays at -1 until the first one is seen,
        /// which keeps AktualizujObiekt from collecting identifiers outside any object.
        /// </summary>
        private int _zagniezdzenieObiektu = -1;

        public WalidatorXml(string sciezkaDoPliku, params string[] sciezkiDoSchematow)
        {
            _sciezkaDoPliku = sciezkaDoPliku;
            _sciezkiDoSchematow = sciezkiDoSchematow;
            _dostawcaPlikowychZasobowXml = new DostawcaPlikowychZasobowXml();
        }

        /// <summary>
        /// Host-to-directory map used by the resolver; entries must be added before Waliduj to take
        /// effect.
        /// </summary>
        public Dictionary<string, string> Mapowania { get { return _dostawcaPlikowychZasobowXml.Mapowania; } }

        public List<BladXml> Bledy { get { return _bledy; } }

        public void Waliduj()
        {
            var ustawieniaWalidacji = new XmlReaderSettings
            {
                Schemas = { XmlResolver = _dostawcaPlikowychZasobowXml },
                ValidationType = ValidationType.Schema
            };
            // Schemas are loaded before the reader is created so that validation uses them. This
            // happens outside the try block, so load failures propagate to the caller.
            DodajSchematy(ustawieniaWalidacji.Schemas);
            // Without a handler, validation errors would be thrown as exceptions; with it, reading
            // continues past each one.
            ustawieniaWalidacji.ValidationEventHandler += UstawieniaOnValidationEventHandler;
            using (var czytnik = XmlReader.Create(_sciezkaDoPliku, ustawieniaWalidacji))
            {
                try
                {
                    while (czytnik.Read())
                    {
                        AktualizujObiekt(czytnik);
                    }
                }
                catch (XmlException e)
                {
                    // A well-formedness error ends reading. It is recorded as an error with the
                    // object context current at that point, and nothing after it is checked.
                    DodajBlad(e.LineNumber, e.LinePosition, e.Message, TypBleduXml.Blad);
                }
            }
        }

        private void DodajSchematy(XmlSchemaSet zestawSchematow)
        {
            foreach (var ścieżka in _sciezkiDoSchematow)
            {
                // DTD parsing lets schema files that have a DOCTYPE load, and the shared resolver
                // redirects their includes and imports to local copies.
                var ustawieniaZestawu = new XmlReaderSettings
                {
                    DtdProcessing = DtdProcessing.Parse,
                    XmlResolver = _dostawcaPlikowychZasobowXml
                };
                using (var czytnik = XmlReader.Create(ścieżka, ustawieniaZestawu))
                {
                    zestawSchematow.Add(null, czytnik);
                }
            }
        }

        private void UstawieniaOnValidationEventHandler(object sender, ValidationEventArgs validationEventArgs)
        {
            var wyjątekSchematu = validationEventArgs.Exception;
            DodajBlad(
                wyjątekSchematu.LineNumber,
                wyjątekSchematu.LinePosition,
                wyjątekSchematu.Message,
                validationEventArgs.Severity == XmlSeverityType.Error ?
                    TypBleduXml.Blad : TypBleduXml.Ostrzezenie);
        }

        private void AktualizujObiekt(XmlReader czytnik)
        {
            if (czytnik.NodeType == XmlNodeType.Element)
            {
                // Only the local name is matched, so a featureMember in any namespace starts a new
                // object and clears the previous object's identifiers.
                if (czytnik.LocalName == "featureMember")
                {
                    WyczyscObiekt();
                    _zagniezdzenieObiektu = czytnik.Depth;
                }
                else if (_zagniezdzenieObiektu >= 0)
                {
                    // The direct child of featureMember is the object itself, and its element name
                    // is recorded as the object's kind.
                    if (czytnik.Depth == _zagniezdzenieObiektu + 1)
                    {
                        _rodzajObiektu = czytnik.LocalName;
                    }
                    else if (czytnik.Depth > _zagniezdzenieObiektu + 1)
                    {
                        if (czytnik.LocalName == "lokalnyId")
                        {
                            _lokalnyId = czytnik.ReadString();
                        }
                        else if (czytnik.LocalName == "przestrzenNazw")
                        {
                            _przestrzenNazw = czytnik.ReadString();
                        }
                        else if (czytnik.LocalName == "wersjaId")
                        {
                            var wartośćIdWersji = czytnik.ReadString();
                            if (!string.IsNullOrEmpty(wartośćIdWersji))
                            {
                                try
                                {
                                    // Unspecified mode keeps the time as written, with no local or
                                    // UTC conversion. A value that fails to parse is ignored and
                                    // the previous value remains.
                                    _idWersji = XmlConvert.ToDateTime(wartośćIdWersji, XmlDateTimeSerializationMode.Unspecified);
                                }
                                catch (FormatException)
                                {
                                }
                            }
                        }
                    }
                }
            }
            else if (czytnik.NodeType == XmlNodeType.EndElement)
            {
                // With featureMember at depth 1, the object's end tag at depth 2 clears the
                // context, so later errors carry no object.
                if (czytnik.Depth == _zagniezdzenieObiektu + 1)
                {
                    WyczyscObiekt();
                }
            }
        }

        private void WyczyscObiekt()
        {
            _rodzajObiektu = null;
            _lokalnyId = null;
            _przestrzenNazw = null;
            _idWersji = null;
        }

        /// <summary>
        /// Copies the current object fields, so each error keeps the context as of the moment it
        /// was reported.
        /// </summary>
        private void DodajBlad(int numerLinii, int pozycjaWLinii, string blad, TypBleduXml typ)
        {
            var bladXml = new BladXml
            {
                NumerLinii = numerLinii,
                PozycjaWLinii = pozycjaWLinii,
                Blad = blad,
                Typ = typ,
                RodzajObiektu = _rodzajObiektu,
                LokalnyId = _lokalnyId,
                PrzestrzenNazw = _przestrzenNazw,
                IdWersji = _idWersji
            };
            _bledy.Add(bladXml);
        }
    }
}
