namespace JALLANIA.AplikacjaKontrolna.Wspolne.Properties {
    using System;
    
    
    /// <summary>
    ///   Klasa zasobu wymagająca silnego typowania itp.
    /// </summary>
    // Ta klasa została automatycznie wygenerowana przez klasę StronglyTypedResourceBuilder
    // -klasa została wygenerowana za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt w programie Visual Studio.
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
        ///   Zwraca buforowane wystąpienie klasy ResourceManager używanej przez tą klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JALLANIA.AplikacjaKontrolna.Wspolne.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania bieżącą wartość CurrentUICulture bieżącego wątku wszystkim
        ///   przeszukaniom zasobów za pomocą tej klasy zasobu wymagającego silnego typowania.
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
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Pliki typu {0} nie mają zdefiniowanych szablonów kontroli.
        /// </summary>
        public static string Ex_BrakSzablonowDlaTypuPliku_Format {
            get {
                return ResourceManager.GetString("Ex_BrakSzablonowDlaTypuPliku_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do {0};{1};{2}.
        /// </summary>
        public static string IdObiektu_Csv_Format {
            get {
                return ResourceManager.GetString("IdObiektu_Csv_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do RAPORT {0} Z WERYFIKACJI.
        /// </summary>
        public static string NaglowekRaportu_Format {
            get {
                return ResourceManager.GetString("NaglowekRaportu_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie można było przeprowadzić.
        /// </summary>
        public static string StatusWeryfikacji_NieMoznaByloPrzeprowadzic {
            get {
                return ResourceManager.GetString("StatusWeryfikacji_NieMoznaByloPrzeprowadzic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Przeprowadzono.
        /// </summary>
        public static string StatusWeryfikacji_Przeprowadzono {
            get {
                return ResourceManager.GetString("StatusWeryfikacji_Przeprowadzono", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Przerwano.
        /// </summary>
        public static string StatusWeryfikacji_Przerwano {
            get {
                return ResourceManager.GetString("StatusWeryfikacji_Przerwano", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do WYGENEROWANO: {0}.
        /// </summary>
        public static string StopkaRaportu {
            get {
                return ResourceManager.GetString("StopkaRaportu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd.
        /// </summary>
        public static string WynikWeryfikacji_Blad {
            get {
                return ResourceManager.GetString("WynikWeryfikacji_Blad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd krytyczny.
        /// </summary>
        public static string WynikWeryfikacji_Krytyczny {
            get {
                return ResourceManager.GetString("WynikWeryfikacji_Krytyczny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd niekrytyczny.
        /// </summary>
        public static string WynikWeryfikacji_Niekrytyczny {
            get {
                return ResourceManager.GetString("WynikWeryfikacji_Niekrytyczny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Ostrzeżenie.
        /// </summary>
        public static string WynikWeryfikacji_Ostrzezenie {
            get {
                return ResourceManager.GetString("WynikWeryfikacji_Ostrzezenie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Pozytywny.
        /// </summary>
        public static string WynikWeryfikacji_Pozytywny {
            get {
                return ResourceManager.GetString("WynikWeryfikacji_Pozytywny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany zasób typu System.Byte[].
        /// </summary>
        public static byte[] wzorcowy {
            get {
                object obj = ResourceManager.GetObject("wzorcowy", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
