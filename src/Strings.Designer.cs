namespace _050Plus {
    /// <summary>
    ///   Resource Class
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("_050Plus.Strings", typeof(Strings).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 050 plus.
        /// </summary>
        internal static string APPLICATION_NAME {
            get {
                return ResourceManager.GetString("APPLICATION_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modifica/elimina servizi attivi?.
        /// </summary>
        internal static string CHANGEPAYMENT_CONFIRM_MESSAGE {
            get {
                return ResourceManager.GetString("CHANGEPAYMENT_CONFIRM_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modifica servizio.
        /// </summary>
        internal static string CHANGEPAYMENT_CONFIRM_TITLE {
            get {
                return ResourceManager.GetString("CHANGEPAYMENT_CONFIRM_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Premendo il pulsante &quot;Si&quot; la modifica del servizio verra&apos; annullata e sara&apos; mostrata da te la videata di identificazione al sistema per l&apos;inserimento delle nuove credenziali.
        ///
        ///Premendo il pulsante &quot;No&quot; inserirai le nuove corrette credeziali senza perdere la modifica precedentemente fatta..
        /// </summary>
        internal static string CHANGEPAYMENT_OCN_ASK {
            get {
                return ResourceManager.GetString("CHANGEPAYMENT_OCN_ASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Presenza di una nuova fattura di ciclo di pertinenza di questo cliente.
        ///Questa funzione provoca la perdita dei dati relativi alla sospensione del servizio..
        /// </summary>
        internal static string CHANGEPAYMENT_OCN_WARNING {
            get {
                return ResourceManager.GetString("CHANGEPAYMENT_OCN_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore generico del Sistema..
        /// </summary>
        internal static string DC_ERROR {
            get {
                return ResourceManager.GetString("DC_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to La richiesta contiene una sintassi errata o non può essere soddisfatta..
        /// </summary>
        internal static string E_4xx_IF_HTTP {
            get {
                return ResourceManager.GetString("E_4xx_IF_HTTP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Il server non è in grado di soddisfare la richiesta ..
        /// </summary>
        internal static string E_5xx_IF_HTTP {
            get {
                return ResourceManager.GetString("E_5xx_IF_HTTP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to La risposta dall’I.F. pI non e’ comprensibile come un messaggio http conforme al formato previsto..
        /// </summary>
        internal static string E_Not_2xx_4xx_5xx_IF_HTTP {
            get {
                return ResourceManager.GetString("E_Not_2xx_4xx_5xx_IF_HTTP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Il messaggio I.F. ottenuto non è di risposta o di eccezione..
        /// </summary>
        internal static string E_SIP_1_1 {
            get {
                return ResourceManager.GetString("E_SIP_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E’ possibile esprimere il consenso al servizio da un solo canale alla volta, la richiesta dovrà essere inoltrata tramite un altro canale. (errore qualitativo: valore del Channel errato).
        /// </summary>
        internal static string E_SIP_1_10 {
            get {
                return ResourceManager.GetString("E_SIP_1_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opzione del servizio non attivabile per l’utenza; il servizio richiesto o l’opzione sono in conflitto con il piano tariffario dell’utenza. (errore qualitativo: servizio o opzione errati in relazione al piano tariffario).
        /// </summary>
        internal static string E_SIP_1_11 {
            get {
                return ResourceManager.GetString("E_SIP_1_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Servizio in corso di attivazione di cui non è ancora possibile modificare l’opzione e/o disattivare il servizio. (errore qualitativo: servizio in corso di attivazione).
        /// </summary>
        internal static string E_SIP_1_12 {
            get {
                return ResourceManager.GetString("E_SIP_1_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Servizio in corso di disattivazione (errore qualitativo: servizio in corso di disattivazione).
        /// </summary>
        internal static string E_SIP_1_14 {
            get {
                return ResourceManager.GetString("E_SIP_1_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codice_Progetto non riconosciuto dal Sistema (errore qualitativo: progetto errato).
        /// </summary>
        internal static string E_SIP_1_2 {
            get {
                return ResourceManager.GetString("E_SIP_1_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codice del cliente non riconosciuto dal Sistema oppure non coerente con i parametri MSISDN/Bag/Progetto (errore qualitativo: cliente errato).
        /// </summary>
        internal static string E_SIP_1_3 {
            get {
                return ResourceManager.GetString("E_SIP_1_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MSISDN, BAG o ADESIONE non riconosciuti dal Sistema (errore qualitativo: MSISDN/BAG/Adesioneerrati).
        /// </summary>
        internal static string E_SIP_1_4 {
            get {
                return ResourceManager.GetString("E_SIP_1_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore formale nel messaggio (errore qualitativo: campi/tag obbligatori non presenti).
        /// </summary>
        internal static string E_SIP_1_5 {
            get {
                return ResourceManager.GetString("E_SIP_1_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore formale nel valore di un campo di tipo enumerativo (errore qualitativo: valori non ammissibili nei campi di tipo enumerativo).
        /// </summary>
        internal static string E_SIP_1_6 {
            get {
                return ResourceManager.GetString("E_SIP_1_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore formale nel valore di un campo di tipo non enumerativo (errore qualitativo: valori non ammissibili nei campi di tipo non enumerativo).
        /// </summary>
        internal static string E_SIP_1_7 {
            get {
                return ResourceManager.GetString("E_SIP_1_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to L’utenza non è dotata di identificativo univoco (E016 e E017).
        /// </summary>
        internal static string E_SIP_1_8 {
            get {
                return ResourceManager.GetString("E_SIP_1_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Il Cliente indicato non dispone di alcuna utenza per cui interrogare lo stato del servizio (errore qualitativo: Cliente senza utenze).
        /// </summary>
        internal static string E_SIP_1_9 {
            get {
                return ResourceManager.GetString("E_SIP_1_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to format not supported.
        /// </summary>
        internal static string E_SND_BADFORMAT {
            get {
                return ResourceManager.GetString("E_SND_BADFORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to file not found.
        /// </summary>
        internal static string E_SND_NOTFOUND {
            get {
                return ResourceManager.GetString("E_SND_NOTFOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato dell’ICCID, deve essere la concatenazione di ICCID e Caratteri di controllo Luhn  (errore qualitativo: ).
        /// </summary>
        internal static string E0001_IFAll {
            get {
                return ResourceManager.GetString("E0001_IFAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore nel calcolo della parità di ICCID (errore qualitativo: ).
        /// </summary>
        internal static string E0002_IFAll {
            get {
                return ResourceManager.GetString("E0002_IFAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ICCDI non valido.
        /// </summary>
        internal static string E0003_IFAll {
            get {
                return ResourceManager.GetString("E0003_IFAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato MSISDN (errore qualitativo: ).
        /// </summary>
        internal static string E0011_IFAll {
            get {
                return ResourceManager.GetString("E0011_IFAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MSISDN Vincolato.
        /// </summary>
        internal static string E0012_IFAll {
            get {
                return ResourceManager.GetString("E0012_IFAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MSISDN non valido.
        /// </summary>
        internal static string E0013_IFAll {
            get {
                return ResourceManager.GetString("E0013_IFAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E0041_IF1_5 {
            get {
                return ResourceManager.GetString("E0041_IF1_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro CCN (errore qualitativo: ).
        /// </summary>
        internal static string E0041_IF3_11 {
            get {
                return ResourceManager.GetString("E0041_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN attuale (errore qualitativo: ).
        /// </summary>
        internal static string E0042_IF1_5 {
            get {
                return ResourceManager.GetString("E0042_IF1_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro  PIN attuale (errore qualitativo: ).
        /// </summary>
        internal static string E0042_IF3_11 {
            get {
                return ResourceManager.GetString("E0042_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PUK (errore qualitativo: ).
        /// </summary>
        internal static string E0043_IF1_5 {
            get {
                return ResourceManager.GetString("E0043_IF1_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro  PUK (errore qualitativo: ).
        /// </summary>
        internal static string E0043_IF3_11 {
            get {
                return ResourceManager.GetString("E0043_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN nuovo (errore qualitativo: ).
        /// </summary>
        internal static string E0044_IF1_5 {
            get {
                return ResourceManager.GetString("E0044_IF1_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro  PIN nuovo (errore qualitativo: ).
        /// </summary>
        internal static string E0045_IF3_11 {
            get {
                return ResourceManager.GetString("E0045_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E0121_IF3_11 {
            get {
                return ResourceManager.GetString("E0121_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro  CCN (errore qualitativo: ).
        /// </summary>
        internal static string E0122_IF3_11 {
            get {
                return ResourceManager.GetString("E0122_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN attuale (errore qualitativo: ).
        /// </summary>
        internal static string E0123_IF3_11 {
            get {
                return ResourceManager.GetString("E0123_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro  PIN attuale (errore qualitativo: ).
        /// </summary>
        internal static string E0124_IF3_11 {
            get {
                return ResourceManager.GetString("E0124_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PUK (errore qualitativo: ).
        /// </summary>
        internal static string E0131_IF3_11 {
            get {
                return ResourceManager.GetString("E0131_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro  PUK (errore qualitativo: ).
        /// </summary>
        internal static string E0132_IF3_11 {
            get {
                return ResourceManager.GetString("E0132_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized string stored under the key E0134_IF3_11.
        /// </summary>
        internal static string E0134_IF3_11 {
            get {
                return ResourceManager.GetString("E0134_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN nuovo (errore qualitativo: ).
        /// </summary>
        internal static string E0141_IF3_11 {
            get {
                return ResourceManager.GetString("E0141_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro  PIN nuovo (errore qualitativo: ).
        /// </summary>
        internal static string E0142_IF3_11 {
            get {
                return ResourceManager.GetString("E0142_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN1 (errore qualitativo: ).
        /// </summary>
        internal static string E0151_IF3_11 {
            get {
                return ResourceManager.GetString("E0151_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conferma PIN1 (errore qualitativo: ).
        /// </summary>
        internal static string E0152_IF3_11 {
            get {
                return ResourceManager.GetString("E0152_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN attuale (errore qualitativo: ).
        /// </summary>
        internal static string E0161_IF3_11 {
            get {
                return ResourceManager.GetString("E0161_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro  PIN attuale (errore qualitativo: ).
        /// </summary>
        internal static string E0162_IF3_11 {
            get {
                return ResourceManager.GetString("E0162_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN Nuovo (errore qualitativo: ).
        /// </summary>
        internal static string E0163_IF3_11 {
            get {
                return ResourceManager.GetString("E0163_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro  PIN nuovo (errore qualitativo: ).
        /// </summary>
        internal static string E0164_IF3_11 {
            get {
                return ResourceManager.GetString("E0164_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E0171_IF3_11 {
            get {
                return ResourceManager.GetString("E0171_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E0171_IF3_7_Initialize {
            get {
                return ResourceManager.GetString("E0171_IF3_7_Initialize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E0171_IF3_7_PW1 {
            get {
                return ResourceManager.GetString("E0171_IF3_7_PW1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro  CCN (errore qualitativo: ).
        /// </summary>
        internal static string E0172_IF3_11 {
            get {
                return ResourceManager.GetString("E0172_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro  CCN (errore qualitativo: ).
        /// </summary>
        internal static string E0172_IF3_7_Initialize {
            get {
                return ResourceManager.GetString("E0172_IF3_7_Initialize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro  CCN (errore qualitativo: ).
        /// </summary>
        internal static string E0172_IF3_7_PW1 {
            get {
                return ResourceManager.GetString("E0172_IF3_7_PW1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN (errore qualitativo: ).
        /// </summary>
        internal static string E0173_IF3_11 {
            get {
                return ResourceManager.GetString("E0173_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN (errore qualitativo: ).
        /// </summary>
        internal static string E0173_IF3_7_Initialize {
            get {
                return ResourceManager.GetString("E0173_IF3_7_Initialize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN (errore qualitativo: ).
        /// </summary>
        internal static string E0173_IF3_7_PW1 {
            get {
                return ResourceManager.GetString("E0173_IF3_7_PW1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro  PIN (errore qualitativo: ).
        /// </summary>
        internal static string E0175_IF3_11 {
            get {
                return ResourceManager.GetString("E0175_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro  PIN (errore qualitativo: ).
        /// </summary>
        internal static string E0175_IF3_7_Initialize {
            get {
                return ResourceManager.GetString("E0175_IF3_7_Initialize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro  PIN (errore qualitativo: ).
        /// </summary>
        internal static string E0175_IF3_7_PW1 {
            get {
                return ResourceManager.GetString("E0175_IF3_7_PW1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN nuovo (errore qualitativo: ).
        /// </summary>
        internal static string E0191_IF3_11 {
            get {
                return ResourceManager.GetString("E0191_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro  PIN nuovo (errore qualitativo: ).
        /// </summary>
        internal static string E0192_IF3_11 {
            get {
                return ResourceManager.GetString("E0192_IF3_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato OCN (errore qualitativo: ).
        /// </summary>
        internal static string E0211_IF3_19 {
            get {
                return ResourceManager.GetString("E0211_IF3_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro OCN (errore qualitativo: ).
        /// </summary>
        internal static string E0212_IF3_19 {
            get {
                return ResourceManager.GetString("E0212_IF3_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OCN non valida (errore qualitativo: ).
        /// </summary>
        internal static string E0213_IF3_19 {
            get {
                return ResourceManager.GetString("E0213_IF3_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato Azienda (errore qualitativo: ).
        /// </summary>
        internal static string E0221_IF3_19 {
            get {
                return ResourceManager.GetString("E0221_IF3_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro Azienda (errore qualitativo: ).
        /// </summary>
        internal static string E0222_IF3_19 {
            get {
                return ResourceManager.GetString("E0222_IF3_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Azienda non valida per OCN (errore qualitativo: ).
        /// </summary>
        internal static string E0223_IF3_19 {
            get {
                return ResourceManager.GetString("E0223_IF3_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato Sistema (errore qualitativo: ).
        /// </summary>
        internal static string E0231_IF3_19 {
            get {
                return ResourceManager.GetString("E0231_IF3_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro Sistema (errore qualitativo: ).
        /// </summary>
        internal static string E0232_IF3_19 {
            get {
                return ResourceManager.GetString("E0232_IF3_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sistema non valido per OCN (errore qualitativo: ).
        /// </summary>
        internal static string E0233_IF3_19 {
            get {
                return ResourceManager.GetString("E0233_IF3_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conto non collegato ad Azienda/Sistema (errore qualitativo: ).
        /// </summary>
        internal static string E0234_IF3_19 {
            get {
                return ResourceManager.GetString("E0234_IF3_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autenticazione assente (errore qualitativo: ).
        /// </summary>
        internal static string E0271_IF_ElemAuth {
            get {
                return ResourceManager.GetString("E0271_IF_ElemAuth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autenticazione assente (errore qualitativo: ).
        /// </summary>
        internal static string E0271_IF1_9 {
            get {
                return ResourceManager.GetString("E0271_IF1_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to La segnalazione di cambio PIN non è arrivata sul canale telefono (errore qualitativo: ).
        /// </summary>
        internal static string E0272_IF_ElemAuth {
            get {
                return ResourceManager.GetString("E0272_IF_ElemAuth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to La segnalazione di cambio PIN non è arrivata sul canale telefono (errore qualitativo: ).
        /// </summary>
        internal static string E0272_IF1_9 {
            get {
                return ResourceManager.GetString("E0272_IF1_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to La segnalazione di cambio PIN non è arrivata più di una volta in 10 gg per le utenze 3 (errore qualitativo: ).
        /// </summary>
        internal static string E0273_IF_ElemAuth {
            get {
                return ResourceManager.GetString("E0273_IF_ElemAuth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to La segnalazione di cambio PIN non è arrivata più di una volta in 10 gg per le utenze 3 (errore qualitativo: ).
        /// </summary>
        internal static string E0273_IF1_9 {
            get {
                return ResourceManager.GetString("E0273_IF1_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PWD (errore qualitativo: ).
        /// </summary>
        internal static string E0281_IF3_5 {
            get {
                return ResourceManager.GetString("E0281_IF3_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro PWD (errore qualitativo: ).
        /// </summary>
        internal static string E0282_IF3_5 {
            get {
                return ResourceManager.GetString("E0282_IF3_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PWD non corrisponde a PIN memorizzato (errore qualitativo: ).
        /// </summary>
        internal static string E0283_IF3_5 {
            get {
                return ResourceManager.GetString("E0283_IF3_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PWD non corrisponde a OCN (errore qualitativo: ).
        /// </summary>
        internal static string E0284_IF3_5 {
            get {
                return ResourceManager.GetString("E0284_IF3_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PWD non corrisponde ad Azienda/Sistema (errore qualitativo: ).
        /// </summary>
        internal static string E0285_IF3_5 {
            get {
                return ResourceManager.GetString("E0285_IF3_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PWD1 (errore qualitativo: ).
        /// </summary>
        internal static string E0286_IF3_5 {
            get {
                return ResourceManager.GetString("E0286_IF3_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PWD3 (errore qualitativo: ).
        /// </summary>
        internal static string E0291_IF3_3 {
            get {
                return ResourceManager.GetString("E0291_IF3_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro PWD4 (errore qualitativo: ).
        /// </summary>
        internal static string E0292_IF3_3 {
            get {
                return ResourceManager.GetString("E0292_IF3_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E0311_IF3_13 {
            get {
                return ResourceManager.GetString("E0311_IF3_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro CCN (errore qualitativo: ).
        /// </summary>
        internal static string E0312_IF3_13 {
            get {
                return ResourceManager.GetString("E0312_IF3_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato nuovo login (errore qualitativo: ).
        /// </summary>
        internal static string E0313_IF3_13 {
            get {
                return ResourceManager.GetString("E0313_IF3_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro nuovo login (errore qualitativo: ).
        /// </summary>
        internal static string E0314_IF3_13 {
            get {
                return ResourceManager.GetString("E0314_IF3_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forzatura cambio password (errore qualitativo: ).
        /// </summary>
        internal static string E0321_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("E0321_IF_ForcePasswordChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forzatura cambio password (errore qualitativo: ).
        /// </summary>
        internal static string E0321_IF3_13 {
            get {
                return ResourceManager.GetString("E0321_IF3_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cliente non valido per cambio PW (1) (errore qualitativo: ).
        /// </summary>
        internal static string E0322_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("E0322_IF_ForcePasswordChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cliente non valido per cambio PW (1) (errore qualitativo: ).
        /// </summary>
        internal static string E0322_IF3_13 {
            get {
                return ResourceManager.GetString("E0322_IF3_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cliente non valido per cambio PW (2) (errore qualitativo: ).
        /// </summary>
        internal static string E0323_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("E0323_IF_ForcePasswordChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cliente non valido per cambio PW (2) (errore qualitativo: ).
        /// </summary>
        internal static string E0323_IF3_13 {
            get {
                return ResourceManager.GetString("E0323_IF3_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cliente non valido per cambio PW (3) (errore qualitativo: ).
        /// </summary>
        internal static string E0324_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("E0324_IF_ForcePasswordChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cliente non valido per cambio PW (3) (errore qualitativo: ).
        /// </summary>
        internal static string E0324_IF3_13 {
            get {
                return ResourceManager.GetString("E0324_IF3_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cliente non valido per cambio PW (4) (errore qualitativo: ).
        /// </summary>
        internal static string E0325_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("E0325_IF_ForcePasswordChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cliente non valido per cambio PW (4) (errore qualitativo: ).
        /// </summary>
        internal static string E0325_IF3_13 {
            get {
                return ResourceManager.GetString("E0325_IF3_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cliente non valido per cambio PW (5) (errore qualitativo: ).
        /// </summary>
        internal static string E0326_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("E0326_IF_ForcePasswordChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cliente non valido per cambio PW (5) (errore qualitativo: ).
        /// </summary>
        internal static string E0326_IF3_13 {
            get {
                return ResourceManager.GetString("E0326_IF3_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E0341_IF3_19 {
            get {
                return ResourceManager.GetString("E0341_IF3_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro CCN (errore qualitativo: ).
        /// </summary>
        internal static string E0342_IF3_19 {
            get {
                return ResourceManager.GetString("E0342_IF3_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CCN non valido per questa operazione (errore qualitativo: ).
        /// </summary>
        internal static string E0343_IF3_19 {
            get {
                return ResourceManager.GetString("E0343_IF3_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato DS6 (errore qualitativo: ).
        /// </summary>
        internal static string E0344_IF3_19 {
            get {
                return ResourceManager.GetString("E0344_IF3_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN Old (errore qualitativo: ).
        /// </summary>
        internal static string E0351_IF3_21 {
            get {
                return ResourceManager.GetString("E0351_IF3_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro CCN Old (errore qualitativo: ).
        /// </summary>
        internal static string E0352_IF3_21 {
            get {
                return ResourceManager.GetString("E0352_IF3_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CCN non valido per questa operazione  (errore qualitativo: ).
        /// </summary>
        internal static string E0353_IF3_21 {
            get {
                return ResourceManager.GetString("E0353_IF3_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN Old (errore qualitativo: ).
        /// </summary>
        internal static string E0361_IF3_21 {
            get {
                return ResourceManager.GetString("E0361_IF3_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro PIN Old (errore qualitativo: ).
        /// </summary>
        internal static string E0362_IF3_21 {
            get {
                return ResourceManager.GetString("E0362_IF3_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PIN Old errato (errore qualitativo: ).
        /// </summary>
        internal static string E0363_IF3_21 {
            get {
                return ResourceManager.GetString("E0363_IF3_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN New (errore qualitativo: ).
        /// </summary>
        internal static string E0371_IF3_21 {
            get {
                return ResourceManager.GetString("E0371_IF3_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro CCN New (errore qualitativo: ).
        /// </summary>
        internal static string E0372_IF3_21 {
            get {
                return ResourceManager.GetString("E0372_IF3_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CCN New non valido per questa operazione (errore qualitativo: ).
        /// </summary>
        internal static string E0373_IF3_21 {
            get {
                return ResourceManager.GetString("E0373_IF3_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN New (errore qualitativo: ).
        /// </summary>
        internal static string E0381_IF3_21 {
            get {
                return ResourceManager.GetString("E0381_IF3_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro PIN New (errore qualitativo: ).
        /// </summary>
        internal static string E0382_IF3_21 {
            get {
                return ResourceManager.GetString("E0382_IF3_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PIN New non valido (errore qualitativo: ).
        /// </summary>
        internal static string E0383_IF3_21 {
            get {
                return ResourceManager.GetString("E0383_IF3_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN1 (errore qualitativo: ).
        /// </summary>
        internal static string E0391_IF3_21 {
            get {
                return ResourceManager.GetString("E0391_IF3_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro PIN1 (errore qualitativo: ).
        /// </summary>
        internal static string E0392_IF3_21 {
            get {
                return ResourceManager.GetString("E0392_IF3_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PIN1 diverso da PIN2 (errore qualitativo: ).
        /// </summary>
        internal static string E0393_IF3_21 {
            get {
                return ResourceManager.GetString("E0393_IF3_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN2 (errore qualitativo: ).
        /// </summary>
        internal static string E0401_IF3_21 {
            get {
                return ResourceManager.GetString("E0401_IF3_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro PIN2 (errore qualitativo: ).
        /// </summary>
        internal static string E0402_IF3_21 {
            get {
                return ResourceManager.GetString("E0402_IF3_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parametri di input non ammessi per la tipologia di cliente (es: POSTPAGATO BUSINESS NONERP, RICARICABILE BUSINESS, ecc...) (errore qualitativo: ).
        /// </summary>
        internal static string E0421_IF1_9 {
            get {
                return ResourceManager.GetString("E0421_IF1_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parametri di input assenti pur essendo richiesti dalla tipologia di cliente (es: POSTPAGATO BUSINESS NONERP, RICARICABILE BUSINESS, ecc...) (errore qualitativo: ).
        /// </summary>
        internal static string E0422_IF1_9 {
            get {
                return ResourceManager.GetString("E0422_IF1_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conflitto semantico tra OCN e Tipo Sistema - (Errore qualitativo: ).
        /// </summary>
        internal static string E0423_IF1_9 {
            get {
                return ResourceManager.GetString("E0423_IF1_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico nel parametro del login CCN (errore qualitativo: ).
        /// </summary>
        internal static string E0501_IF3_28 {
            get {
                return ResourceManager.GetString("E0501_IF3_28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PD CCN (errore qualitativo: ).
        /// </summary>
        internal static string E0502_IF3_28 {
            get {
                return ResourceManager.GetString("E0502_IF3_28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico nel parametro del login PD CCN (errore qualitativo: ).
        /// </summary>
        internal static string E0503_IF3_28 {
            get {
                return ResourceManager.GetString("E0503_IF3_28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato DS6 (errore qualitativo: ).
        /// </summary>
        internal static string E0511_IF3_28 {
            get {
                return ResourceManager.GetString("E0511_IF3_28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro DS6 (errore qualitativo: ).
        /// </summary>
        internal static string E0512_IF3_28 {
            get {
                return ResourceManager.GetString("E0512_IF3_28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato Azienda/Sistema (errore qualitativo: ).
        /// </summary>
        internal static string E0513_IF3_28 {
            get {
                return ResourceManager.GetString("E0513_IF3_28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro Azienda/Sistema (errore qualitativo: ).
        /// </summary>
        internal static string E0514_IF3_28 {
            get {
                return ResourceManager.GetString("E0514_IF3_28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Campi Azienda/Sistema assenti (errore qualitativo: ).
        /// </summary>
        internal static string E0515_IF3_28 {
            get {
                return ResourceManager.GetString("E0515_IF3_28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore nella verifica dei parametri di Azienda/Sistema (errore qualitativo: ).
        /// </summary>
        internal static string E0516_IF3_28 {
            get {
                return ResourceManager.GetString("E0516_IF3_28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore non gestito applicativo wrapper FUI (errore qualitativo: ).
        /// </summary>
        internal static string E0901_IF3_19 {
            get {
                return ResourceManager.GetString("E0901_IF3_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore non gestito applicativo wrapper FUI (errore qualitativo: ).
        /// </summary>
        internal static string E0901_IF3_21 {
            get {
                return ResourceManager.GetString("E0901_IF3_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verificare l’elemento specificato da TagName (errore qualitativo: ).
        /// </summary>
        internal static string E0902_IF1_9 {
            get {
                return ResourceManager.GetString("E0902_IF1_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  (errore qualitativo: ).
        /// </summary>
        internal static string E0905_IF1_9 {
            get {
                return ResourceManager.GetString("E0905_IF1_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autenticazione assente (errore qualitativo: ).
        /// </summary>
        internal static string E0907_IF_ElemAuth {
            get {
                return ResourceManager.GetString("E0907_IF_ElemAuth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forzatura cambio password (errore qualitativo: ).
        /// </summary>
        internal static string E0908_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("E0908_IF_ForcePasswordChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autenticazione assente (errore qualitativo: ).
        /// </summary>
        internal static string E0909_IF_ElemAuth {
            get {
                return ResourceManager.GetString("E0909_IF_ElemAuth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1012_IF_ElemAuth {
            get {
                return ResourceManager.GetString("E1012_IF_ElemAuth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1012_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("E1012_IF_ForcePasswordChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1012_IF3_1 {
            get {
                return ResourceManager.GetString("E1012_IF3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Campo OTP non valorizzato (errore qualitativo: ).
        /// </summary>
        internal static string E1012_IF3_23 {
            get {
                return ResourceManager.GetString("E1012_IF3_23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E’ stata effettuata l’APPLICATION START che segnala il fallimento di un’operazione precedente (errore qualitativo: ).
        /// </summary>
        internal static string E1012_IF3_25_Application_Started {
            get {
                return ResourceManager.GetString("E1012_IF3_25_Application_Started", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non e&apos; stata effettuata in precedenza l&apos;INITIALIZE indispensabile per effettuare le operazioni da chiamante stess (errore qualitativo: ).
        /// </summary>
        internal static string E1012_IF3_25_Initialize_Finished {
            get {
                return ResourceManager.GetString("E1012_IF3_25_Initialize_Finished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1012_IF3_3 {
            get {
                return ResourceManager.GetString("E1012_IF3_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN attuale (errore qualitativo: ).
        /// </summary>
        internal static string E1012_IF3_5 {
            get {
                return ResourceManager.GetString("E1012_IF3_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1012_IF3_7_Initialize {
            get {
                return ResourceManager.GetString("E1012_IF3_7_Initialize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1012_IF3_7_PW1 {
            get {
                return ResourceManager.GetString("E1012_IF3_7_PW1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN (errore qualitativo: ).
        /// </summary>
        internal static string E1012_IF3_9_PW1 {
            get {
                return ResourceManager.GetString("E1012_IF3_9_PW1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN nuovo (errore qualitativo: ).
        /// </summary>
        internal static string E1012_IF3_9_PW3 {
            get {
                return ResourceManager.GetString("E1012_IF3_9_PW3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autenticazione assente (errore qualitativo: ).
        /// </summary>
        internal static string E1013_IF_ElemAuth {
            get {
                return ResourceManager.GetString("E1013_IF_ElemAuth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forzatura cambio password (errore qualitativo: ).
        /// </summary>
        internal static string E1013_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("E1013_IF_ForcePasswordChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1013_IF3_1 {
            get {
                return ResourceManager.GetString("E1013_IF3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Campo OTP non valorizzato (errore qualitativo: ).
        /// </summary>
        internal static string E1013_IF3_23 {
            get {
                return ResourceManager.GetString("E1013_IF3_23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E’ stata effettuata l’APPLICATION START che segnala il fallimento di un’operazione precedente (errore qualitativo: ).
        /// </summary>
        internal static string E1013_IF3_25_Application_Started {
            get {
                return ResourceManager.GetString("E1013_IF3_25_Application_Started", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non e&apos; stata effettuata in precedenza l&apos;INITIALIZE indispensabile per effettuare le operazioni da chiamante stess (errore qualitativo: ).
        /// </summary>
        internal static string E1013_IF3_25_Initialize_Finished {
            get {
                return ResourceManager.GetString("E1013_IF3_25_Initialize_Finished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1013_IF3_3 {
            get {
                return ResourceManager.GetString("E1013_IF3_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN attuale (errore qualitativo: ).
        /// </summary>
        internal static string E1013_IF3_5 {
            get {
                return ResourceManager.GetString("E1013_IF3_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1013_IF3_7_Initialize {
            get {
                return ResourceManager.GetString("E1013_IF3_7_Initialize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1013_IF3_7_PW1 {
            get {
                return ResourceManager.GetString("E1013_IF3_7_PW1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN (errore qualitativo: ).
        /// </summary>
        internal static string E1013_IF3_9_PW1 {
            get {
                return ResourceManager.GetString("E1013_IF3_9_PW1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN nuovo (errore qualitativo: ).
        /// </summary>
        internal static string E1013_IF3_9_PW3 {
            get {
                return ResourceManager.GetString("E1013_IF3_9_PW3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autenticazione assente (errore qualitativo: ).
        /// </summary>
        internal static string E1021_IF_ElemAuth {
            get {
                return ResourceManager.GetString("E1021_IF_ElemAuth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forzatura cambio password (errore qualitativo: ).
        /// </summary>
        internal static string E1021_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("E1021_IF_ForcePasswordChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1021_IF3_1 {
            get {
                return ResourceManager.GetString("E1021_IF3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Campo OTP non valorizzato (errore qualitativo: ).
        /// </summary>
        internal static string E1021_IF3_23 {
            get {
                return ResourceManager.GetString("E1021_IF3_23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E’ stata effettuata l’APPLICATION START che segnala il fallimento di un’operazione precedente (errore qualitativo: ).
        /// </summary>
        internal static string E1021_IF3_25_Application_Started {
            get {
                return ResourceManager.GetString("E1021_IF3_25_Application_Started", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non e&apos; stata effettuata in precedenza l&apos;INITIALIZE indispensabile per effettuare le operazioni da chiamante stess (errore qualitativo: ).
        /// </summary>
        internal static string E1021_IF3_25_Initialize_Finished {
            get {
                return ResourceManager.GetString("E1021_IF3_25_Initialize_Finished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1021_IF3_3 {
            get {
                return ResourceManager.GetString("E1021_IF3_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN attuale (errore qualitativo: ).
        /// </summary>
        internal static string E1021_IF3_5 {
            get {
                return ResourceManager.GetString("E1021_IF3_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1021_IF3_7_Initialize {
            get {
                return ResourceManager.GetString("E1021_IF3_7_Initialize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1021_IF3_7_PW1 {
            get {
                return ResourceManager.GetString("E1021_IF3_7_PW1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN (errore qualitativo: ).
        /// </summary>
        internal static string E1021_IF3_9_PW1 {
            get {
                return ResourceManager.GetString("E1021_IF3_9_PW1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN nuovo (errore qualitativo: ).
        /// </summary>
        internal static string E1021_IF3_9_PW3 {
            get {
                return ResourceManager.GetString("E1021_IF3_9_PW3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autenticazione assente (errore qualitativo: ).
        /// </summary>
        internal static string E1022_IF_ElemAuth {
            get {
                return ResourceManager.GetString("E1022_IF_ElemAuth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forzatura cambio password (errore qualitativo: ).
        /// </summary>
        internal static string E1022_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("E1022_IF_ForcePasswordChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1022_IF3_1 {
            get {
                return ResourceManager.GetString("E1022_IF3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Campo OTP non valorizzato (errore qualitativo: ).
        /// </summary>
        internal static string E1022_IF3_23 {
            get {
                return ResourceManager.GetString("E1022_IF3_23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E’ stata effettuata l’APPLICATION START che segnala il fallimento di un’operazione precedente (errore qualitativo: ).
        /// </summary>
        internal static string E1022_IF3_25_Application_Started {
            get {
                return ResourceManager.GetString("E1022_IF3_25_Application_Started", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non e&apos; stata effettuata in precedenza l&apos;INITIALIZE indispensabile per effettuare le operazioni da chiamante stess (errore qualitativo: ).
        /// </summary>
        internal static string E1022_IF3_25_Initialize_Finished {
            get {
                return ResourceManager.GetString("E1022_IF3_25_Initialize_Finished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1022_IF3_3 {
            get {
                return ResourceManager.GetString("E1022_IF3_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN attuale (errore qualitativo: ).
        /// </summary>
        internal static string E1022_IF3_5 {
            get {
                return ResourceManager.GetString("E1022_IF3_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1022_IF3_7_Initialize {
            get {
                return ResourceManager.GetString("E1022_IF3_7_Initialize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1022_IF3_7_PW1 {
            get {
                return ResourceManager.GetString("E1022_IF3_7_PW1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN (errore qualitativo: ).
        /// </summary>
        internal static string E1022_IF3_9_PW1 {
            get {
                return ResourceManager.GetString("E1022_IF3_9_PW1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN nuovo (errore qualitativo: ).
        /// </summary>
        internal static string E1022_IF3_9_PW3 {
            get {
                return ResourceManager.GetString("E1022_IF3_9_PW3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autenticazione assente (errore qualitativo: ).
        /// </summary>
        internal static string E1023_IF_ElemAuth {
            get {
                return ResourceManager.GetString("E1023_IF_ElemAuth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forzatura cambio password (errore qualitativo: ).
        /// </summary>
        internal static string E1023_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("E1023_IF_ForcePasswordChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1023_IF3_1 {
            get {
                return ResourceManager.GetString("E1023_IF3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Campo OTP non valorizzato (errore qualitativo: ).
        /// </summary>
        internal static string E1023_IF3_23 {
            get {
                return ResourceManager.GetString("E1023_IF3_23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E’ stata effettuata l’APPLICATION START che segnala il fallimento di un’operazione precedente (errore qualitativo: ).
        /// </summary>
        internal static string E1023_IF3_25_Application_Started {
            get {
                return ResourceManager.GetString("E1023_IF3_25_Application_Started", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non e&apos; stata effettuata in precedenza l&apos;INITIALIZE indispensabile per effettuare le operazioni da chiamante stess (errore qualitativo: ).
        /// </summary>
        internal static string E1023_IF3_25_Initialize_Finished {
            get {
                return ResourceManager.GetString("E1023_IF3_25_Initialize_Finished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato sintattico del parametro CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1023_IF3_3 {
            get {
                return ResourceManager.GetString("E1023_IF3_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN attuale (errore qualitativo: ).
        /// </summary>
        internal static string E1023_IF3_5 {
            get {
                return ResourceManager.GetString("E1023_IF3_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1023_IF3_7_Initialize {
            get {
                return ResourceManager.GetString("E1023_IF3_7_Initialize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato CCN (errore qualitativo: ).
        /// </summary>
        internal static string E1023_IF3_7_PW1 {
            get {
                return ResourceManager.GetString("E1023_IF3_7_PW1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN (errore qualitativo: ).
        /// </summary>
        internal static string E1023_IF3_9_PW1 {
            get {
                return ResourceManager.GetString("E1023_IF3_9_PW1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errore di formato PIN nuovo (errore qualitativo: ).
        /// </summary>
        internal static string E1023_IF3_9_PW3 {
            get {
                return ResourceManager.GetString("E1023_IF3_9_PW3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autenticazione assente (errore qualitativo: ).
        /// </summary>
        internal static string E1031_IF_ElemAuth {
            get {
                return ResourceManager.GetString("E1031_IF_ElemAuth", resourceCulture);
            }
        }
    }
}
