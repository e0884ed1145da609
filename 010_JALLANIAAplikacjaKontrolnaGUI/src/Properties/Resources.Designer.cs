namespace JALLANIA.AplikacjaKontrolnaGUI.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JALLANIA.AplikacjaKontrolnaGUI.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AnulowanieWeryfikacji_Pytanie {
            get {
                return ResourceManager.GetString("AnulowanieWeryfikacji_Pytanie", resourceCulture);
            }
        }
        
        public static string AnulowanieWeryfikacji_Tytul {
            get {
                return ResourceManager.GetString("AnulowanieWeryfikacji_Tytul", resourceCulture);
            }
        }
        
        public static string AnulowanieWeryfikacjiTopologicznej_Pytanie {
            get {
                return ResourceManager.GetString("AnulowanieWeryfikacjiTopologicznej_Pytanie", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Banner {
            get {
                object obj = ResourceManager.GetObject("Banner", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BannerTło {
            get {
                object obj = ResourceManager.GetObject("BannerTło", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string BrakKomunikacjiZUslugaIntegralnosci {
            get {
                return ResourceManager.GetString("BrakKomunikacjiZUslugaIntegralnosci", resourceCulture);
            }
        }
        
        public static string BrakKomunikacjiZUslugaNiepowodzenKontroli {
            get {
                return ResourceManager.GetString("BrakKomunikacjiZUslugaNiepowodzenKontroli", resourceCulture);
            }
        }
        
        public static string BrakKomunikacjiZUslugaWynikowKontroli {
            get {
                return ResourceManager.GetString("BrakKomunikacjiZUslugaWynikowKontroli", resourceCulture);
            }
        }
        
        public static string DataNieMozeBycPozniejszaOdBiezacej {
            get {
                return ResourceManager.GetString("DataNieMozeBycPozniejszaOdBiezacej", resourceCulture);
            }
        }
        
        public static string DataOdNieMozeBycPozniejszaOdDatyDo {
            get {
                return ResourceManager.GetString("DataOdNieMozeBycPozniejszaOdDatyDo", resourceCulture);
            }
        }
        
        public static string DataOdNieMozeBycWczesniejNiz30DniTemu {
            get {
                return ResourceManager.GetString("DataOdNieMozeBycWczesniejNiz30DniTemu", resourceCulture);
            }
        }
        
        public static string Ex_BladWTrakcieWeryfikacji {
            get {
                return ResourceManager.GetString("Ex_BladWTrakcieWeryfikacji", resourceCulture);
            }
        }
        
        public static string Ex_NiepoprawnyKod_Format {
            get {
                return ResourceManager.GetString("Ex_NiepoprawnyKod_Format", resourceCulture);
            }
        }
        
        public static string IdObiektu_Csv_Format {
            get {
                return ResourceManager.GetString("IdObiektu_Csv_Format", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap LOGO50 {
            get {
                object obj = ResourceManager.GetObject("LOGO50", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string LogowanieNiePowiodloSie {
            get {
                return ResourceManager.GetString("LogowanieNiePowiodloSie", resourceCulture);
            }
        }
        
        public static string Ostrzezenie {
            get {
                return ResourceManager.GetString("Ostrzezenie", resourceCulture);
            }
        }
        
        public static string PobranieRaportuWerIntNiePowiodloSie {
            get {
                return ResourceManager.GetString("PobranieRaportuWerIntNiePowiodloSie", resourceCulture);
            }
        }
        
        public static string PotwierdzenieUtworzeniaMetadanych_Blad {
            get {
                return ResourceManager.GetString("PotwierdzenieUtworzeniaMetadanych_Blad", resourceCulture);
            }
        }
        
        public static string PotwierdzenieUtworzeniaMetadanych_Informacja {
            get {
                return ResourceManager.GetString("PotwierdzenieUtworzeniaMetadanych_Informacja", resourceCulture);
            }
        }
        
        public static string PotwierdzenieUtworzeniaMetadanych_Tytul {
            get {
                return ResourceManager.GetString("PotwierdzenieUtworzeniaMetadanych_Tytul", resourceCulture);
            }
        }
        
        public static string RejestracjaNiepowodzenKontroli_Format {
            get {
                return ResourceManager.GetString("RejestracjaNiepowodzenKontroli_Format", resourceCulture);
            }
        }
        
        public static string RejestracjaNiepowodzenKontroli_Tytul {
            get {
                return ResourceManager.GetString("RejestracjaNiepowodzenKontroli_Tytul", resourceCulture);
            }
        }
        
        public static string RejestracjaNiepowodzenKontroliNiePowiodlaSie {
            get {
                return ResourceManager.GetString("RejestracjaNiepowodzenKontroliNiePowiodlaSie", resourceCulture);
            }
        }
        
        public static string RejestracjaWynikowKontroli_Format {
            get {
                return ResourceManager.GetString("RejestracjaWynikowKontroli_Format", resourceCulture);
            }
        }
        
        public static string RejestracjaWynikowKontroli_Tytul {
            get {
                return ResourceManager.GetString("RejestracjaWynikowKontroli_Tytul", resourceCulture);
            }
        }
        
        public static string RejestracjaWynikowKontroliNiePowiodlaSie {
            get {
                return ResourceManager.GetString("RejestracjaWynikowKontroliNiePowiodlaSie", resourceCulture);
            }
        }
        
        public static string SprawdzenieStatusuWerIntNiePowiodloSie {
            get {
                return ResourceManager.GetString("SprawdzenieStatusuWerIntNiePowiodloSie", resourceCulture);
            }
        }
        
        public static string StatusWerInt_Format {
            get {
                return ResourceManager.GetString("StatusWerInt_Format", resourceCulture);
            }
        }
        
        public static string StatusWerInt_Tytul {
            get {
                return ResourceManager.GetString("StatusWerInt_Tytul", resourceCulture);
            }
        }
        
        public static string StatusWeryfikacji_Anulowana {
            get {
                return ResourceManager.GetString("StatusWeryfikacji_Anulowana", resourceCulture);
            }
        }
        
        public static string StatusWeryfikacji_Bezczynny {
            get {
                return ResourceManager.GetString("StatusWeryfikacji_Bezczynny", resourceCulture);
            }
        }
        
        public static string StatusWeryfikacji_Blad {
            get {
                return ResourceManager.GetString("StatusWeryfikacji_Blad", resourceCulture);
            }
        }
        
        public static string StatusWeryfikacji_WKolejce {
            get {
                return ResourceManager.GetString("StatusWeryfikacji_WKolejce", resourceCulture);
            }
        }
        
        public static string StatusWeryfikacji_WTrakciePrzerywania {
            get {
                return ResourceManager.GetString("StatusWeryfikacji_WTrakciePrzerywania", resourceCulture);
            }
        }
        
        public static string StatusWeryfikacji_WTrakcieWeryfikacji {
            get {
                return ResourceManager.GetString("StatusWeryfikacji_WTrakcieWeryfikacji", resourceCulture);
            }
        }
        
        public static string StatusWeryfikacji_Zakonczona {
            get {
                return ResourceManager.GetString("StatusWeryfikacji_Zakonczona", resourceCulture);
            }
        }
        
        public static string TrwaGenerowanieRaportuWerInt {
            get {
                return ResourceManager.GetString("TrwaGenerowanieRaportuWerInt", resourceCulture);
            }
        }
        
        public static string UsunieciePlikow_Pytanie {
            get {
                return ResourceManager.GetString("UsunieciePlikow_Pytanie", resourceCulture);
            }
        }
        
        public static string UsunieciePlikow_Tytul {
            get {
                return ResourceManager.GetString("UsunieciePlikow_Tytul", resourceCulture);
            }
        }
        
        public static string UsunieciePliku_Pytanie {
            get {
                return ResourceManager.GetString("UsunieciePliku_Pytanie", resourceCulture);
            }
        }
        
        public static string UsunieciePliku_Tytul {
            get {
                return ResourceManager.GetString("UsunieciePliku_Tytul", resourceCulture);
            }
        }
        
        public static string WerIntNieZakonczylaSie {
            get {
                return ResourceManager.GetString("WerIntNieZakonczylaSie", resourceCulture);
            }
        }
        
        public static string WeryfikacjaNiekrytyczna {
            get {
                return ResourceManager.GetString("WeryfikacjaNiekrytyczna", resourceCulture);
            }
        }
        
        public static string WeyfikacjaKrytyczna {
            get {
                return ResourceManager.GetString("WeyfikacjaKrytyczna", resourceCulture);
            }
        }

        public static string WyszukanieZlecenNiePowiodloSie {
            get {
                return ResourceManager.GetString("WyszukanieZlecenNiePowiodloSie", resourceCulture);
            }
        }
        
        public static string ZamykanieAplikacji_Ostrzezenie {
            get {
                return ResourceManager.GetString("ZamykanieAplikacji_Ostrzezenie", resourceCulture);
            }
        }
        
        public static string ZamykanieAplikacji_Tytul {
            get {
                return ResourceManager.GetString("ZamykanieAplikacji_Tytul", resourceCulture);
            }
        }
        
        public static string ZlecenieWerIntNiePowiodloSie {
            get {
                return ResourceManager.GetString("ZlecenieWerIntNiePowiodloSie", resourceCulture);
            }
        }
        
        public static string ZleconoWerIntPlikow_Format {
            get {
                return ResourceManager.GetString("ZleconoWerIntPlikow_Format", resourceCulture);
            }
        }
        
        public static string ZleconoWerIntPlikow_Tytul {
            get {
                return ResourceManager.GetString("ZleconoWerIntPlikow_Tytul", resourceCulture);
            }
        }
        
        public static string ZleconoWerIntPliku_Format {
            get {
                return ResourceManager.GetString("ZleconoWerIntPliku_Format", resourceCulture);
            }
        }
        
        public static string ZleconoWerIntPliku_Tytul {
            get {
                return ResourceManager.GetString("ZleconoWerIntPliku_Tytul", resourceCulture);
            }
        }
    }
}
