/*
 * Runs a topology check of one input file through an external database and conversion tool, then
 * builds PDF and CSV reports from the results. Uruchom prepares working folders and writes a .gfs
 * template next to the input file. It then reads an SRID from the file, starts the database from
 * app settings and recreates the egib schema. Next it imports the file with the OGR tool and calls
 * three SQL stages. Finally it runs the registered controls and writes the reports. Events from
 * the control process and fixed extra steps advance a shared step counter that raises
 * ZmianaPostepu, and Przerwij can set the abort flag that Uruchom checks between stages.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using JALLANIA.AplikacjaKontrolna.Wspolne.Metadane;
using JALLANIA.AplikacjaKontrolna.Wspolne.Pdf;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.Util;
using log4net;
using Npgsql;
using JALLANIA.Kontrole;
using JALLANIA.Kontrole.Kontrole;

#endregion

namespace JALLANIA.AplikacjaKontrolna.Wspolne
{
    public class NadzorcaProcesuKontroliTopologicznej : INadzorcaProcesuKontroli
    {
        private readonly OpcjeProcesuKontroli _opcje;
        private readonly GeneratorMetadanych _generatorMetadanychKontroli;
        /// <summary>
        /// Ids of the parent elements whose first control has already started; each new id adds one
        /// extra progress step.
        /// </summary>
        private readonly HashSet<string> _uruchomioneSrodowiska = new HashSet<string>();
        /// <summary>
        /// Starts true in each run and is only ever set to false, by SprawdzSkladnie, when a syntax
        /// control fails or is not judged positive.
        /// </summary>
        private bool _czyPoprawnaSkladnia;
        private bool _czyPrzerwano;
        /// <summary>
        /// Set together with _czyPrzerwano when the OGR tool reports FAILURE or ERROR.
        /// </summary>
        private bool _czyBladImporuDoBd;
        /// <summary>
        /// True only when this run created the data lot folder, so Wyczysc deletes nothing it did
        /// not create.
        /// </summary>
        private bool _czyUsunacKatalogPartiiDanych;
        private bool _czyUsunacKatalogKonwersjiPartiiDanych;
        /// <summary>
        /// Progress counters: total steps set by InicjujRaportowaniePostepu, steps done so far, the
        /// weight of one extra step, and the last percent reported.
        /// </summary>
        private int _liczbaKrokow;
        private int _liczbaWykonanychKrokow;
        private int _wagaKrokuDodatkowego;
        private int _postep;
        /// <summary>
        /// The metadata generator gets the same options object and, in Uruchom, runs only for
        /// initial EGB files.
        /// </summary>
        public NadzorcaProcesuKontroliTopologicznej(OpcjeProcesuKontroli opcje)
        {
            _opcje = opcje;
            _generatorMetadanychKontroli = new GeneratorMetadanych(opcje);
        }

       
        public bool CzyPrzerwano
        {
            get { return _czyPrzerwano; }
        }

        public bool CzyBladImporuDoBd
        {
            get { return _czyBladImporuDoBd; }
        }

        /// <summary>
        /// Holds data only after GenerujMetadaneKontroli has run in Uruchom.
        /// </summary>
        public MetadaneKontroli Metadane
        {
            get { return _generatorMetadanychKontroli.MetadaneKontroli; }
        }


        /// <summary>
        /// Arguments for the database stop command, with {0} replaced by the topo folder path;
        /// ZatrzymajBazeDanych and Przerwij both use it.
        /// </summary>
        private string _databaseStopArg;
        /// <summary>
        /// The same Process object starts the database and later runs the stop command, so null
        /// means there is nothing to stop.
        /// </summary>
        private Process _dbProcess;
        private Process _ogrProcess;

        /// <summary>
        /// Returns null when any required app setting is missing; otherwise it returns the PDF
        /// path, the CSV path (either null if that report was not written) and the syntax flag.
        /// </summary>
        public WynikiProcesuKontroli Uruchom()
        {
            // Clearing both handles first keeps Przerwij from stopping processes left over from an
            // earlier run.
            _ogrProcess = null;
            _dbProcess = null;

            // Must run before any step is counted: AktualizujPostep divides by _liczbaKrokow,
            // which is zero until this sets it.
            InicjujRaportowaniePostepu();

            _czyPoprawnaSkladnia = true;
            _czyPrzerwano = false;

            // Progress and the syntax flag come from these handlers; the finally block removes
            // them, so repeated runs do not stack them up.
            _opcje.ProcesKontroli.ControlPerforming += ProcesKontroliOnControlPerforming;
            _opcje.ProcesKontroli.ControlCompleted += ProcesKontroliOnControlCompleted;

            // The shared connection used by the topology controls is cleared until a new
            // connection opens.
            JALLANIA.Kontrole.Kontrole.KontrolaTopologii.Connection = null;

            try
            {
                // inicjuj 
                var katalogPartiiDanych = _opcje.ProcesKontroli.DataLot.RootPath;
                _czyUsunacKatalogPartiiDanych = false;
                if (!Directory.Exists(katalogPartiiDanych))
                {
                    Directory.CreateDirectory(katalogPartiiDanych);
                    // The input file is copied into the data lot folder only when that folder had
                    // to be created.
                    File.Copy(_opcje.SciezkaDoPliku,
                              Path.Combine(katalogPartiiDanych,
                                           Path.GetFileName(_opcje.SciezkaDoPliku)));

                    _czyUsunacKatalogPartiiDanych = true;
                }

                var katalogKonwersjiPartiiDanych = _opcje.ProcesKontroli.DataLot.ConvertedOutputRootPath;
                _czyUsunacKatalogKonwersjiPartiiDanych = false;
                if (!Directory.Exists(katalogKonwersjiPartiiDanych))
                {
                    Directory.CreateDirectory(katalogKonwersjiPartiiDanych);

                    _czyUsunacKatalogKonwersjiPartiiDanych = true;
                }

                // Writes the embedded template as a .gfs file with the input file's base name in
                // the input file's own folder, where OGR's GML reader looks for it;
                // DeleteTemporaryGfsFile removes it later.
                CopyLib(Path.GetDirectoryName(_opcje.SciezkaDoPliku), Path.GetFileNameWithoutExtension(_opcje.SciezkaDoPliku)+".gfs", Properties.Resources.wzorcowy);
                
                WykonanoKrokDodatkowy();

                
                string nazwaPlikuBledow = null;
                string nazwaPlikuCsvBledow = null;
                string srid = null;

                // Scans only lines that contain EPSG and stops at the first SRID found, taking
                // exactly four characters as the code.
                foreach (var line in File.ReadLines(_opcje.SciezkaDoPliku).Where(x => x.Contains("EPSG")))
                {
                    foreach (var set in line.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (set.Contains("urn:ogc:def:crs:EPSG::"))
                        {
                            // The = split leaves the quoted value, so one more character is
                            // skipped for the opening quote: for
                            // srsName="urn:ogc:def:crs:EPSG::1234" the piece
                            // "urn:ogc:def:crs:EPSG::1234" yields 1234.
                            srid = set.Substring(("urn:ogc:def:crs:EPSG::").Length + 1, 4);
                            break;
                        }
                    }
                    if (!String.IsNullOrEmpty(srid))
                    {
                        break;
                    }
                    // Second form: for the space-separated piece srsName="EPSG:1234" the prefix
                    // already includes the quote, so the four characters after it give 1234.
                    foreach (var set in line.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (set.Contains("srsName=\"EPSG:"))
                        {
                            srid = set.Substring(("srsName=\"EPSG:").Length, 4);
                            break;
                        }
                    }
                    if (!String.IsNullOrEmpty(srid))
                    {
                        break;
                    }
                }

                WykonanoKrokDodatkowy();

                // The topo subfolder is the base for both executable paths and the {0} placeholder
                // in the database start and stop arguments.
                var ocrPath = ApplicationLocationProvider.GetSubDirectoryPath("topo");
                
                string pgCtlName = null;
                string pgCtlArgs = null;
                string ogrName = null;
                string ogrArgs = null;
                string ogrArgsDb = null;
                string atHost = null;
                string atPort = null;
                string atUsername = null;
                string atPassword = null;
                string atDatabase = null;

                _databaseStopArg = null;

                if (ConfigurationManager.AppSettings.AllKeys.Contains("DatabaseExe"))
                {
                    pgCtlName = ConfigurationManager.AppSettings["DatabaseExe"].ToString();
                    pgCtlName = Path.Combine(ocrPath, pgCtlName);
                }
                if (ConfigurationManager.AppSettings.AllKeys.Contains("DatabaseArg"))
                {
                    pgCtlArgs = ConfigurationManager.AppSettings["DatabaseArg"].ToString();
                    pgCtlArgs = String.Format(pgCtlArgs, (object)ocrPath);
                }
                if (ConfigurationManager.AppSettings.AllKeys.Contains("DatabaseStopArg"))
                {
                    _databaseStopArg = ConfigurationManager.AppSettings["DatabaseStopArg"].ToString();
                    _databaseStopArg = String.Format(_databaseStopArg, (object)ocrPath);
                }
                if (ConfigurationManager.AppSettings.AllKeys.Contains("OgrAppPath"))
                {
                    ogrName = ConfigurationManager.AppSettings["OgrAppPath"].ToString();
                    ogrName = Path.Combine(ocrPath, ogrName);
                }
                if (ConfigurationManager.AppSettings.AllKeys.Contains("OgrAppArgs"))
                {
                    ogrArgs = ConfigurationManager.AppSettings["OgrAppArgs"].ToString();
                }
                if (ConfigurationManager.AppSettings.AllKeys.Contains("OgrAppArgsDb"))
                {
                    ogrArgsDb = ConfigurationManager.AppSettings["OgrAppArgsDb"].ToString();
                }
                if (ConfigurationManager.AppSettings.AllKeys.Contains("atHost"))
                {
                    atHost = ConfigurationManager.AppSettings["atHost"].ToString();
                }
                if (ConfigurationManager.AppSettings.AllKeys.Contains("atPort"))
                {
                    atPort = ConfigurationManager.AppSettings["atPort"].ToString();
                }
                if (ConfigurationManager.AppSettings.AllKeys.Contains("atUsername"))
                {
                    atUsername = ConfigurationManager.AppSettings["atUsername"].ToString();
                }
                if (ConfigurationManager.AppSettings.AllKeys.Contains("atPassword"))
                {
                    atPassword = ConfigurationManager.AppSettings["atPassword"].ToString();
                }
                if (ConfigurationManager.AppSettings.AllKeys.Contains("atDatabase"))
                {
                    atDatabase = ConfigurationManager.AppSettings["atDatabase"].ToString();
                }

                // Every setting is required; if any one is missing, the run is aborted and Uruchom
                // returns null, while the finally block still runs its cleanup.
                if (pgCtlName == null
                    || pgCtlArgs == null
                    || ogrName == null
                    || ogrArgs == null
                    || ogrArgsDb == null
                    || atHost == null
                    || atPort == null
                    || atUsername == null
                    || atPassword == null
                    || atDatabase == null
                    || _databaseStopArg == null)
                {
                    Log.ErrorFormat(@"Wystąpił błąd odczytu pliku app.config dla któryś z wartosci:
                                            {0}", "DatabaseExe, OgrAppPath, OgrAppArgs, OgrAppArgsDb");

                    Przerwij();

                    return null;
                }

                // The start command is waited on only until it exits, so the loop below keeps
                // polling until a connection opens.
                _dbProcess = new Process();
                _dbProcess.StartInfo.FileName = pgCtlName;
                _dbProcess.StartInfo.Arguments = pgCtlArgs;
                _dbProcess.StartInfo.UseShellExecute = false;
                _dbProcess.StartInfo.CreateNoWindow = true;
                _dbProcess.StartInfo.RedirectStandardError = true;
                _dbProcess.Start();
                _dbProcess.WaitForExit();

                WykonanoKrokDodatkowy();

                // With Pooling=false, disposing the connection closes it at the server instead of
                // parking it in a pool before the database is stopped.
                var connectionString = String.Format("Host={0};Port={1};Username={2};Password={3};Database={4};Pooling=false;",
            		atHost, atPort, atUsername, atPassword, atDatabase);
                var connection = new NpgsqlConnection(connectionString);
                var czyBazaGotowa = false;

                if (_czyPrzerwano == false)
                {
                    string error = null;

                    // Up to 100 attempts one second apart, about 100 seconds in all; each attempt
                    // checks the abort flag first, so Przerwij ends the wait early.
                    for (int i = 0; i < 100; ++i)
                    {
                        if (_czyPrzerwano == true)
                            break;

                        try
                        {
                            connection.Open();
                        }
                        catch(Exception ex)
                        {
                            error = ex.Message;
                        }

                        if (connection.State == System.Data.ConnectionState.Open)
                        {
                            error = null;
                            break;
                        }

                        Thread.Sleep(1000);
                    }

                    if (connection.State != System.Data.ConnectionState.Open)
                    {
                        Log.Error(error);

                        Przerwij();
                    }
                    else
                    {
                        // Topology controls run later by PerformControls use this static
                        // connection.
                        JALLANIA.Kontrole.Kontrole.KontrolaTopologii.Connection = connection;

                        try
                        {
                            using (var command = connection.CreateCommand())
                            {
                                command.CommandTimeout = 1200;
                                // In PostgreSQL, DROP SCHEMA without IF EXISTS fails when the
                                // schema is absent, so that failure is only logged; a failed
                                // CREATE aborts the run instead.
                                command.CommandText = "DROP SCHEMA egib cascade;";

                                command.ExecuteNonQuery();
                            }
                        }
                        catch(Exception ex)
                        {
                            Log.Error(ex);
                        }

                        try
                        {
                            using (var command = connection.CreateCommand())
                            {
                                command.CommandTimeout = 1200;
                                command.CommandText = "CREATE SCHEMA egib;";

                                command.ExecuteNonQuery();
                            }
                            czyBazaGotowa = true;
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex);

                            Przerwij();
                        }
                    }
                }

                if (czyBazaGotowa)
                {
                    WykonanoKrokDodatkowy();

                    // GDAL_DATA is set for this process only if it is not already defined; the OGR
                    // process started below inherits it.
                    var gdalData = Path.GetDirectoryName(ogrName) + @"\gdal-data";
                    if (Environment.GetEnvironmentVariable("GDAL_DATA") == null)
                    {
                        Environment.SetEnvironmentVariable("GDAL_DATA", gdalData);
                    }

                    // The {0} in OgrAppArgs receives the quoted OgrAppArgsDb value, then the
                    // quoted input path is appended with a trailing space.
                    ogrArgs = String.Format(ogrArgs, "\"" + ogrArgsDb + "\"");
                    ogrArgs += "\"" + _opcje.SciezkaDoPliku + "\" ";

                    _ogrProcess = new Process();
                    _ogrProcess.StartInfo.FileName = ogrName;
                    _ogrProcess.StartInfo.Arguments = ogrArgs;
                    _ogrProcess.StartInfo.UseShellExecute = false;
                    _ogrProcess.StartInfo.CreateNoWindow = true;
                    _ogrProcess.StartInfo.RedirectStandardError = true;
                    _ogrProcess.Start();
                    // Standard error is read to the end before WaitForExit, because a redirected
                    // stream that is not drained can block the child once its buffer fills.
                    var processOutput = _ogrProcess.StandardError.ReadToEnd();
                    _ogrProcess.WaitForExit();

                    // An abort during the import returns here with no report paths, since none
                    // have been set yet.
                    if (_czyPrzerwano)
                    {
                        return new WynikiProcesuKontroli(nazwaPlikuBledow, nazwaPlikuCsvBledow, _czyPoprawnaSkladnia);
                    }

                    // Standard error output counts as a failure only if it contains FAILURE or
                    // ERROR; other output, such as warnings, lets the run continue.
                    if (processOutput != string.Empty)
                    {
                        if (processOutput.Contains("FAILURE") || processOutput.Contains("ERROR"))
                        {
                            Log.ErrorFormat(@"Wystąpił błąd konwersji przez OGR. Metoda <WynikiProcesuKontroli Uruchom()>.
                                            Plik <{0}>. Sczegółowy komunikat: {1}", System.IO.Path.GetFileName(_opcje.SciezkaDoPliku), processOutput);

                            OgrDbImportFailed();
                            connection.Dispose();
                            ZatrzymajBazeDanych();
                            return new WynikiProcesuKontroli(null, null, _czyPoprawnaSkladnia);
                        }
                    }

                    WykonanoKrokDodatkowy();

                    // Collects the selected control ids of every executor; a null selection
                    // contributes nothing here.
                    var idKontroli = new List<string>();
                    foreach (var id in _opcje.ProcesKontroli.ExecutorIds)
                    {
                        var listSelectedControlIDs = _opcje.ProcesKontroli.GetSelectedControlProcessors(id);
                        if (listSelectedControlIDs == null)
                        {
                            continue;
                        }
                        foreach (var s in listSelectedControlIDs)
                        {
                            idKontroli.Add(s);
                        }
                    }
                    // With no explicit selection anywhere, every KontrolaTopologii element in the
                    // template's configuration XML is used.
                    if(idKontroli.Count == 0)
                    {
                        XElement.Parse(_opcje.ProcesKontroli.Variant.Parent.ConfigurationXml)
                        .Descendants("{http://www.pelrenor.pl/ctd}KontrolaTopologii")
                        .Select(x => new { id = x.Attribute("id").Value })
                        .ToList()
                        .ForEach(x =>
                        {
                            idKontroli.Add(x.id);
                        });
                    }

                    if (idKontroli.Count > 0)
                    {
                        int sridLiczba;
                        // The SRID is placed directly into SQL text, so anything that is not a
                        // plain unsigned integer becomes the SQL literal null. A null srid also
                        // becomes the SQL literal null.
                        var sridSql = srid == null || !int.TryParse(srid, NumberStyles.None, CultureInfo.InvariantCulture, out sridLiczba) ? "null" : srid;
                        // First SQL stage, called once with the SRID; a failure is logged and the
                        // later stages still run.
                        var sql1 = String.Format("select konfiguracja.f_1_przygotuj_dane({0})", sridSql);
                        try
                        {
                            using (var command = connection.CreateCommand())
                            {
                                command.CommandTimeout = 1200;
                                command.CommandText = sql1;

                                command.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                        	Log.Error(sql1);
                            Log.Error(ex);
                        }
        
                        WykonanoKrokDodatkowy();

                        // Second stage, one call per control id, each followed by one progress
                        // step.
                        idKontroli.ForEach(s =>
                        {
                            var idKontrola = s;

                            // The configuration is parsed again for each id, and the first element
                            // with that id is used; name and reportRowCountLimit are read as
                            // required attributes, while the other three may be absent.
                            var controlsData = XElement.Parse(_opcje.ProcesKontroli.Variant.Parent.ConfigurationXml)
                                .Descendants("{http://www.pelrenor.pl/ctd}KontrolaTopologii")
                                .Where(x => x.Attribute("id").Value == idKontrola)
                                .Select(x => new
                                {
                                    name = x.Attribute("name").Value,
                                    reportRowCountLimit = x.Attribute("reportRowCountLimit").Value,
                                    stateBuffer = (x.Attribute("stateBuffer") != null ? x.Attribute("stateBuffer").Value : null),
                                    minArea = (x.Attribute("minArea") != null ? x.Attribute("minArea").Value : null),
                                    minAngle = (x.Attribute("minAngle") != null ? x.Attribute("minAngle").Value : null),
                                })
                                .First();

                            var wStateBuffer = controlsData.stateBuffer;
                            var wMinArea = controlsData.minArea;
                            var wMinAngle = controlsData.minAngle;

                            var sStateBufer = wStateBuffer != null ? wStateBuffer.ToString() : "null";
                            var sMinArea = wMinArea != null ? wMinArea.ToString() : "null";
                            var sMinAngle = wMinAngle != null ? wMinAngle.ToString() : "null";

                            // The id is quoted with apostrophes doubled, so O'X becomes 'O''X';
                            // each numeric option passes through LiczbaSql, so an absent attribute
                            // or a value such as 1,5 becomes SQL null.
                            var sql2 = String.Format("select konfiguracja.f_2_analiza('{0}', {1}, {2}, {3})", idKontrola.Replace("'", "''"), LiczbaSql(sStateBufer), LiczbaSql(sMinArea), LiczbaSql(sMinAngle));
                            try
                            {
                                using (var command = connection.CreateCommand())
                                {
                                    command.CommandTimeout = 1200;
                                    command.CommandText = sql2;

                                    command.ExecuteNonQuery();
                                }
                            }
                            catch (Exception ex)
                            {
                            	Log.Error(sql2);
                                Log.Error(ex);
                            }

                            WykonanoKrokDodatkowy();
                        });

                        // Third stage, called once after all analyses; a failure is logged and the
                        // run goes on.
                        var sql3 = "select konfiguracja.f_3_tlumaczenia()";
                        try
                        {
                            using (var command = connection.CreateCommand())
                            {
                                command.CommandTimeout = 1200;
                                command.CommandText = sql3;

                                command.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                        	Log.Error(sql3);
                            Log.Error(ex);
                        }
        
                        WykonanoKrokDodatkowy();
                    }

                    // The finished OGR process is released so that a later Przerwij does not touch
                    // it.
                    if (_ogrProcess != null)
                    {
                        _ogrProcess.Dispose();
                        _ogrProcess = null;
                    }

                    // Delete the temporary gfs file.

                    try
                    {
                        this.DeleteTemporaryGfsFile();
                    }
                    catch (Exception ex)
                    {
                        Log.Warn("Error deleting the temporary gfs file", ex);
                    }
                    // Reached on every path through the import branch, including an import that
                    // had no control ids.
                    WykonanoKrokDodatkowy();
                }

                if (!_czyPrzerwano)
                {
                    // Runs the registered controls; the ControlPerforming and ControlCompleted
                    // handlers advance progress and update the syntax flag while this call runs.
                    var wynikiKontroli = _opcje.ProcesKontroli.PerformControls();

                    var dataUruchomienia = DateTime.Now;
                    // Both reports share this name: the input file's base name, then
                    // _RaportKontroliTopologi_, then the run time as yyyyMMdd_HHmmss.
                    var nazwaPlikuRaportu = String.Format("{1}_RaportKontroliTopologi_{0:yyyyMMdd_HHmmss}", dataUruchomienia, Path.GetFileNameWithoutExtension(_opcje.SciezkaDoPliku));

                    if (!_czyPrzerwano)
                    {
                        // The abort flag is checked before each report, because Przerwij can be
                        // called while the previous step runs.
                        nazwaPlikuBledow = GenerujRaportPdf(wynikiKontroli , nazwaPlikuRaportu);

                        WykonanoKrokDodatkowy();
                    }

                    if (!_czyPrzerwano)
                    {
                        nazwaPlikuCsvBledow = GenerujRaportCsv(wynikiKontroli, nazwaPlikuRaportu);

                        WykonanoKrokDodatkowy();
                    }

                    // Metadata is generated only for initial EGB files.
                    if (!_czyPrzerwano && _opcje.TypPliku.CzyEgbInicjalny)
                    {
                        _generatorMetadanychKontroli.GenerujMetadaneKontroli(wynikiKontroli);
                        WykonanoKrokDodatkowy();
                    }
                }

                // The connection is closed before the database is stopped.
                connection.Dispose();

                ZatrzymajBazeDanych();

                return new WynikiProcesuKontroli(nazwaPlikuBledow, nazwaPlikuCsvBledow, _czyPoprawnaSkladnia);
            }
            finally
            {
                // Runs on every exit, including the null return and exceptions: it removes the
                // handlers and deletes only the folders this run created.
                _opcje.ProcesKontroli.ControlPerforming -= ProcesKontroliOnControlPerforming;
                _opcje.ProcesKontroli.ControlCompleted -= ProcesKontroliOnControlCompleted;
                Wyczysc();
            }
        }

        /// <summary>
        /// Returns the text unchanged if it parses as a decimal under invariant culture with Float
        /// style (sign, point, exponent, surrounding spaces), otherwise the literal null: 0.5 and
        /// 1e3 pass, while 1,5 and null give null.
        /// </summary>
        private static string LiczbaSql(string wartosc)
        {
            decimal liczba;
            return decimal.TryParse(wartosc, NumberStyles.Float, CultureInfo.InvariantCulture, out liczba) ? wartosc : "null";
        }

        /// <summary>
        /// Marks the run both aborted and failed on import, then removes the .gfs file; a failed
        /// delete is only logged.
        /// </summary>
        private void OgrDbImportFailed()
        {
            _czyPrzerwano = true;
            _czyBladImporuDoBd = true;

            try
            {
                this.DeleteTemporaryGfsFile();
            }
            catch (Exception ex)
            {
                Log.Warn("Error deleting the temporary gfs file", ex);
            }
        }

        private void DeleteTemporaryGfsFile()
        {
            // Builds the same path that CopyLib wrote to in Uruchom: the input file's folder, its
            // base name and .gfs.
            File.Delete(Path.Combine(Path.GetDirectoryName(_opcje.SciezkaDoPliku), Path.GetFileNameWithoutExtension(_opcje.SciezkaDoPliku) + ".gfs"));
        }

        /// <summary>
        /// Counts the selected controls per executor; a null selection counts every control
        /// processor of that executor.
        /// </summary>
        private void InicjujRaportowaniePostepu()
        {
            int liczbaKontroliWybranych = 0;
            foreach (var id in _opcje.ProcesKontroli.ExecutorIds)
            {
                var listSelectedControlIDs = _opcje.ProcesKontroli.GetSelectedControlProcessors(id);
                if (listSelectedControlIDs == null)
                {
                    var procesor = _opcje.ProcesKontroli.Variant.GetExecutorById(id);
                    liczbaKontroliWybranych += procesor.ControlProcessors.Count;
                }
                else
                {
                    liczbaKontroliWybranych += listSelectedControlIDs.Count;
                }
            }

            var liczbaGlownychKrokow = 3 + _opcje.ProcesKontroli.ExecutorIds.Count;

            _wagaKrokuDodatkowego = 5*liczbaKontroliWybranych/(100 - 5*liczbaGlownychKrokow);
            _wagaKrokuDodatkowego = Math.Max(1, _wagaKrokuDodatkowego);
            _wagaKrokuDodatkowego = 1;

            // With a weight of 1, two executors and ten selected controls give 5 main steps and a
            // total of 10 + 5 + 11 = 26.
            _liczbaKrokow = liczbaKontroliWybranych + liczbaGlownychKrokow*_wagaKrokuDodatkowego;
            _liczbaKrokow += 11;

            _liczbaWykonanychKrokow = 0;
            _postep = 0;
            // Clearing the set lets each parent element add its step again in the new run.
            _uruchomioneSrodowiska.Clear();
        }

        /// <summary>
        /// FileMode.Create overwrites any existing file of that name, and FileShare.None keeps
        /// other readers out while the bytes are written.
        /// </summary>
        void CopyLib(String path, String name, Byte[] resource)
        {
            using (var fs = System.IO.File.Open(Path.Combine(path, name), System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None))
            {
                fs.Write(resource, 0, resource.Length);
            }

            WykonanoKrokDodatkowy();
        }

        /// <summary>
        /// Adds one extra step the first time any control under a given parent element starts;
        /// later controls of the same parent add nothing here.
        /// </summary>
        private void ProcesKontroliOnControlPerforming(object sender, ControlEventArgs controlEventArgs)
        {
            string idSrodowiska = ((ControlTemplateElementBase) controlEventArgs.ControlResult.ControlProcessor.Parent).Id;

            if (!_uruchomioneSrodowiska.Contains(idSrodowiska))
            {
                _uruchomioneSrodowiska.Add(idSrodowiska);
                WykonanoKrokDodatkowy();
            }
        }

        private void ProcesKontroliOnControlCompleted(object sender, ControlEventArgs controlEventArgs)
        {
            var wynikKontroli = controlEventArgs.ControlResult;

            // The interpretation must be set before SprawdzSkladnie reads it; processors that are
            // not IResultProcessor leave it as it was.
            var resultProcessor = wynikKontroli.ControlProcessor as IResultProcessor;
            if (resultProcessor != null)
            {
                resultProcessor.SetInterpretation(wynikKontroli);
            }

            SprawdzSkladnie(wynikKontroli);

            WykonanoKrok();
        }

        /// <summary>
        /// Ignores controls that are not syntax controls; for the rest, a result other than
        /// Performed or an interpretation other than Positive clears the flag, and a missing
        /// interpretation leaves it as it is.
        /// </summary>
        private void SprawdzSkladnie(ControlResult wynikKontroli)
        {
            if ((wynikKontroli.ControlProcessor is IKontrolaSkladni) == false)
            {
                return;
            }

            if (wynikKontroli.Result != EControlResult.Performed)
            {
                _czyPoprawnaSkladnia = false;
            }

            var interpretacja = wynikKontroli.Interpretation;
            if (interpretacja == null)
            {
                return;
            }

            if (interpretacja.Interpretation != EControlResultInterpretation.Positive)
            {
                _czyPoprawnaSkladnia = false;
            }
        }

        /// <summary>
        /// Deletion errors are logged as warnings and not rethrown, so cleanup in the finally block
        /// does not hide the run's result.
        /// </summary>
        private void Wyczysc()
        {
            if (_czyUsunacKatalogKonwersjiPartiiDanych)
            {
                try
                {
                    Directory.Delete(_opcje.ProcesKontroli.DataLot.ConvertedOutputRootPath, true);
                }
                catch (Exception ex)
                {
                    Log.Warn("Błąd przy kasowaniu katalogu konwersji partii danych", ex);
                }
            }
            if (_czyUsunacKatalogPartiiDanych)
            {
                try
                {
                    Directory.Delete(_opcje.ProcesKontroli.DataLot.RootPath, true);
                }
                catch (Exception ex)
                {
                    Log.Warn("Błąd przy kasowaniu katalogu partii danych", ex);
                }
            }
        }

        /// <summary>
        /// Stops the database started for the run, if any: the same Process object is reused to run
        /// the stop command with the DatabaseStopArg arguments.
        /// </summary>
        private void ZatrzymajBazeDanych()
        {
            if (_dbProcess != null)
            {
                _dbProcess.StartInfo.Arguments = _databaseStopArg;
                _dbProcess.Start();
                // The stop command is waited on before the Process object is released and cleared,
                // so the database is down before the caller continues.
                _dbProcess.WaitForExit();
                _dbProcess.Dispose();
                _dbProcess = null;
            }
        }

        /// <summary>
        /// Public so a caller can abort a run; the flag is set first so that the connection loop
        /// and the checks between stages in Uruchom see it.
        /// </summary>
        public void Przerwij()
        {
            _czyPrzerwano = true;

            if (_ogrProcess != null)
            {
                _ogrProcess.Dispose();
                _ogrProcess = null;
            }
            
            if (_dbProcess != null)
            {
                // Reuses the Process object that started the database to run the stop command;
                // nothing runs if the database was never started.
                _dbProcess.StartInfo.Arguments = _databaseStopArg;
                _dbProcess.Start();
                _dbProcess.WaitForExit();
                if (_dbProcess != null)
                {
                    _dbProcess.Dispose();
                    _dbProcess = null;
                }
            }

            // Also aborts the control process itself, which matters when PerformControls is
            // running.
            _opcje.ProcesKontroli.Abort();
        }

        /// <summary>
        /// Builds the XML report with a handler that tags each control's node, creates the report
        /// folder if needed, and renders the PDF through the XSLT with the file name, file type and
        /// template name as parameters.
        /// </summary>
        private string GenerujRaportPdf(List<ControlResult> wynikiKontroli, string nazwaPlikuRaportu)
        {
            var generatorRaportu = new ControlResultReportGenerator();
            generatorRaportu.Title = "Raport z kontroli topologicznej";
            generatorRaportu.ControlDataNodeCreated += GeneratorRaportuOnControlDataNodeCreated;
            var raport = generatorRaportu.GenerateReport(wynikiKontroli, _opcje.ProcesKontroli.DataLot, _opcje.ProcesKontroli.Variant);

            if (Directory.Exists(_opcje.KatalogRaportow) == false)
            {
                Directory.CreateDirectory(_opcje.KatalogRaportow);
            }

            var generatorPdf = new PdfReportGenerator();
            generatorPdf.XsltArgumentList = new XsltArgumentList();
            generatorPdf.XsltArgumentList.AddParam("nazwaPliku", "", Path.GetFileName(_opcje.SciezkaDoPliku));
            generatorPdf.XsltArgumentList.AddParam("typPliku", "", _opcje.TypPliku.Nazwa);
            generatorPdf.XsltArgumentList.AddParam("nazwaSzablonuKontroli", "", Path.GetFileNameWithoutExtension(_opcje.ProcesKontroli.Variant.Parent.ConfigurationXmlFilePath));
            var nazwaPlikuBledow = Path.Combine(_opcje.KatalogRaportow, nazwaPlikuRaportu + ".pdf");
            generatorPdf.GeneratePdfReport(raport, ApplicationLocationProvider.GetSubDirectoryPath("xslt", "Raport_kontroli_topologi.xslt"), nazwaPlikuBledow);
            return nazwaPlikuBledow;
        }

        /// <summary>
        /// Any node that is not an XmlElement is replaced by a new ControlData element;
        /// typWeryfikacji is always set, and rodzajObiektu only when the provider returns a value.
        /// </summary>
        private static void GeneratorRaportuOnControlDataNodeCreated(object sender, ControlDataNodeCreatedEventArgs controlDataNodeCreatedEventArgs)
        {
            var element = controlDataNodeCreatedEventArgs.ControlDataNode as XmlElement;
            if (element == null)
            {
                controlDataNodeCreatedEventArgs.ControlDataNode = element = controlDataNodeCreatedEventArgs.ControlReportDocument.CreateElement("ControlData");
            }

            var controlForm = controlDataNodeCreatedEventArgs.ControlResult.ControlProcessor;
            var typ = DostawcaTypuWeryfikacji.DajTypWeryfikacji(controlForm);
            element.SetAttribute("typWeryfikacji", typ.ToString());
            var rodzajObiektu = DostawcaRodzajuObiektu.DajRodzajObiektu(controlForm);
            if (rodzajObiektu != null)
            {
                element.SetAttribute("rodzajObiektu", rodzajObiektu);
            }
        }

        /// <summary>
        /// Creates no folder itself; in Uruchom it runs after GenerujRaportPdf, which creates
        /// KatalogRaportow if missing. An existing file is overwritten, using the system default
        /// encoding.
        /// </summary>
        private string GenerujRaportCsv(List<ControlResult> wynikiKontroli, string nazwaPlikuRaportu)
        {
            var sciezkaPliku = Path.Combine(_opcje.KatalogRaportow, nazwaPlikuRaportu + ".csv");

            using (var plik = new StreamWriter(sciezkaPliku, false, Encoding.Default))
            {
                var zapisywacz = new ZapisywaczCsv(plik);
                var generatorRaportu = new GeneratorRaportuTopologiTabelarycznego(zapisywacz);
                generatorRaportu.GenerujRaport(wynikiKontroli);
            }
            return sciezkaPliku;
        }

        public event ProgressChangedEventHandler ZmianaPostepu;

        private void WykonanoKrok()
        {
            AktualizujPostep(1);
        }

        private void WykonanoKrokDodatkowy()
        {
            AktualizujPostep(_wagaKrokuDodatkowego);
        }

        /// <summary>
        /// Percent uses integer division capped at 100: with 26 steps, 3 done gives 300 / 26 = 11.
        /// The event is raised only when that percent changes.
        /// </summary>
        private void AktualizujPostep(int liczbaWykonanychKrokow)
        {
            _liczbaWykonanychKrokow += liczbaWykonanychKrokow;
            var postep = _liczbaWykonanychKrokow*100/_liczbaKrokow;
            postep = Math.Min(100, postep);
            if (postep != _postep)
            {
                _postep = postep;
                ZmienionoPostep(_postep);
            }
        }

        protected virtual void ZmienionoPostep(int postep)
        {
            // Copying the delegate into a local lets a handler removed during the call still be
            // invoked safely.
            ProgressChangedEventHandler handler = ZmianaPostepu;
            if (handler != null)
            {
                var eventArgs = new ProgressChangedEventArgs(postep, null);
                handler(this, eventArgs);
            }
        }

        /// <summary>
        /// The logger is named after NadzorcaProcesuKontroli, so entries from this class appear
        /// under that name.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof (NadzorcaProcesuKontroli));
    }
}
