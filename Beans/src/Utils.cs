/*
 * Converts between the program's enums and the short string codes used to store them, one static
 * method per direction. It also has two hex helpers and a lookup from a region code to a prefix.
 * Most decoding methods accept exactly the codes their matching encoder emits, but the fallbacks
 * differ from pair to pair. An unmapped value may come back as "UNKNOWN", an empty string, null or
 * an exception. Matching is by exact string unless a method upper-cases its input first, and no
 * method keeps any state.
 */
using System;
using System.Collections.Generic;

namespace Beans
{
    /// <summary>
    /// Has no fields, so an instance would carry nothing; callers use the static methods directly.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// Encodes the user type as one letter; the administrator is X, not A. Any value outside
        /// the five listed becomes "UNKNOWN", which StringToTipoUtente rejects with an exception,
        /// so such a value cannot be stored and read back.
        /// </summary>
        public static string TipoUtenteToString(TipoUtente tipoUtente)
        { 
            switch (tipoUtente)
            {
                case TipoUtente.Amministratore:
                    return "X";
                case TipoUtente.Collaboratore:
                    return "C";
                case TipoUtente.Sostituto:
                    return "S";
                case TipoUtente.Titolare:
                    return "T";
                case TipoUtente.Infermiere:
                    return "I";
                default:
                    return "UNKNOWN";
            }
        }

        /// <summary>
        /// Null and any unlisted value both give an empty string. ConvertTipoAssistito maps that
        /// back to null, so a missing patient type survives a round trip as null.
        /// </summary>
        public static string TipoAssistitoToString(TipoAssistito? tipoassistito)
        {
            if (tipoassistito == null) return string.Empty;
            switch (tipoassistito.Value)
            {
                case TipoAssistito.ApolideSSN:
                    return "AP";
                case TipoAssistito.AssistitiSASNAmbulatoriale:
                    return "NA";
                case TipoAssistito.AssistitiSASNDomiciliare:
                    return "ND";
                case TipoAssistito.ItalianiResEsteroSSN:
                    return "IS";
                case TipoAssistito.ItalianiResEsteroMob:
                    return "IM";
                case TipoAssistito.SASNIstEstereEur:
                    return "NE";
                case TipoAssistito.SASNIstEstereExtraEur:
                    return "NX";
                case TipoAssistito.AssicuratiEuropei:
                    return "UE";
                case TipoAssistito.AssicuratiExtraEuropei:
                    return "EE";
                case TipoAssistito.FamigliaOlimpica:
                    return "FO";
                case TipoAssistito.StranieriTemp:
                    return "ST";
                case TipoAssistito.StranieriTempCaricoMin:
                    return "S1";
                case TipoAssistito.StranieriTempCaricoSSN:
                    return "S2";
                default :
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of TipoAssistitoToString. Matching is exact and case-sensitive, so "ap" or " AP"
        /// returns null just like an unknown code. A null argument also reaches the default branch
        /// and returns null.
        /// </summary>
        public static TipoAssistito? ConvertTipoAssistito(string codiceAssistito)
        {
            switch (codiceAssistito)
            {
                case "AP":
                    return TipoAssistito.ApolideSSN;
                case "NA":
                    return TipoAssistito.AssistitiSASNAmbulatoriale;
                case "ND":
                    return TipoAssistito.AssistitiSASNDomiciliare;
                case "IS":
                    return TipoAssistito.ItalianiResEsteroSSN;
                case "IM":
                    return TipoAssistito.ItalianiResEsteroMob;
                case "NE":
                    return TipoAssistito.SASNIstEstereEur;
                case "NX":
                    return TipoAssistito.SASNIstEstereExtraEur;
                case "UE":
                    return TipoAssistito.AssicuratiEuropei;
                case "EE":
                    return TipoAssistito.AssicuratiExtraEuropei;
                case "FO":
                    return TipoAssistito.FamigliaOlimpica;
                case "ST":
                    return TipoAssistito.StranieriTemp;
                case "S1":
                    return TipoAssistito.StranieriTempCaricoMin;
                case "S2":
                    return TipoAssistito.StranieriTempCaricoSSN;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Unlike most decoders here, this one never returns a fallback value. Any string other
        /// than the five letters, including null, empty or lowercase text, throws a plain Exception
        /// whose message carries the rejected value.
        /// </summary>
        public static TipoUtente StringToTipoUtente(string tipoUtente)
        {
            switch (tipoUtente)
            {
                case "X":
                    return TipoUtente.Amministratore;
                case "C":
                    return TipoUtente.Collaboratore;
                case "S":
                    return TipoUtente.Sostituto;
                case "T":
                    return TipoUtente.Titolare;
                case "I":
                    return TipoUtente.Infermiere;
                default:
                    throw new Exception(string.Format("Tipo Utente {0} non riconosciuto", tipoUtente));
            }
        }

        /// <summary>
        /// The letters are not the initials of the names: Piano is R, Soggettivita is N,
        /// Valutazione is S and SeguitoDa is A. An unlisted value gives "UNKNOWN", which
        /// StringToSovpType rejects.
        /// </summary>
        public static string SOVPTypeToString(SOVPType tipoSOVP)
        {
            switch (tipoSOVP)
            {
                case SOVPType.Oggettivita:
                    return "O";
                case SOVPType.Piano:
                    return "R";
                case SOVPType.Soggettivita:
                    return "N";
                case SOVPType.Valutazione:
                    return "S";
                case SOVPType.SeguitoDa:
                    return "A";
                default:
                    return "UNKNOWN";
            }
        }

        /// <summary>
        /// Exact inverse of SOVPTypeToString for its five codes; anything else, including null and
        /// lowercase letters, throws.
        /// </summary>
        public static SOVPType StringToSovpType(string tipoSOVP)
        {
            switch (tipoSOVP)
            {
                case "O":
                    return SOVPType.Oggettivita;
                case "R":
                    return SOVPType.Piano;
                case "N":
                    return SOVPType.Soggettivita;
                case "S":
                    return SOVPType.Valutazione;
                case "A":
                    return SOVPType.SeguitoDa;
                default:
                    throw new Exception(string.Format("Tipo SOVP {0} non riconosciuto", tipoSOVP));
            }
        }

        /// <summary>
        /// Packs two facts into one letter: the place picks the letter pair and the flag picks
        /// which one. InOffice gives A when the flag is false and D when it is true, Domicilio
        /// gives B or E, and Rsa gives C or F. NonEseguito is X whatever the flag. If either
        /// argument is null the result is null, not an empty string.
        /// </summary>
        public static string LuogoEsecuzioneVaccinoToString(LuogoEsecuzioneVaccino? luogo, bool? EseguitoInAsl)
        {
            if ((luogo == null) || (EseguitoInAsl == null)) return null;

            // Stays empty for an enum value with no case, so such a value encodes as an empty
            // string instead of null.
            string s = "";
            switch (luogo.Value)
            {
                case LuogoEsecuzioneVaccino.InOffice:
                    if (EseguitoInAsl.Value) s = "D";
                    else s = "A";
                    break;
                case LuogoEsecuzioneVaccino.Domicilio:
                    if (EseguitoInAsl.Value) s = "E";
                    else s = "B";
                    break;
                case LuogoEsecuzioneVaccino.Rsa:
                    if (EseguitoInAsl.Value) s = "F";
                    else s = "C";
                    break;
                case LuogoEsecuzioneVaccino.NonEseguito:
                    s = "X";
                    break;
            }
            return s;
        }
        /// <summary>
        /// Decodes the letter written by LuogoEsecuzioneVaccinoToString back into place and flag.
        /// The input is upper-cased first, so "d" gives (InOffice, true).
        /// </summary>
        public static KeyValuePair<LuogoEsecuzioneVaccino?,bool?> StringToLuogoEsecuzioneVaccino(string fattoIo)
        {
            LuogoEsecuzioneVaccino? l = null;
            // The flag starts as false, not null, so empty input and any unrecognised letter both
            // return (null, false); the pair never carries a null flag. X also sets false, so
            // (NonEseguito, true) encodes to X and decodes as (NonEseguito, false).
            bool? i = false;

            if (string.IsNullOrEmpty(fattoIo))
                return new KeyValuePair<LuogoEsecuzioneVaccino?, bool?>(l,i);

            switch (fattoIo.ToUpper())
            {
                case "A":
                    l = LuogoEsecuzioneVaccino.InOffice;
                    i = false;
                    break;
                case "B":
                    l = LuogoEsecuzioneVaccino.Domicilio;
                    i = false;
                    break;
                case "C":
                    l = LuogoEsecuzioneVaccino.Rsa;
                    i = false;
                    break;
                case "D":
                    l = LuogoEsecuzioneVaccino.InOffice;
                    i = true;
                    break;
                case "E":
                    l = LuogoEsecuzioneVaccino.Domicilio;
                    i = true;
                    break;
                case "F":
                    l = LuogoEsecuzioneVaccino.Rsa;
                    i = true;
                    break;
                case "X":
                    l = LuogoEsecuzioneVaccino.NonEseguito;
                    i = false;
                    break;
            } 
            return new KeyValuePair<LuogoEsecuzioneVaccino?, bool?>(l, i);
        }

        /// <summary>
        /// Codes mix digits and letters, and a digit is not always the interval. Giorni_ogni_30 is
        /// 3 and Giorni_ogni_15 is 5, while Giorni_ogni_2 and Giorni_ogni_7 use 2 and 7. An enum
        /// value with no case leaves s null.
        /// </summary>
        public static string TipoDurataTerapiaToString(TipoDurataTerapia durata)
        {
            string s = null;
            switch (durata)
            {
                case TipoDurataTerapia.Giorni_tutti:
                    s = "G";
                    break;
                case TipoDurataTerapia.Giorni_altro:
                    s = "1";
                    break;
                case TipoDurataTerapia.Giorni_ogni_2:
                    s = "2";
                    break;
                case TipoDurataTerapia.Giorni_ogni_30:
                    s = "3";
                    break;
                case TipoDurataTerapia.Giorni_ogni_15:
                    s = "5";
                    break;
                case TipoDurataTerapia.Giorni_ogni_7:
                    s = "7";
                    break;
                case TipoDurataTerapia.Continuativa:
                    s = "T";
                    break;
                case TipoDurataTerapia.Continuativa_ogni_2:
                    s = "A";
                    break;
                case TipoDurataTerapia.Continuativa_ogni_7:
                    s = "B";
                    break;
                case TipoDurataTerapia.Continuativa_ogni_15:
                    s = "D";
                    break;
                case TipoDurataTerapia.Continuativa_ogni_30:
                    s = "E";
                    break;
                case TipoDurataTerapia.Continuativa_altro:
                    s = "F";
                    break;
                case TipoDurataTerapia.Esaurimento_Confezioni:
                    s = "C";
                    break;
                case TipoDurataTerapia.Esaurimento_Confezioni_ogni_2:
                    s = "H";
                    break;
                case TipoDurataTerapia.Esaurimento_Confezioni_ogni_7:
                    s = "I";
                    break;
                case TipoDurataTerapia.Esaurimento_Confezioni_ogni_15:
                    s = "L";
                    break;
                case TipoDurataTerapia.Esaurimento_Confezioni_ogni_30:
                    s = "M";
                    break;
                case TipoDurataTerapia.Esaurimento_Confezioni_altro:
                    s = "N";
                    break;
            }
            return s;
        }

        /// <summary>
        /// Reverse of TipoDurataTerapiaToString. Letters are matched case-sensitively, so lowercase
        /// and unknown codes give null, the same result as null or empty input.
        /// </summary>
        public static TipoDurataTerapia? StringToTipoDurataTerapia(string tipo_durata)
        {
            if (string.IsNullOrEmpty(tipo_durata))
                return null;

            TipoDurataTerapia? t = null;
            switch (tipo_durata)
            {
                case "G":
                    t = TipoDurataTerapia.Giorni_tutti;
                    break;
                case "1":
                    t = TipoDurataTerapia.Giorni_altro;
                    break;
                case "2":
                    t = TipoDurataTerapia.Giorni_ogni_2;
                    break;
                case "3":
                    t = TipoDurataTerapia.Giorni_ogni_30;
                    break;
                case "5":
                    t = TipoDurataTerapia.Giorni_ogni_15;
                    break;
                case "7":
                    t = TipoDurataTerapia.Giorni_ogni_7;
                    break;
                case "T":
                    t = TipoDurataTerapia.Continuativa;
                    break;
                case "A":
                    t = TipoDurataTerapia.Continuativa_ogni_2;
                    break;
                case "B":
                    t = TipoDurataTerapia.Continuativa_ogni_7;
                    break;
                case "D":
                    t = TipoDurataTerapia.Continuativa_ogni_15;
                    break;
                case "E":
                    t = TipoDurataTerapia.Continuativa_ogni_30;
                    break;
                case "F":
                    t = TipoDurataTerapia.Continuativa_altro;
                    break;
                case "C":
                    t = TipoDurataTerapia.Esaurimento_Confezioni;
                    break;
                case "H":
                    t = TipoDurataTerapia.Esaurimento_Confezioni_ogni_2;
                    break;
                case "I":
                    t = TipoDurataTerapia.Esaurimento_Confezioni_ogni_7;
                    break;
                case "L":
                    t = TipoDurataTerapia.Esaurimento_Confezioni_ogni_15;
                    break;
                case "M":
                    t = TipoDurataTerapia.Esaurimento_Confezioni_ogni_30;
                    break;
                case "N":
                    t = TipoDurataTerapia.Esaurimento_Confezioni_altro;
                    break;
            }
            return t;
        }

        /// <summary>
        /// Converte una stringa in formato ascii in una stringa in formato esadecimale
        /// </summary>
        /// <param name="asciiString"></param>
        /// <returns></returns>
        public static string ConvertToHex(string asciiString)
        {
            string hex = "";
            try
            {
                // Each char is taken as its UTF-16 code and written as two hex digits, so "AB"
                // becomes 4142 after the final upper-casing. Convert.ToByte throws for a code
                // above 255, and foreach throws on null input. The catch turns either failure into
                // an empty string, so the caller cannot tell a failure from empty input.
                foreach (int c in asciiString)
                {
                    // The x2 format pads to two digits, so a code below 16 such as a tab still
                    // yields two characters (09). A successful result is therefore twice as long
                    // as the input.
                    hex += String.Format("{0:x2}", Convert.ToByte(c));
                }
            }
            catch
            {
                // Any failure discards the partial result; no part of the converted text is
                // returned.
                return string.Empty;
            }
            return hex.ToUpper();
        }
        /// <summary>
        /// Converte esadecimale in stringa
        /// </summary>
        /// <param name="HexValue"></param>
        /// <returns></returns>
        public static string ConvertHexToString(string HexValue)
        {
            string StrValue = "";
            // Consumes the input two hex digits at a time from the front, turning each pair into
            // one char, so 4142 gives AB; digits in either case are accepted. Nothing is caught
            // here: null input throws, and an odd length throws when Substring(0, 2) reaches the
            // last single digit. A pair that is not hex throws a FormatException.
            while (HexValue.Length > 0)
            {
                StrValue += Convert.ToChar(Convert.ToUInt32(HexValue.Substring(0, 2), 16)).ToString();
                // Drops the pair just read; the loop stops when nothing is left, so empty input
                // returns an empty string.
                HexValue = HexValue.Substring(2, HexValue.Length - 2);
            }
            return StrValue;
        }
        /// <summary>
        /// Dato and Immagine use lowercase letters while Blob uses an uppercase X; any other value
        /// returns null.
        /// </summary>
        public static string ConvertTipoAllegato(TipoAllegato tipo)
        {
            string r = null;
            switch (tipo)
            {
                case TipoAllegato.Dato:
                    r = "d";
                    break;
                case TipoAllegato.Immagine:
                    r = "i";
                    break;
                case TipoAllegato.Blob:
                    r = "X";
                    break;
            }
            return r;
        }
        /// <summary>
        /// Matching is case-sensitive, so "D", "I" and "x" are not recognised and give null, as do
        /// null and any other string.
        /// </summary>
        public static TipoAllegato? ConvertTipoAllegato(string tabella)
        {
            TipoAllegato? r = null;
            switch (tabella )
            {
                case "d":
                    r = TipoAllegato.Dato;
                    break;
                case "i":
                    r = TipoAllegato.Immagine;
                    break;
                case "X":
                    r = TipoAllegato.Blob;
                    break;
            }
            return r;
        }

        /// <summary>
        /// The input is upper-cased before matching, so "acc" gives ACC; null, empty or any other
        /// text gives null.
        /// </summary>
        public static TipoImpegnativa? ConvertTipoImpegnativa(string tipo_operaz)
        {
            if (string.IsNullOrEmpty(tipo_operaz)) return null;

            TipoImpegnativa? i = null;
            switch (tipo_operaz.ToUpper())
            {
                case "ACC": i = TipoImpegnativa.ACC;break;
                case "TER": i = TipoImpegnativa.TER;break;
                case "RIA": i = TipoImpegnativa.RIA;break ;
            }
            return i;
        }

        /// <summary>
        /// The codes equal the enum member names; null and unlisted values give null.
        /// </summary>
        public static string ConvertTipoImpegnativa(TipoImpegnativa? tipo_operaz)
        {
            if (tipo_operaz == null) return null;
            string r = null;
            switch (tipo_operaz.Value)
            {
                case TipoImpegnativa.ACC:
                    r = "ACC";
                    break;
                case TipoImpegnativa.TER:
                    r = "TER";
                    break;
                case TipoImpegnativa.RIA:
                    r = "RIA";
                    break;
            }
            return r;
        }

        /// <summary>
        /// Every unmatched string, including null and empty, becomes NonRevocato, so a missing code
        /// reads as an affiliation never revoked or suspended. Matching is case-sensitive.
        /// </summary>
        public static StatoAffiliazione ConvertStatoRevoca(string revoca_o_sosp)
        {
            switch (revoca_o_sosp)
            {
                case "R":return StatoAffiliazione.Revocato;
                case "S":return StatoAffiliazione.Scadenza;
                case "A": return StatoAffiliazione.Altro;
                case "Q": return StatoAffiliazione.Ultraquattordicenne;
                case "T": return StatoAffiliazione.Trasferito;
                case "M": return StatoAffiliazione.Militare;
                case "D": return StatoAffiliazione.Deceduto;
                default: return StatoAffiliazione.NonRevocato;
            }
        }

        /// <summary>
        /// NonRevocato has no letter and, like any unlisted value, returns null.
        /// ConvertStatoRevoca(string) maps that null back to NonRevocato.
        /// </summary>
        public static string ConvertStatoRevoca(StatoAffiliazione s)
        {
            switch (s)
            {
                case StatoAffiliazione.Scadenza:return "S";
                case StatoAffiliazione.Revocato:return "R";
                case StatoAffiliazione.Altro: return "A";
                case StatoAffiliazione.Ultraquattordicenne: return "Q";
                case StatoAffiliazione.Trasferito: return "T";
                case StatoAffiliazione.Militare: return "M";
                case StatoAffiliazione.Deceduto: return "D";
                default: return null;
            }
        }

        /// <summary>
        /// A null argument matches no case and returns null, as does an unlisted value.
        /// </summary>
        public static string ConvertConvenzione(Convenzione? c)
        {
            switch (c)
            {
                case Convenzione.SSN: return "S";
                case Convenzione.Speciali: return "E";
                case Convenzione.Libera_Professione: return "L";
                case Convenzione.Altro: return "A";
                default: return null;
            }
        }

        /// <summary>
        /// Exact, case-sensitive inverse of ConvertConvenzione(Convenzione?); any other string
        /// gives null.
        /// </summary>
        public static Convenzione? ConvertConvenzione(string s)
        {
            switch (s)
            {
                case "S": return Convenzione.SSN;
                case "E": return Convenzione.Speciali;
                case "L": return Convenzione.Libera_Professione;
                case "A": return Convenzione.Altro;
                default: return null;
            }
        }

        /// <summary>
        /// Looks up a two-letter prefix from a three-character numeric code. The code must keep its
        /// leading zeros, so "10" or "41" will not match "010" or "041". An unknown or null code
        /// returns an empty string, not null.
        /// </summary>
        public static string GetPrefissoRegione(string codiceRegione)
        {
            string s = "";
            switch (codiceRegione)
            {
                case "130": s = "IZ";break;
                case "170": s = "NB";break;
                case "041": s = "CB";break;
                case "150": s = "CC";break;
                case "080": s = "IS";break;
                case "060": s = "FV";break;
                case "120": s = "LA";break;
                case "070": s = "IL";break;
                case "030": s = "LS";break;
                case "110": s = "CM";break;
                case "140": s = "CL";break;
                case "010": s = "CP";break;
                case "160": s = "PU";break;
                case "200": s = "SA";break;
                case "190": s = "NS";break;
                case "090": s = "CT";break;
                case "042": s = "IA";break;
                case "100": s = "IU";break;
                case "020": s = "VD";break;
                case "050": s = "CV";break;
            }
            return s;
        }

        /// <summary>
        /// Null input and unlisted values leave r null.
        /// </summary>
        public static string ConvertAssociabilita(TipoAssociabilita? tass)
        {
            string r = null;
            if (tass.HasValue)
                switch (tass.Value)
                {
                    case TipoAssociabilita.Associabile:
                        r = "A";
                        break;
                    case TipoAssociabilita.UsoInterno:
                        r = "X";
                        break;
                    case TipoAssociabilita.NonAssociabile:
                        r = "N";
                        break;
                    case TipoAssociabilita.StampaSingola:
                        r = "S";
                        break;
                }
            return r;
        }

        /// <summary>
        /// Uses ToUpperInvariant, so "a" and "A" decode alike whatever the current culture; null,
        /// empty and unknown text give null.
        /// </summary>
        public static TipoAssociabilita? ConvertAssociabilita(string tass)
        {
            TipoAssociabilita? t = null;
            if (string.IsNullOrEmpty(tass) == false)
                switch (tass.ToUpperInvariant())
                {
                    case "A":
                        t = TipoAssociabilita.Associabile;
                        break;
                    case "X":
                        t = TipoAssociabilita.UsoInterno;
                        break;
                    case "N":
                        t = TipoAssociabilita.NonAssociabile;
                        break;
                    case "S":
                        t = TipoAssociabilita.StampaSingola;
                        break;
                }
            return t;
        }

        /// <summary>
        /// NonRegistrata and any unlisted value both encode as an empty string; the other members
        /// take one digit each, from 0 to 6.
        /// </summary>
        public static string ConvertPrivacySole(PrivacySole sole)
        {
            string s = string.Empty;
            switch (sole)
            {
                case PrivacySole.NonRegistrata:
                    s = "";
                    break;
                case PrivacySole.Negato:
                    s = "0";
                    break;
                case PrivacySole.Revocato:
                    s = "1";
                    break;
                case PrivacySole.RevocatoConCancellazione:
                    s = "2";
                    break;
                case PrivacySole.Scaduto:
                    s = "3";
                    break;
                case PrivacySole.Livello0:
                    s = "4";
                    break;
                case PrivacySole.Livello1:
                    s = "5";
                    break;
                case PrivacySole.Livello2:
                    s = "6";
                    break;
            }
            return s;
        }

        /// <summary>
        /// Null or empty input means NonRegistrata, and the switch below matches neither, so that
        /// value reaches the return. Any other string outside 0 to 6 gives null, so an unknown code
        /// is not treated as unregistered the way empty input is.
        /// </summary>
        public static PrivacySole? ConvertPrivacySole(string sole)
        {
            PrivacySole? p = null;
            if (string.IsNullOrEmpty(sole))
                p = PrivacySole.NonRegistrata;
            switch (sole)
            {
                case "0":
                    p = PrivacySole.Negato;
                    break;
                case "1":
                    p = PrivacySole.Revocato;
                    break;
                case "2":
                    p = PrivacySole.RevocatoConCancellazione;
                    break;
                case "3":
                    p = PrivacySole.Scaduto;
                    break;
                case "4":
                    p = PrivacySole.Livello0;
                    break;
                case "5":
                    p = PrivacySole.Livello1;
                    break;
                case "6":
                    p = PrivacySole.Livello2;
                    break;
            }
            return p;
        }
    }
}
