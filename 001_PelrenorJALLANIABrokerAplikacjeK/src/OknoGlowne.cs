/*
 * Runs the main window of the notification broker client. On load and on every reset it logs in,
 * binds the local notification repository and client configuration to a folder, and fills each
 * tree node with notification metadata for one type, either current or archived. Each node's Tag
 * caches a dictionary of metadata keyed by notification id; handlers that change a notification
 * set the affected Tags to null and call the loader, which rebuilds only nodes whose Tag is null
 * unless forced. Hovering a list row places the action picture on the row and rebuilds the context
 * menu, whose Tag carries that row's metadata to every menu handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Adaptery;
using Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Login;

using JALLANIA.Wspolne.Diagnostyka;

using Pelrenor.JALLANIA.Broker.Definicje;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsAdresataZawiadomien;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsZawiadomienia;
using Pelrenor.JALLANIA.Broker.Wspolne.PaczkaZawiadomienia;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;
using Pelrenor.JALLANIA.Broker.Aplikacje.Klient.RaportyNiezgodnosci;

using Zawiadomienie = Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
  public partial class OknoGlowne : Form
  {
    /// <summary>
    /// The three service clients are static and shared. Each is created on first use by its
    /// property and set back to null by TryLogIn, SetDefaults and the service-version change, so
    /// the next access builds it again with the current configuration name and credentials.
    /// </summary>
    private static KlientInterfejsuZawiadomienie             _klientInterfejsuZawiadomienie = null;
    private static KlientInterfejsuNadawcaZawiadomien        _klientInterfejsuNadawcaZawiadomien = null;
    private static KlientInterfejsuAdresatZawiadomien        _klientInterfejsuAdresatZawiadomien = null;

    /// <summary>
    /// Credentials from a successful login. Null means not logged in, which both LoggedIn and
    /// AssertLoggedIn test. The report generator also reads UserName from it.
    /// </summary>
    private static UserCredentials                           _nazwaUzytkownikaIHaslo = null;
    /// <summary>
    /// Zmienna przechowywujaca informajce na temat wybranej konfiguracji (tyupu konfiguracji)
    /// </summary>
    private static RodzajKonfiguracji _rodzajKonfiguracji = new RodzajKonfiguracji();
    /// <summary>
    /// Repository folder for this session, copied from the stored key at start and replaced when
    /// the user picks a new folder; the client configuration file "konfiguracja.json" is read from
    /// inside it.
    /// </summary>
    private string                                           _pelnaSciezkaRepozytoriumZawiadomien;
    /// <summary>
    /// Shared diagnostic logger; the handlers that catch exceptions pass them here.
    /// </summary>
    private static readonly Dziennik logger = Dziennik.DajInstancje();

    /// <summary>
    /// Created in ResetApp only after a successful login. The handlers call Rozpocznij, UstawKrok
    /// and Zakoncz on it, so they rely on ResetApp having reached that point; SetDefaults sets it
    /// back to null.
    /// </summary>
    private KontrolaPaskaPostepu _kontrolaPaskaPostepu;
    /// <summary>
    /// Node whose notifications the list shows. A click on a type node sets it and a click on a
    /// header node clears it; the loader refills the list only when it reloads this node.
    /// </summary>
    private TreeNode aktywnyWezel;
    private int _interwalCzasuWSekundach = 60;
    /// <summary>
    /// SetProperConfigurationComboIndex sets this just before it changes the combo index from code,
    /// so the change handler can tell that change apart from one made by the user.
    /// </summary>
    private bool _pominWskazanieKomunikatu = true;

    /// <summary>
    /// Bar identifier passed to GetScrollPos; 0 selects the window's horizontal scroll bar, as the
    /// Win32 SB_HORZ value does.
    /// </summary>
    private const int SBS_HORZ = 0;

    /// <summary>
    /// Win32 GetScrollPos returns the scroll box position of the given bar. Here it gives the
    /// horizontal scroll offset of the list, which is subtracted when the action picture is placed.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "GetScrollPos")]
    private static extern int GetScrollPos(IntPtr hWnd, int nBar);

    /// <summary>
    /// GetScrollPos where user32.dll is there; under Mono (no user32) the list counts as not
    /// scrolled, so the action button still shows and opens the menu.
    /// </summary>
    private static int DajPozycjePrzewinieciaPoziomego(IntPtr hWnd)
    {
      try
      {
        return GetScrollPos(hWnd, SBS_HORZ);
      }
      catch (Exception wyjatek) when (wyjatek is DllNotFoundException || wyjatek is EntryPointNotFoundException)
      {
        return 0;
      }
    }

    /// <summary>
    /// Only builds the controls. Login, repository setup and loading happen in the Load handler
    /// through ResetApp.
    /// </summary>
    public OknoGlowne()
    {
      InitializeComponent();
    }

    /// <summary>
    /// AssertLoggedIn runs first, so no client is built without credentials. The client is built
    /// once from the configuration name and the stored credentials, then cached in the static field
    /// until a reset clears it.
    /// </summary>
    public static KlientInterfejsuZawiadomienie KlientInterfejsuZawiadomienie
    {
      get 
      {
        AssertLoggedIn();

        return _klientInterfejsuZawiadomienie ?? (_klientInterfejsuZawiadomienie = new KlientInterfejsuZawiadomienie(_rodzajKonfiguracji.NazwaKonfiguracji, _nazwaUzytkownikaIHaslo));
      }
    }

    /// <summary>
    /// Same lazy pattern as KlientInterfejsuZawiadomienie, used for the sender-side calls:
    /// pending-confirmation lists, confirmations and nonconformity reports.
    /// </summary>
    public static KlientInterfejsuNadawcaZawiadomien KlientInterfejsuNadawcaZawiadomien 
    {
      get 
      {
        AssertLoggedIn();

        return _klientInterfejsuNadawcaZawiadomien ?? (_klientInterfejsuNadawcaZawiadomien = new KlientInterfejsuNadawcaZawiadomien(_rodzajKonfiguracji.NazwaKonfiguracji, _nazwaUzytkownikaIHaslo));
      }
    }

    /// <summary>
    /// Same lazy pattern, used for the addressee-side calls: the waiting list, accepting a
    /// notification and returning it to the sender.
    /// </summary>
    public static KlientInterfejsuAdresatZawiadomien KlientInterfejsuAdresatZawiadomien
    {
      get
      {
        AssertLoggedIn();

        return _klientInterfejsuAdresatZawiadomien ?? (_klientInterfejsuAdresatZawiadomien = new KlientInterfejsuAdresatZawiadomien(_rodzajKonfiguracji.NazwaKonfiguracji, _nazwaUzytkownikaIHaslo));
      }
    }

    /// <summary>
    /// Backed by a fixed key read and written through FunkcjePomocnicze. The getter reads the key
    /// on every access, and the setter writes it back at once.
    /// </summary>
    private string PelnaSciezkaRepozytoriumZawiadomien
    { 
      get { return FunkcjePomocnicze.ZwrocWartoscKlucza("Pełna ścieżka repozytorium zawiadomień"); }
      set { FunkcjePomocnicze.UstawWartoscKlucza("Pełna ścieżka repozytorium zawiadomień",value); }
    }

    /// <summary>
    /// Runs the full start sequence. The same ResetApp runs again from the login status item, a
    /// configuration switch and a service-version change.
    /// </summary>
    private void OknoGlowne_Load(object sender, EventArgs e)
    {
      ResetApp();
    }

    /// <summary>
    /// The order matters. The version labels need the configuration name, and the combo is synced
    /// before login. After a successful login, the repository setup must set
    /// _pelnaSciezkaRepozytoriumZawiadomien before the client configuration is loaded from that
    /// folder, and the view adjustment reads that configuration before the nodes are loaded. If
    /// login is cancelled or fails, the method returns with the tree, the list and most menus
    /// disabled.
    /// </summary>
    private void ResetApp()
    {
      WyswietlWersjeUslugIAplikacji();

      splitContainer1.SplitterWidth = 2;
      // Transparent so the action picture blends with the row it is placed over.
      pbMenu.BackColor = Color.Transparent;

      if (WindowState != FormWindowState.Maximized)
      {
        WindowState = FormWindowState.Maximized;
      }

      // Done before login so the combo shows the current configuration. Any index change made here
      // raises SelectedIndexChanged, which the flag swallows.
      SetProperConfigurationComboIndex();

      TryLogIn();

      if (LoggedIn)
      {
        _kontrolaPaskaPostepu = new KontrolaPaskaPostepu(lPasekPostepu, pbPasekPostepu);

        try
        {
          // 12 is the two setup steps plus ten load steps: five notification types, each loaded
          // once as current and once as archive.
          _kontrolaPaskaPostepu.Rozpocznij(12);

          _kontrolaPaskaPostepu.UstawKrok("Inicjowanie repozytorium zawiadomień");
          InicjowanieRepozytoriumZawiadomien();

          // Must come after the repository setup, which supplies the folder.
          // UruchomAkcjeDostosowaniaWidokuAplikacji then reads this instance.
          KonfiguracjaPoStronieKlienta.UstawInstancje(Path.Combine(_pelnaSciezkaRepozytoriumZawiadomien, "konfiguracja.json"));

          _kontrolaPaskaPostepu.UstawKrok("Dostosowanie widoku aplikacji");
          UruchomAkcjeDostosowaniaWidokuAplikacji();

          // With force false, only nodes whose Tag is null are loaded. On first start every Tag is
          // null; on a later ResetApp, nodes that still hold a dictionary keep it.
          PobierzMetadaneZawiadomien(false);

          _kontrolaPaskaPostepu.Zakoncz();
        }
        catch (Exception exception)
        {
          // Any failure in the start sequence is shown to the user, the application is asked to
          // exit, and the exception is logged.
          MessageBox.Show(this, "Błąd przy uruchomieniu aplikacji.\r\nSzczegóły błędu:\r\n" + exception.Message, "Uruchomienie aplikacji", MessageBoxButtons.OK, MessageBoxIcon.Error);
          Application.Exit();

          logger.SledzWyjatek(exception);
        }
      }
    }

    /// <summary>
    /// Metoda odpowiedzialna za wyswietlenie wersji aplikacji
    /// wyliczonej na podstawie wersji danego kodu
    /// </summary>
    private void WyswietlWersjeUslugIAplikacji()
    {
      // The first call stores the designer text, with its {0} placeholder, in Tag. Later calls
      // format from Tag, so a repeated reset never formats text that is already formatted.
      if (lWersjaAplikacji.Tag == null)
      {
        lWersjaAplikacji.Tag = lWersjaAplikacji.Text;
      }

      // The {0} is replaced with the version of the entry assembly.
      lWersjaAplikacji.Text = string.Format(lWersjaAplikacji.Tag.ToString(), Assembly.GetEntryAssembly().GetName().Version);

      if (lWersjaUslug.Tag == null)
      {
        lWersjaUslug.Tag = lWersjaUslug.Text;
      }

      // Null when no service group matches the configuration; string.Format then puts an empty
      // string in place of {0}.
      string wersjaUslug = DajWersjeUslug();

      lWersjaUslug.Text = string.Format(lWersjaUslug.Tag.ToString(), wersjaUslug);
    }

    /// <summary>
    /// Finds the service group whose name equals the configuration name, ignoring case, and returns
    /// the last non-empty segment of its base address. For "/a/b/", the split drops the empty
    /// trailing part and the result is "b". Returns null when no group matches.
    /// </summary>
    private string DajWersjeUslug()
    {
      string wersjaUslug = null;

      var grupaUslug = Pelrenor.JALLANIA.Broker.Adaptery.Wspolne.KonfiguracjaAdapterow.Instancja.KolekcjaGrupUslug.FirstOrDefault(kgu => kgu.NazwaGrupyUslug.Equals(_rodzajKonfiguracji.NazwaKonfiguracji, StringComparison.InvariantCultureIgnoreCase));

      if (grupaUslug != null)
      {
        wersjaUslug = grupaUslug.AdresyUslug.AdresBazowy.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Last();
      }

      return wersjaUslug;
    }

    /// <summary>
    /// Loads all five types, current first and then archive, stepping the progress helper before
    /// each load. With force true, even nodes that hold a cached dictionary are reloaded.
    /// </summary>
    private void PobierzMetadaneZawiadomien(bool force = false)
    {
      foreach (var typZawiadomienia in new[] { Zawiadomienie.ETypZawiadomienia.Egib2Jallania, Zawiadomienie.ETypZawiadomienia.Egib2Nkw, Zawiadomienie.ETypZawiadomienia.Egib2Op, Zawiadomienie.ETypZawiadomienia.Nkw2Egib, Zawiadomienie.ETypZawiadomienia.Jallania2Egib })
      {
        _kontrolaPaskaPostepu.UstawKrok("Pobieranie aktualnych metadanych zawiadomień {0}", typZawiadomienia);
        // Uses _kontrolaPaskaPostepu, so this is only called once ResetApp has created it.
        PobierzMetadaneZawiadomien(typZawiadomienia, false, force);
        _kontrolaPaskaPostepu.UstawKrok("Pobieranie archiwalnych metadanych zawiadomień {0}", typZawiadomienia);
        PobierzMetadaneZawiadomien(typZawiadomienia, true, force);
      }
    }

    /// <summary>
    /// Reads one node's metadata from the repository and caches it in the node's Tag as a
    /// dictionary keyed by notification id. It returns at once if a Tag is present and force is
    /// false, so callers that need fresh data set the Tag to null first. When the node is the one
    /// being viewed, the list is refilled.
    /// </summary>
    private void PobierzMetadaneZawiadomien(Zawiadomienie.ETypZawiadomienia typZawiadomienia, bool archiwum, bool force = false)
    {
      // Node keys are built as "current" or "archive" followed by the enum name, for example
      // "currentEGiB2Jallania". The TreeNodeCollection string indexer matches keys without regard to
      // case, so this finds the designer node "currentEgib2Jallania". A type with no matching node
      // gives null here, and the next line then throws.
      TreeNode wezel = treeView1.Nodes[$"{(archiwum ? "archive" : "current")}{typZawiadomienia}"];

      // A cached dictionary ends the load here. Every handler that changes data sets the relevant
      // Tag to null before calling this method.
      if (wezel.Tag != null && !force)
       return;

      List<MetadaneZawiadomienia> metadaneZawiadomien = RepozytoriumZawiadomien.Instancja.PobierzMetadaneZawiadomien(typZawiadomienia, archiwum);

      // Unread entries are counted before caching; the count goes in brackets in the node label.
      int ileNieczytanych = metadaneZawiadomien.Count(z => !z.CzyOdczytane);

      // ToDictionary throws if two metadata entries have the same identifier.
      wezel.Tag = metadaneZawiadomien.ToDictionary(z => z.IdentyfikatorZawiadomienia, z => z);

      // The label shows the total count and, in brackets, the unread count, for example "     EGiB
      // --> JALLANIA - 7  (2)". The leading spaces keep the indent used by the designer texts.
      if (ileNieczytanych > 0)
        wezel.Text = $"     {wezel.ToolTipText} - {metadaneZawiadomien.Count}  ({ileNieczytanych})";
      else
        wezel.Text = $"     {wezel.ToolTipText} - {metadaneZawiadomien.Count}";

      // The list is refreshed only when this node is the one the user is viewing.
      if (wezel.Equals(aktywnyWezel))
        WypelnijListe();
    }

    /// <summary>
    /// Reads the stored path. If it is empty or the folder is missing, the user is asked to pick
    /// one, and a declined or failed pick leads to a warning and Application.Exit. The repository
    /// singleton is then bound to the path.
    /// </summary>
    private void InicjowanieRepozytoriumZawiadomien()
    {
      _pelnaSciezkaRepozytoriumZawiadomien = PelnaSciezkaRepozytoriumZawiadomien;

      string komunikat = null;

      // An empty path and a missing folder give different messages but follow the same route.
      if (string.IsNullOrEmpty(_pelnaSciezkaRepozytoriumZawiadomien))
        komunikat = "Przed uruchomieniem Klienta Brokera JallaNia konieczne jest wskazanie lokalizacji repozytorium zawiadomień.";
      else if ( !Directory.Exists( _pelnaSciezkaRepozytoriumZawiadomien ) )
        komunikat = "Wskazana w konfiguracji lokalizacja repozytorium zawiadomień nie istnieje.";

      if (!string.IsNullOrEmpty(komunikat))
      {
        bool dialogSuccess = false;

        if (MessageBox.Show(this, komunikat + "\r\nCzy chcesz wskazać lokalizację repozytorium zawiadomień?", "Lokalizacja repozytorium zawiadomień", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
        {
          dialogSuccess = UruchomAkcjeZmianyLokalizacjiRepozytoriumZawiadomien();
        }

        if (!dialogSuccess)
        {
          MessageBox.Show(this, "Aplikacja zostanie automatycznie zamknięta z uwagi na brak lokalizacji repozytorium zawiadomień.", "Lokalizacja repozytorium zawiadomień", MessageBoxButtons.OK, MessageBoxIcon.Error);

          Application.Exit();
        }
      }

      RepozytoriumZawiadomien.UstawInstancje(_pelnaSciezkaRepozytoriumZawiadomien);
    }

    /// <summary>
    /// Enables menu items from the current state. Registering needs at least one verified
    /// certificate; the NKW item needs at least one land registry department and the OP item at
    /// least one tax authority in the client configuration. KonfiguracjaPoStronieKlienta.Instancja
    /// must already be set.
    /// </summary>
    private void UruchomAkcjeDostosowaniaWidokuAplikacji()
    {
      var listaCertyfikatow = FunkcjePomocnicze.DajListeZweryfikowanychCertyfikatow();

      tsmiRejestrujZawiadomienie.Enabled = listaCertyfikatow.Count > 0;
      tsmiZawiadomienieDoOp.Enabled = KonfiguracjaPoStronieKlienta.Instancja.ListaOrganowPodatkowych.Count > 0;
      tsmiZawiadomienieDoNkw.Enabled = KonfiguracjaPoStronieKlienta.Instancja.ListaWydzialowKsiagWieczystych.Count > 0;
    }

    /// <summary>
    /// Opens the folder picker at the given or stored path. On success it updates the stored key
    /// and the session field and returns true. A cancel or a missing folder returns false and
    /// leaves both unchanged.
    /// </summary>
    private bool UruchomAkcjeZmianyLokalizacjiRepozytoriumZawiadomien(string dotychczasowaLokalizacja = null)
    {
      if (string.IsNullOrEmpty(dotychczasowaLokalizacja))
        dotychczasowaLokalizacja = PelnaSciezkaRepozytoriumZawiadomien;

      string nowaLokalizacja = UruchomDialogZmianyLokalizacjiRepozytoriumZawiadomien(dotychczasowaLokalizacja);

      if (string.IsNullOrEmpty(nowaLokalizacja) || !Directory.Exists(nowaLokalizacja))
        return false;

      // The chained assignment writes the stored key through the property setter first, then the
      // session field.
      _pelnaSciezkaRepozytoriumZawiadomien = PelnaSciezkaRepozytoriumZawiadomien = nowaLokalizacja;

      return true;
    }

    /// <summary>
    /// Starts at the previous folder if it still exists, otherwise at the shared documents folder.
    /// Returns null on cancel or when the selected path does not exist.
    /// </summary>
    private string UruchomDialogZmianyLokalizacjiRepozytoriumZawiadomien(string dotychczasowaLokalizacja = null)
    {
      if (!string.IsNullOrEmpty(dotychczasowaLokalizacja) && Directory.Exists(dotychczasowaLokalizacja))
      {
        folderBrowserDialog1.SelectedPath = dotychczasowaLokalizacja;
      }
      else
      {
        folderBrowserDialog1.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
      }

      return folderBrowserDialog1.ShowDialog(this) != DialogResult.OK || !Directory.Exists(folderBrowserDialog1.SelectedPath) ? null : folderBrowserDialog1.SelectedPath;
    }

    /// <summary>
    /// Fetches three server lists of notification ids that wait for action and refreshes each id
    /// through AktualizujStatus, which sets the current node's Tag to null for every type it
    /// changes. Only those current nodes are then reloaded. An exception stops the remaining steps
    /// and is shown and logged; the finally block ends the progress display either way.
    /// </summary>
    private void tsmiSprawdzKolejkiZawiadomien_Click(object sender, EventArgs e)
    {
      try
      {
        _kontrolaPaskaPostepu.Rozpocznij(4);
        _kontrolaPaskaPostepu.UstawKrok("Pobieranie listy identyfikatorów zawiadomień oczekujących na potwierdzenie zakończenia obsługi");

        _kontrolaPaskaPostepu.UstawKrok("Pobieranie listy identyfikatorów zawiadomień oczekujących na potwierdzenie zakończenia obsługi");
        AktualizujStatus(KlientInterfejsuNadawcaZawiadomien.PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugi().ListaIdentyfikatorowZawiadomien);

        _kontrolaPaskaPostepu.UstawKrok("Pobieranie listy identyfikatorów zawiadomień oczekujących na potwierdzenie zwrotu do nadawcy");
        AktualizujStatus(KlientInterfejsuNadawcaZawiadomien.PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcy().ListaIdentyfikatorowZawiadomien);

        _kontrolaPaskaPostepu.UstawKrok("Pobieranie listy identyfikatorów zawiadomień oczekujących na obsługę przez adresata");
        AktualizujStatus(KlientInterfejsuAdresatZawiadomien.PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresata().ListaIdentyfikatorowZawiadomien);

        _kontrolaPaskaPostepu.UstawKrok("Aktualizacja metadanych aktualnych zawiadomień");

        foreach (var typZawiadomienia in new[] { Zawiadomienie.ETypZawiadomienia.Egib2Jallania, Zawiadomienie.ETypZawiadomienia.Egib2Nkw, Zawiadomienie.ETypZawiadomienia.Egib2Op, Zawiadomienie.ETypZawiadomienia.Nkw2Egib, Zawiadomienie.ETypZawiadomienia.Jallania2Egib })
        {
          // Only current nodes are checked, because AktualizujStatus invalidates current nodes
          // only.
          if(treeView1.Nodes[$"current{typZawiadomienia}"].Tag==null)
            PobierzMetadaneZawiadomien(typZawiadomienia, false);
        }

      }
      catch (Exception exception)
      {
        MessageBox.Show(this, "Błąd przy odpytywaniu kolejek zawiadomień.\r\nSzczegóły błędu:\r\n" + exception.Message, "Sprawdź kolejki zawiadomień", MessageBoxButtons.OK, MessageBoxIcon.Error);
        logger.SledzWyjatek(exception);
      }
      finally 
      { 
        _kontrolaPaskaPostepu.Zakoncz(); 
      }
    }

    /// <summary>
    /// Processes ids one by one. A failure while fetching an id's server information is not caught
    /// in AktualizujStatus, so it leaves this loop and reaches the caller's catch.
    /// </summary>
    private void AktualizujStatus(IdentyfikatorZawiadomienia[] listaIdentyfikatorowZawiadomien)
    {
      foreach (var identyfikatorZawiadomienia in listaIdentyfikatorowZawiadomien)
      {
        AktualizujStatus(identyfikatorZawiadomienia);
      }
    }

    /// <summary>
    /// Fetches the server information for the id. If the repository has no metadata for it, the
    /// package is downloaded and stored with new unread metadata. Otherwise, a changed server
    /// status is saved and the notification is marked unread. Either change sets the current node's
    /// Tag to null for that type.
    /// </summary>
    private void AktualizujStatus(IdentyfikatorZawiadomienia identyfikatorZawiadomienia)
    {
      var informacjeOZawiadomieniu = KlientInterfejsuZawiadomienie.PobierzInformacjeOZawiadomieniu(identyfikatorZawiadomienia.IdentyfikatorSystemowyZawiadomienia);

      MetadaneZawiadomienia metadaneZawiadomienia = RepozytoriumZawiadomien.Instancja.PobierzMetadaneZawiadomienia(informacjeOZawiadomieniu.TypZawiadomienia, informacjeOZawiadomieniu.IdentyfikatorZawiadomienia.IdentyfikatorSystemowyZawiadomienia);

      if (metadaneZawiadomienia == null)
      {
        // GetTempFileName creates an empty file. It is deleted so the download gets a path that
        // does not exist yet, and the finally block removes whatever the download left behind.
        string tmpFile = Path.GetTempFileName();

        File.Delete(tmpFile);

        try
        {
          KlientInterfejsuZawiadomienie.PobierzPaczkeZawiadomienia(identyfikatorZawiadomienia.IdentyfikatorSystemowyZawiadomienia, tmpFile);

          var naglowekZawiadomienia = Adapter.PobierzNaglowekZawiadomienia(tmpFile);

          // The system id must parse as an int, or FormatException is raised and logged below. The
          // title takes the header's sequence number and change id; for 5 and "X" it reads
          // "Zawiadomienie 5 o identyfikatorze zmiany X".
          metadaneZawiadomienia = new MetadaneZawiadomienia
          {
            IdentyfikatorZawiadomienia = int.Parse(informacjeOZawiadomieniu.IdentyfikatorZawiadomienia.IdentyfikatorSystemowyZawiadomienia),
            CzyOdczytane = false,
            CzyPobranoZawiadomienie = true,
            NumerKolejny = (int)naglowekZawiadomienia.Metryka.NumerKolejny,
            IdentyfikatorZmiany = naglowekZawiadomienia.Metryka.IdentyfikatorZmiany,
            DataNadaniaStatusu = DateTime.Now,
            TypZawiadomienia = informacjeOZawiadomieniu.TypZawiadomienia,
            TytulZawiadomienia = string.Format("Zawiadomienie {0} o identyfikatorze zmiany {1}", naglowekZawiadomienia.Metryka.NumerKolejny, naglowekZawiadomienia.Metryka.IdentyfikatorZmiany),
            StatusZawiadomienia = informacjeOZawiadomieniu.StatusZawiadomienia,
            Nadawca = informacjeOZawiadomieniu.IdentyfikatorSystemuNadawcy.IdentyfikatorSystemowy,
            Adresat = informacjeOZawiadomieniu.IdentyfikatorSystemuAdresata.IdentyfikatorSystemowy
          };

          // Stores the metadata together with the downloaded package file, before the temp file is
          // deleted in finally.
          RepozytoriumZawiadomien.Instancja.ZapiszZawiadomienie(metadaneZawiadomienia, tmpFile);

          treeView1.Nodes[$"current{informacjeOZawiadomieniu.TypZawiadomienia}"].Tag = null;
        }
        catch (Exception exception)
        {
          // Download, header and save failures are only logged, so the remaining ids are still
          // processed.
          logger.SledzWyjatek(exception);
        }
        finally
        {
          if (File.Exists(tmpFile))
            File.Delete(tmpFile);
        }
      }
      else
      {
        // Only a status change counts. The unread flag is reset so the notification appears again
        // in the node's bracketed count.
        if (metadaneZawiadomienia.StatusZawiadomienia != informacjeOZawiadomieniu.StatusZawiadomienia)
        {
          metadaneZawiadomienia.CzyOdczytane = false;
          metadaneZawiadomienia.StatusZawiadomienia = informacjeOZawiadomieniu.StatusZawiadomienia;
          metadaneZawiadomienia.DataNadaniaStatusu = DateTime.Now;

          RepozytoriumZawiadomien.Instancja.ZapiszMetadaneZawiadomienia(metadaneZawiadomienia);

          treeView1.Nodes[$"current{informacjeOZawiadomieniu.TypZawiadomienia}"].Tag = null;
        }
      }
    }

    /// <summary>
    /// Keeps the first three items (view, check status, separator) and rebuilds everything after
    /// them for the given metadata. The metadata goes into the menu's Tag, which each handler reads
    /// back.
    /// </summary>
    private void UtworzMenuKontekstowe(MetadaneZawiadomienia metadaneZawiadomienia)
    {
      contextMenuStrip1.Tag = metadaneZawiadomienia;

      // The string "-" makes a separator, so index 2 is a separator even if items are missing.
      if (contextMenuStrip1.Items.Count < 3)
        contextMenuStrip1.Items.Add("-");

      // Trims to the three fixed items. This also drops the disabled designer items for accept and
      // reject on the first hover, and removes the items added for the previous row.
      while (contextMenuStrip1.Items.Count > 3)
        contextMenuStrip1.Items.RemoveAt(3);

      // Any unread notification gets a mark-as-read entry, whatever its type.
      if (!metadaneZawiadomienia.CzyOdczytane)
      {
        var tsmi = contextMenuStrip1.Items.Add("Oznacz zawiadomienie jako przeczytane");
        tsmi.Click += oznaczZawiadomienieJakoOdczytane_Click;
      }

      // Egib2Jallania, Egib2Nkw and Egib2Op get confirmation entries; Nkw2Egib and Jallania2Egib
      // get accept and reject entries. Finished statuses offer archive or restore for both groups.
      switch (metadaneZawiadomienia.TypZawiadomienia)
      {
        case Zawiadomienie.ETypZawiadomienia.Egib2Jallania:
        case Zawiadomienie.ETypZawiadomienia.Egib2Nkw:
        case Zawiadomienie.ETypZawiadomienia.Egib2Op:
          switch (metadaneZawiadomienia.StatusZawiadomienia)
          {
            case Zawiadomienie.EStatusZawiadomienia.PrzyjetePrzezAdresata:
            {
              var tsmi = contextMenuStrip1.Items.Add("Potwierdź otrzymanie informacji o przyjęciu zawiadomienia przez adresata");
              tsmi.Click += potwierdzOtrzmanieInformacji_Click;
            }
              break;
            case Zawiadomienie.EStatusZawiadomienia.ZwroconeDoNadawcy:
            {
              var tsmi = contextMenuStrip1.Items.Add("Potwierdź otrzymanie informacji o odrzuceniu zawiadomienia przez adresata");
              tsmi.Click += potwierdzOtrzmanieInformacji_Click;
            }
              break;
            case Zawiadomienie.EStatusZawiadomienia.Odrzucone:
            case Zawiadomienie.EStatusZawiadomienia.Zatwierdzone:
            {
              // Archive is offered once the notification is read and not yet archived, and restore
              // once it is archived. An unread, unarchived notification gets neither entry.
              // Example: Zatwierdzone, read, not archived gives "Przenieś zawiadomienie do
              // archiwum".
              if (metadaneZawiadomienia.CzyOdczytane && !metadaneZawiadomienia.CzyPrzeniesionoDoHistorii)
              {
                var tsmi = contextMenuStrip1.Items.Add("Przenieś zawiadomienie do archiwum");
                tsmi.Click += przeniesZawiadomienieDoHistorii_Click;
              }
              else
              {
                if (metadaneZawiadomienia.CzyPrzeniesionoDoHistorii)
                {
                  var tsmi = contextMenuStrip1.Items.Add("Przywróć zawiadomienie do aktualnych zawiadomień");
                  tsmi.Click += przywrocZawiadomienieDoAktualnych_Click;
                }
              }
            }
              break;
          }
          break;
        case Zawiadomienie.ETypZawiadomienia.Nkw2Egib:
        case Zawiadomienie.ETypZawiadomienia.Jallania2Egib:
          switch (metadaneZawiadomienia.StatusZawiadomienia)
          {
            // For both of these statuses, accept and reject are added together.
            case Zawiadomienie.EStatusZawiadomienia.PrzyjeteDoObslugi:
            case Zawiadomienie.EStatusZawiadomienia.PrzekazaneDoAdresata:
            {
              var tsmi = contextMenuStrip1.Items.Add("Przyjmij zawiadomienie");
              tsmi.Click += przyjmijZawiadomienie_Click;
            }

            {
              var tsmi = contextMenuStrip1.Items.Add("Odrzuć zawiadomienie");
              tsmi.Click += odrzucZawiadomienie_Click;
            }
              break;
            case Zawiadomienie.EStatusZawiadomienia.ZwroconeDoNadawcy:
            case Zawiadomienie.EStatusZawiadomienia.Odrzucone:
            case Zawiadomienie.EStatusZawiadomienia.PrzyjetePrzezAdresata:
            case Zawiadomienie.EStatusZawiadomienia.Zatwierdzone:
            {
              if (metadaneZawiadomienia.CzyOdczytane && !metadaneZawiadomienia.CzyPrzeniesionoDoHistorii)
              {
                var tsmi = contextMenuStrip1.Items.Add("Przenieś zawiadomienie do archiwum");
                tsmi.Click += przeniesZawiadomienieDoHistorii_Click;
              }
              else
              {
                if (metadaneZawiadomienia.CzyPrzeniesionoDoHistorii)
                {
                  var tsmi = contextMenuStrip1.Items.Add("Przywróć zawiadomienie do aktualnych zawiadomień");
                  tsmi.Click += przywrocZawiadomienieDoAktualnych_Click;
                }
              }
            }
              break;
          }
          break;
      }

      // A returned or rejected notification of any type gets the nonconformity report entry.
      switch (metadaneZawiadomienia.StatusZawiadomienia)
      {
        case Zawiadomienie.EStatusZawiadomienia.ZwroconeDoNadawcy:
        case Zawiadomienie.EStatusZawiadomienia.Odrzucone:
        {
          var tsmi = contextMenuStrip1.Items.Add("Wyświetl raport niezgodności");
          tsmi.Click += wyswietlRaportNiezgodnosci_Click;
        }
          break;
      }

      // A count of 3 means nothing was added after the separator. The separator is then removed so
      // the menu does not end with one.
      if (contextMenuStrip1.Items.Count == 3)
        contextMenuStrip1.Items.RemoveAt(2);
    }

    /// <summary>
    /// Gets the PDF path from the repository. If no file is there, the report is fetched from the
    /// service and rendered to that path, so later openings reuse the file. Failures are only
    /// logged, and the progress display is ended in finally.
    /// </summary>
    private void wyswietlRaportNiezgodnosci_Click(object sender, EventArgs e)
    {
      var metadaneZawiadomienia = contextMenuStrip1.Tag as MetadaneZawiadomienia;

      if (metadaneZawiadomienia == null)
        return;

      try
      {
        _kontrolaPaskaPostepu.Rozpocznij(4);
        _kontrolaPaskaPostepu.UstawKrok("Wyznaczenie lokalizacji raportu niezgodności");

        string lokalizacjaPlikuPdf = RepozytoriumZawiadomien.Instancja.ZwrocLokalizacjeRaportuNiezgodnosci(metadaneZawiadomienia);

        if (!File.Exists(lokalizacjaPlikuPdf))
        {
          _kontrolaPaskaPostepu.UstawKrok("Pobranie raportu niezgodności z systemu JALLANIA");
          var wynik = KlientInterfejsuNadawcaZawiadomien.PobierzRaportNiezgodnosci(new PobierzRaportNiezgodnosciObiektZapytania { IdentyfikatorZawiadomienia = new IdentyfikatorZawiadomienia { IdentyfikatorSystemowyZawiadomienia = metadaneZawiadomienia.IdentyfikatorZawiadomienia.ToString() } });
          _kontrolaPaskaPostepu.UstawKrok("Generowanie raportu");
          new PdfGenerator(wynik.RaportNiezgodnosci, 
            metadaneZawiadomienia.IdentyfikatorZawiadomienia.ToString(),
            wynik.IdentyfikatorAutoraRaportuNiezgodnosci.IdentyfikatorSystemowy,
            _nazwaUzytkownikaIHaslo.UserName
            ).Generate(lokalizacjaPlikuPdf);
        }

        _kontrolaPaskaPostepu.UstawKrok("Wyświetlenie raportu niezgodności");
        var okno =new OknoRaportNiezgodnosciPdf();
        okno.UstawLokalizacjePlikuPdf(lokalizacjaPlikuPdf);
        okno.ShowDialog(this);
      }
      catch (Exception exception)
      {
        logger.SledzWyjatek(exception);
      }
      finally
      {
        _kontrolaPaskaPostepu.Zakoncz();
      }
    }

    /// <summary>
    /// Moves the notification in the repository and sets the Tags of both the current and the
    /// archive node of that type to null.
    /// </summary>
    private void przeniesZawiadomienieDoHistorii_Click(object sender, EventArgs e)
    {
      var metadaneZawiadomienia = contextMenuStrip1.Tag as MetadaneZawiadomienia;

      if (metadaneZawiadomienia == null)
        return;

      RepozytoriumZawiadomien.Instancja.PrzeniesZawiadomienieDoHistorii(metadaneZawiadomienia);

      treeView1.Nodes[$"current{metadaneZawiadomienia.TypZawiadomienia}"].Tag = null;
      treeView1.Nodes[$"archive{metadaneZawiadomienia.TypZawiadomienia}"].Tag = null;

      // force false reloads just the two nodes invalidated above; the other nodes stay cached.
      PobierzMetadaneZawiadomien(false);
    }

    /// <summary>
    /// Mirror of the archive handler: restores the notification in the repository, then invalidates
    /// and reloads both nodes of its type.
    /// </summary>
    private void przywrocZawiadomienieDoAktualnych_Click(object sender, EventArgs e)
    {
      var metadaneZawiadomienia = contextMenuStrip1.Tag as MetadaneZawiadomienia;

      if (metadaneZawiadomienia == null)
        return;

      RepozytoriumZawiadomien.Instancja.PrzywrocZawiadomienieDoAktualnych(metadaneZawiadomienia);

      treeView1.Nodes[$"current{metadaneZawiadomienia.TypZawiadomienia}"].Tag = null;
      treeView1.Nodes[$"archive{metadaneZawiadomienia.TypZawiadomienia}"].Tag = null;

      PobierzMetadaneZawiadomien(false);
    }

    /// <summary>
    /// Marks the notification read and saves the metadata, then reloads the current node of its
    /// type.
    /// </summary>
    private void oznaczZawiadomienieJakoOdczytane_Click(object sender, EventArgs e)
    {
      var metadaneZawiadomienia = contextMenuStrip1.Tag as MetadaneZawiadomienia;

      if (metadaneZawiadomienia == null)
        return;

      metadaneZawiadomienia.CzyOdczytane = true;

      RepozytoriumZawiadomien.Instancja.ZapiszMetadaneZawiadomienia(metadaneZawiadomienia);

      // Clearing the viewed node's Tag lets the load below run instead of returning on the cache;
      // that load refills the list when the current node is the one being viewed.
      if (aktywnyWezel != null && aktywnyWezel.Tag != null)
        aktywnyWezel.Tag = null;
      
      PobierzMetadaneZawiadomien(metadaneZawiadomienia.TypZawiadomienia, false);
    }

    /// <summary>
    /// Sends acceptance to the service and then reads the status back. If the status changed, the
    /// notification is marked read, saved and its current node reloaded.
    /// </summary>
    private void przyjmijZawiadomienie_Click(object sender, EventArgs e)
    {
      var metadaneZawiadomienia = contextMenuStrip1.Tag as MetadaneZawiadomienia;

      if (metadaneZawiadomienia == null)
        return;

      KlientInterfejsuAdresatZawiadomien.PotwierdzPrzyjecieZawiadomieniaPrzezAdresata(metadaneZawiadomienia.IdentyfikatorZawiadomienia.ToString());

      var informacjeOZawiadomieniu = KlientInterfejsuZawiadomienie.PobierzInformacjeOZawiadomieniu(metadaneZawiadomienia.IdentyfikatorZawiadomienia.ToString(System.Globalization.CultureInfo.InvariantCulture));

      if (metadaneZawiadomienia.StatusZawiadomienia != informacjeOZawiadomieniu.StatusZawiadomienia)
      {
        metadaneZawiadomienia.CzyOdczytane = true;
        metadaneZawiadomienia.StatusZawiadomienia = informacjeOZawiadomieniu.StatusZawiadomienia;
        metadaneZawiadomienia.DataNadaniaStatusu = DateTime.Now;

        RepozytoriumZawiadomien.Instancja.ZapiszMetadaneZawiadomienia(metadaneZawiadomienia);

        treeView1.Nodes[$"current{informacjeOZawiadomieniu.TypZawiadomienia}"].Tag = null;

        PobierzMetadaneZawiadomien(informacjeOZawiadomieniu.TypZawiadomienia, false);
      }
    }

    /// <summary>
    /// Opens the report dialog. A cancel or a null report stops before any service call. Otherwise
    /// the notification is returned to the sender with the report, followed by the same status
    /// refresh as acceptance.
    /// </summary>
    private void odrzucZawiadomienie_Click(object sender, EventArgs e)
    {
      var metadaneZawiadomienia = contextMenuStrip1.Tag as MetadaneZawiadomienia;

      if (metadaneZawiadomienia == null)
        return;

      var okno = new OknoRaportNiezgodnosci();

      if (okno.ShowDialog(this) != DialogResult.OK)
        return;
      
      RaportNiezgodnosci raportNiezgodnosci = okno.PobierzRaportNiezgodnosci();

      if (raportNiezgodnosci == null)
        return;

      KlientInterfejsuAdresatZawiadomien.ZwrocZawiadomienieDoNadawcy(metadaneZawiadomienia.IdentyfikatorZawiadomienia.ToString(), raportNiezgodnosci);

      var informacjeOZawiadomieniu = KlientInterfejsuZawiadomienie.PobierzInformacjeOZawiadomieniu(metadaneZawiadomienia.IdentyfikatorZawiadomienia.ToString(System.Globalization.CultureInfo.InvariantCulture));

      if (metadaneZawiadomienia.StatusZawiadomienia != informacjeOZawiadomieniu.StatusZawiadomienia)
      {
        metadaneZawiadomienia.CzyOdczytane = true;
        metadaneZawiadomienia.StatusZawiadomienia = informacjeOZawiadomieniu.StatusZawiadomienia;
        metadaneZawiadomienia.DataNadaniaStatusu = DateTime.Now;

        RepozytoriumZawiadomien.Instancja.ZapiszMetadaneZawiadomienia(metadaneZawiadomienia);

        treeView1.Nodes[$"current{informacjeOZawiadomieniu.TypZawiadomienia}"].Tag = null;

        PobierzMetadaneZawiadomien(informacjeOZawiadomieniu.TypZawiadomienia, false);
      }
    }

    /// <summary>
    /// The service is called only for Egib2Jallania, Egib2Nkw and Egib2Op in status
    /// ZwroconeDoNadawcy or PrzyjetePrzezAdresata. Every other combination leaves success false and
    /// changes nothing.
    /// </summary>
    private void potwierdzOtrzmanieInformacji_Click(object sender, EventArgs e)
    {
      var metadaneZawiadomienia = contextMenuStrip1.Tag as MetadaneZawiadomienia;

      if (metadaneZawiadomienia == null)
        return;

      var success = false;

      switch (metadaneZawiadomienia.TypZawiadomienia)
      {
        case Zawiadomienie.ETypZawiadomienia.Egib2Jallania:
        case Zawiadomienie.ETypZawiadomienia.Egib2Nkw:
        case Zawiadomienie.ETypZawiadomienia.Egib2Op:
          switch (metadaneZawiadomienia.StatusZawiadomienia)
          {
            case Zawiadomienie.EStatusZawiadomienia.ZwroconeDoNadawcy:
            {
              KlientInterfejsuNadawcaZawiadomien.PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcy(metadaneZawiadomienia.IdentyfikatorZawiadomienia.ToString(System.Globalization.CultureInfo.InvariantCulture));
              success = true;
            }
              break;
            case Zawiadomienie.EStatusZawiadomienia.PrzyjetePrzezAdresata:
            {
              KlientInterfejsuNadawcaZawiadomien.PotwierdzZakonczenieObslugiZawiadomienia(metadaneZawiadomienia.IdentyfikatorZawiadomienia.ToString(System.Globalization.CultureInfo.InvariantCulture));
              success = true;
            }
              break;
          }
          break;
        case Zawiadomienie.ETypZawiadomienia.Nkw2Egib:
        case Zawiadomienie.ETypZawiadomienia.Jallania2Egib:
          break;
      }

      // After a confirmation, the status is read back. A change is saved as read, and the current
      // node of that type is reloaded.
      if (success)
      {
        var informacjeOZawiadomieniu = KlientInterfejsuZawiadomienie.PobierzInformacjeOZawiadomieniu(metadaneZawiadomienia.IdentyfikatorZawiadomienia.ToString(System.Globalization.CultureInfo.InvariantCulture));
        
        if (metadaneZawiadomienia.StatusZawiadomienia != informacjeOZawiadomieniu.StatusZawiadomienia)
        {
          metadaneZawiadomienia.CzyOdczytane = true;
          metadaneZawiadomienia.StatusZawiadomienia = informacjeOZawiadomieniu.StatusZawiadomienia;
          metadaneZawiadomienia.DataNadaniaStatusu = DateTime.Now;

          RepozytoriumZawiadomien.Instancja.ZapiszMetadaneZawiadomienia(metadaneZawiadomienia);

          treeView1.Nodes[$"current{informacjeOZawiadomieniu.TypZawiadomienia}"].Tag = null;

          PobierzMetadaneZawiadomien(informacjeOZawiadomieniu.TypZawiadomienia, false);
        }
      }
    }

    /// <summary>
    /// On a failed pick, the previous folder stays in use and the error names it.
    /// </summary>
    private void tsmiLokalizacjaRepozytoriumZawiadomien_Click(object sender, EventArgs e)
    {
      if (!UruchomAkcjeZmianyLokalizacjiRepozytoriumZawiadomien())
      {
        MessageBox.Show(this, $"Operacja zmiany lokalizacji repozytorium zawiadomień nie zakończyła się sukcesem. W użyciu pozostanie dotychczasowa lokalizacja: '{_pelnaSciezkaRepozytoriumZawiadomien}'", "Sprawdź kolejki zawiadomień", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      // The repository singleton and the client configuration in its folder are rebound to the new
      // path, as at start, and then all nodes are force-reloaded from it.
      RepozytoriumZawiadomien.UstawInstancje(_pelnaSciezkaRepozytoriumZawiadomien);
      KonfiguracjaPoStronieKlienta.UstawInstancje(Path.Combine(_pelnaSciezkaRepozytoriumZawiadomien, "konfiguracja.json"));

      // Menu enable states are recomputed from the configuration in the new folder.
      UruchomAkcjeDostosowaniaWidokuAplikacji();

      // force true, because every cached dictionary was read from the old folder.
      PobierzMetadaneZawiadomien(true);
    }

    /// <summary>
    /// On OK, the edited certificate list is saved to the client configuration and the enable state
    /// of the registration item is recomputed.
    /// </summary>
    private void tsmiCertyfikatDoPodpisuZawiadomien_Click(object sender, EventArgs e)
    {
      var okno = new OknoCertyfikatow();

      okno.UstawListeCertyfikatow(KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow);

      if (okno.ShowDialog(this)==DialogResult.OK)
      {
        KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow = okno.PobierzListeCertyfikatow();
        KonfiguracjaPoStronieKlienta.Zapisz();

        UruchomAkcjeDostosowaniaWidokuAplikacji();
      }
    }

    /// <summary>
    /// Same edit-save-refresh sequence as the certificate dialog, for land registry departments;
    /// this drives whether the NKW item is enabled.
    /// </summary>
    private void tsmiWydzialyKsiagWieczystych_Click(object sender, EventArgs e)
    {
      var okno = new OknoWydzialowKsiagWieczystych();

      okno.UstawListeWydzialowKsiagWieczystych(KonfiguracjaPoStronieKlienta.Instancja.ListaWydzialowKsiagWieczystych);

      if (okno.ShowDialog(this) == DialogResult.OK)
      {
        KonfiguracjaPoStronieKlienta.Instancja.ListaWydzialowKsiagWieczystych = okno.PobierzListeWydzialowKsiagWieczystych();
        KonfiguracjaPoStronieKlienta.Zapisz();

        UruchomAkcjeDostosowaniaWidokuAplikacji();
      }
    }

    /// <summary>
    /// Same sequence for tax authorities; this drives whether the OP item is enabled.
    /// </summary>
    private void tsmiOrganyPodatkowe_Click(object sender, EventArgs e)
    {
      var okno = new OknoOrganyPodatkowe();

      okno.UstawListeOrganowPodatkowych(KonfiguracjaPoStronieKlienta.Instancja.ListaOrganowPodatkowych);

      if (okno.ShowDialog(this) == DialogResult.OK)
      {
        KonfiguracjaPoStronieKlienta.Instancja.ListaOrganowPodatkowych = okno.PobierzListeOrganowPodatkowych();
        KonfiguracjaPoStronieKlienta.Zapisz();

        UruchomAkcjeDostosowaniaWidokuAplikacji();
      }
    }

    /// <summary>
    /// On OK, only the current Egib2Jallania node is invalidated and reloaded. "current" + the enum
    /// value gives "currentEgib2Jallania".
    /// </summary>
    private void tsmiZawiadomienieDoJallania_Click(object sender, EventArgs e)
    {
      var okno = new OknoNoweZawiadomienieEgib2Jallania(_rodzajKonfiguracji);

      if (okno.ShowDialog(this) == DialogResult.OK)
      {
        treeView1.Nodes["current" + Zawiadomienie.ETypZawiadomienia.Egib2Jallania].Tag = null;
        PobierzMetadaneZawiadomien(Zawiadomienie.ETypZawiadomienia.Egib2Jallania, false);
      }
    }

    /// <summary>
    /// A click on a header node, whose name matches no type, clears aktywnyWezel and returns,
    /// leaving the list as it was.
    /// </summary>
    private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      aktywnyWezel = null;

      if (DajTypZawiadomieniaPoNazwieWezla(e.Node.Name) == null)
        return;

      aktywnyWezel = e.Node;

      WypelnijListe();
    }

    /// <summary>
    /// Clears the list and names the party column "Nadawca" for Nkw2Egib and Jallania2Egib and
    /// "Adresat" for the other types. Then one item is added per cached metadata entry; a node with
    /// no dictionary leaves the list empty.
    /// </summary>
    private void WypelnijListe()
    {
      listView1.Items.Clear();

      if (aktywnyWezel == null)
        return;

      Zawiadomienie.ETypZawiadomienia? typZawiadomienia = DajTypZawiadomieniaPoNazwieWezla(aktywnyWezel.Name);

      if (typZawiadomienia == null)
        return;

      if (typZawiadomienia == Zawiadomienie.ETypZawiadomienia.Nkw2Egib || typZawiadomienia == Zawiadomienie.ETypZawiadomienia.Jallania2Egib)
        chNadawcaAdresat.Text = @"Nadawca";
      else
        chNadawcaAdresat.Text = @"Adresat";

      if (!(aktywnyWezel.Tag is IDictionary<int, MetadaneZawiadomienia> dic))
        return;

      foreach (var metadaneZawiadomienia in dic)
        listView1.Items.Add(metadaneZawiadomienia.Value.ToListViewItem());
    }

    /// <summary>
    /// Lower-cases the name and looks for each type key as a substring. For example,
    /// "archiveNkw2Egib" gives "archivenkw2egib", which contains "nkw2egib" and yields Nkw2Egib.
    /// The header names "Node6" and "Node0" yield null.
    /// </summary>
    private Zawiadomienie.ETypZawiadomienia? DajTypZawiadomieniaPoNazwieWezla(string nazwaWezla)
    {
      if (nazwaWezla.ToLower().Contains("egib2jallania"))
      {
        return Zawiadomienie.ETypZawiadomienia.Egib2Jallania;
      }

      if (nazwaWezla.ToLower().Contains("egib2nkw"))
      {
        return Zawiadomienie.ETypZawiadomienia.Egib2Nkw;
      }

      if (nazwaWezla.ToLower().Contains("egib2op"))
      {
        return Zawiadomienie.ETypZawiadomienia.Egib2Op;
      }

      if (nazwaWezla.ToLower().Contains("jallania2egib"))
        return Zawiadomienie.ETypZawiadomienia.Jallania2Egib;

      if (nazwaWezla.ToLower().Contains("nkw2egib"))
        return Zawiadomienie.ETypZawiadomienia.Nkw2Egib;

      return null;
    }

    private void tsmiZawiadomienieDoOp_Click(object sender, EventArgs e)
    {
      var okno = new OknoNoweZawiadomienieEgib2Op(_rodzajKonfiguracji);

      if (okno.ShowDialog(this) == DialogResult.OK)
      {
        treeView1.Nodes["current" + Zawiadomienie.ETypZawiadomienia.Egib2Op].Tag = null;
        PobierzMetadaneZawiadomien(Zawiadomienie.ETypZawiadomienia.Egib2Op, false);
      }
    }

    private void tsmiZawiadomienieDoNkw_Click(object sender, EventArgs e)
    {
      var okno = new OknoNoweZawiadomienieEgib2Nkw(_rodzajKonfiguracji);

      if (okno.ShowDialog(this) == DialogResult.OK)
      {
        treeView1.Nodes["current" + Zawiadomienie.ETypZawiadomienia.Egib2Nkw].Tag = null;
        PobierzMetadaneZawiadomien(Zawiadomienie.ETypZawiadomienia.Egib2Nkw, false);
      }
    }

    /// <summary>
    /// Places the action picture centered in the last column. With the designer widths, the first
    /// seven columns add up to 97+80+139+115+131+180+139 = 881, and (45 − 24) / 2 = 10 is added in
    /// integer division, giving x = 891 when the list is not scrolled.
    /// </summary>
    private void listView1_MouseMove(object sender, MouseEventArgs e)
    {
      var item = listView1.GetItemAt(e.X, e.Y);

      // Rows without metadata in Tag hide the picture.
      if (item == null || item.Tag == null)
      {
        pbMenu.Visible = false;
        return;
      }

      int left = 0;

      for (int i = 0; i < listView1.Columns.Count - 1; i++)
      {
        left += listView1.Columns[i].Width;
      }

      left += (listView1.Columns[listView1.Columns.Count - 1].Width - pbMenu.Width) / 2 - DajPozycjePrzewinieciaPoziomego(listView1.Handle);

      var position = item.Position;
      pbMenu.Location = new Point(left, position.Y);
      pbMenu.Tag = item.Tag;

      // The menu is rebuilt on every move over a row, so it matches the row under the picture when
      // clicked.
      UtworzMenuKontekstowe(pbMenu.Tag as MetadaneZawiadomienia);

      pbMenu.Visible = true;
    }

    /// <summary>
    /// MouseLeave also fires when the pointer moves onto the picture, which lies over the list. The
    /// bounds check hides it only when the cursor is really outside the list's screen rectangle.
    /// </summary>
    private void listView1_MouseLeave(object sender, EventArgs e)
    {
      var lewyGorny = listView1.PointToScreen(new Point(0, 0));
      var prawyDolny = listView1.PointToScreen(new Point(listView1.Width, listView1.Height));
      var kursor = Cursor.Position;

      if (kursor.X < lewyGorny.X || kursor.X > prawyDolny.X || kursor.Y < lewyGorny.Y || kursor.Y > prawyDolny.Y)
      {
        pbMenu.Visible = false;
      }
    }

    /// <summary>
    /// Opens the menu just below the picture.
    /// </summary>
    private void pbMenu_Click(object sender, EventArgs e)
    {
      contextMenuStrip1.Show(pbMenu, 0, pbMenu.Height);
    }

    private void tsmiWyswietlZawiadomienie_Click(object sender, EventArgs e)
    {
      var metadaneZawiadomienia = contextMenuStrip1.Tag as MetadaneZawiadomienia;

      if (metadaneZawiadomienia == null)
        return;

      var okno = new OknoZawiadomienie();
      okno.UstawMetadaneZawiadomienia(metadaneZawiadomienia);
      okno.ShowDialog(this);
    }

    /// <summary>
    /// Unlike the action handlers, a status change found here is saved without touching the read
    /// flag.
    /// </summary>
    private void tsmiSprawdzStatusZawiadomienia_Click(object sender, EventArgs e)
    {
      var metadaneZawiadomienia = contextMenuStrip1.Tag as MetadaneZawiadomienia;

      if (metadaneZawiadomienia == null)
        return;

      var informacjeOZawiadomieniu = KlientInterfejsuZawiadomienie.PobierzInformacjeOZawiadomieniu(metadaneZawiadomienia.IdentyfikatorZawiadomienia.ToString(System.Globalization.CultureInfo.InvariantCulture));

      if (metadaneZawiadomienia.StatusZawiadomienia != informacjeOZawiadomieniu.StatusZawiadomienia)
      {
        metadaneZawiadomienia.StatusZawiadomienia = informacjeOZawiadomieniu.StatusZawiadomienia;
        metadaneZawiadomienia.DataNadaniaStatusu = DateTime.Now;

        RepozytoriumZawiadomien.Instancja.ZapiszMetadaneZawiadomienia(metadaneZawiadomienia);

        treeView1.Nodes[$"current{informacjeOZawiadomieniu.TypZawiadomienia}"].Tag = null;

        PobierzMetadaneZawiadomien(informacjeOZawiadomieniu.TypZawiadomienia, false);
      }
    }

    /// <summary>
    /// Throws ArgumentException when no credentials are stored; each client property calls it
    /// before creating a client.
    /// </summary>
    private static void AssertLoggedIn() 
    {
      if (_nazwaUzytkownikaIHaslo == null)
      {
        throw new ArgumentException("Użytkownik nie jest zalogowany");
      }
    }

    /// <summary>
    /// Lets the user edit the service version. If the version differs and the reset is confirmed,
    /// each "/old" in the base address becomes "/new"; for example, "/a/b" with version "b" changed
    /// to "c" becomes "/a/c". The clients are then dropped and the app is reset.
    /// </summary>
    private void lWersjaUslug_DoubleClick(object sender, EventArgs e)
    {
      var wersja = DajWersjeUslug();

      if (wersja == null)
        return;

      var okno = new OknoWersjaUslug { WersjaUslug = wersja };

      if (okno.ShowDialog(this) == DialogResult.OK && !wersja.Equals(okno.WersjaUslug))
      {
        if (WarnAboutAppReset() == DialogResult.OK)
        {
          WarnAboutRepositoryCatalog();
          // First throws if no group matches, but DajWersjeUslug already found one for a non-null
          // version.
          var grupaUslug = Pelrenor.JALLANIA.Broker.Adaptery.Wspolne.KonfiguracjaAdapterow.Instancja.KolekcjaGrupUslug.First(kgu => kgu.NazwaGrupyUslug.Equals(_rodzajKonfiguracji.NazwaKonfiguracji, StringComparison.InvariantCultureIgnoreCase));
          grupaUslug.AdresyUslug.NadpiszAdresBazowy(grupaUslug.AdresyUslug.AdresBazowy.Replace($"/{wersja}", $"/{okno.WersjaUslug}"));

          _klientInterfejsuZawiadomienie = null;
          _klientInterfejsuNadawcaZawiadomien = null;
          _klientInterfejsuAdresatZawiadomien = null;

          ResetApp();
        }
      }
    }

    private void tsmiOProgramie_Click(object sender, EventArgs e)
    {
      new OknoOProgramie().ShowDialog(this);
    }

    private void konfComboToolStripMenuItem_SelectedIndexChanged(object sender, EventArgs e)
    {
      // SetProperConfigurationComboIndex sets this flag when it changes the index from code. The
      // SelectedIndexChanged that follows is swallowed, so only a change made by the user asks for a
      // reset.
      if (_pominWskazanieKomunikatu)
      {
        _pominWskazanieKomunikatu = false;
        return;
      }

      // On Cancel, the combo index is restored from the current configuration; the
      // SelectedIndexChanged raised by that change is swallowed by the flag.
      if (WarnAboutAppReset() == DialogResult.Cancel)
      {
        SetProperConfigurationComboIndex();
        
        return;
      }

      WarnAboutRepositoryCatalog();

      // Clears the clients, folder, credentials and progress helper, so the following ResetApp
      // asks for a login again under the new configuration.
      SetDefaults();

      // The cast uses the combo index as the enum value, so the item order "Testowa",
      // "Produkcyjna" must match the enum's numbers, as SetProperConfigurationComboIndex assumes.
      _rodzajKonfiguracji.RodzajKonfiguracjiEnum = (RodzajKonfiguracjiEnum)konfComboToolStripMenuItem.SelectedIndex;

      ResetApp();
    }

    private static void WarnAboutRepositoryCatalog()
    {
      MessageBox.Show(@"Przed rozpoczęciem pracy z aplikacją należy zweryfikować katalog repozytorium dla danego środowiska oraz wersji usługi", @"Zmiana środowiska", MessageBoxButtons.OK);
    }

    /// <summary>
    /// Returns OK or Cancel; both callers go ahead only on OK.
    /// </summary>
    private static DialogResult WarnAboutAppReset()
    {
      return MessageBox.Show(@"Przełączenie konfiguracji spowoduje reset aplikacji na nowych ustawieniach.", @"Czy na pewno chcesz przełączyć konfigurację?", MessageBoxButtons.OKCancel);
    }

    private void SetDefaults()
    {
      _klientInterfejsuZawiadomienie = null;
      _klientInterfejsuNadawcaZawiadomien = null;
      _klientInterfejsuAdresatZawiadomien = null;

      _pelnaSciezkaRepozytoriumZawiadomien = null;

      _nazwaUzytkownikaIHaslo = null;

      _interwalCzasuWSekundach = 60;

      _kontrolaPaskaPostepu = null;
    }

    /// <summary>
    /// Shows the login dialog for the current configuration. On success, the new credentials are
    /// stored and the clients are dropped. On cancel or failure, the earlier credentials, possibly
    /// null, stay in place, and the enabled states and status text are updated from them.
    /// </summary>
    private void TryLogIn()
    {
      var logowanie = new OknoLogowania(_rodzajKonfiguracji.NazwaKonfiguracji);

      if (logowanie.ShowDialog(this) == DialogResult.OK)
      {
        var loginResult = logowanie.LoginResult;

        if (loginResult.IsLoggedIn)
        {
          _nazwaUzytkownikaIHaslo = loginResult.Credentials;

          // The clients were created with the old credentials.
          _klientInterfejsuZawiadomienie = null;
          _klientInterfejsuNadawcaZawiadomien = null;
          _klientInterfejsuAdresatZawiadomien = null;
        }
      }

      EnableOnLoggedInChange();
      UpdateMenuButton();
    }

    private void UpdateMenuButton()
    {
      loggedToolStripMenuItem.Text = LoggedIn ? $"Zalogowany jako {_nazwaUzytkownikaIHaslo.UserName}" : "Niezalogowany";
    }

    /// <summary>
    /// The settings menu and its configuration combo stay enabled, so switching configuration
    /// remains possible while logged out.
    /// </summary>
    private void EnableOnLoggedInChange()
    {
      treeView1.Enabled = LoggedIn;
      listView1.Enabled = LoggedIn;
      notificationToolStripMenuItem.Enabled = LoggedIn;
      pomocToolStripMenuItem.Enabled = LoggedIn;
      tsmiLokalizacjaRepozytoriumZawiadomien.Enabled = LoggedIn;
      tsmiCertyfikatDoPodpisuZawiadomien.Enabled = LoggedIn;
      tsmiWydzialyKsiagWieczystych.Enabled = LoggedIn;
      tsmiOrganyPodatkowe.Enabled = LoggedIn;
    }

    private static bool LoggedIn
    {
      get { return _nazwaUzytkownikaIHaslo != null; }
    }

    /// <summary>
    /// Clicking the login status item runs the full ResetApp, which shows the login dialog and
    /// reloads the data.
    /// </summary>
    private void loggedToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ResetApp();
    }

    /// <summary>
    /// Produkcyjna maps to index 1 and any other kind to 0.
    /// </summary>
    private void SetProperConfigurationComboIndex()
    {
      int indeks = _rodzajKonfiguracji.RodzajKonfiguracjiEnum == RodzajKonfiguracjiEnum.Produkcyjna ? 1 : 0;

      // SelectedIndexChanged follows only a change of the index, so only then is it to be swallowed.
      _pominWskazanieKomunikatu = konfComboToolStripMenuItem.SelectedIndex != indeks;

      konfComboToolStripMenuItem.SelectedIndex = indeks;
    }
  }
}
