/*
 * Writes a run of output elements for one patient. Cap, Citta and Prov each hold a value found by
 * walking from the document root down to the patient element whose attribute matches
 * io_id_paziente, then into its address data. OscuramDati, NumTessSasn, SocNavigaz,
 * TipoPrescrizione and AddonListTitolarePaziente are set from flags and values under the current
 * node. WriteCapAndCitta writes the first two elements and calls WriteProvAndPatientFlags, which writes
 * the rest and hands control on to WriteBrancaAndCodEsenzione, so the elements always come out in a
 * fixed order. tipo_indirizzo chooses which address child
 * is searched, and each lookup keeps only the first match in document order, with an empty string
 * as the fallback.
 */
#pragma warning disable 1591

using System;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

/// <summary>
/// This class contains compiled representation of a XSLT stylesheet.
/// </summary>
public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF
{
    
    /// <summary>
    /// WriteCapAndCitta writes Cap and Citta for the patient identified by io_id_paziente and then calls
    /// WriteProvAndPatientFlags with
    /// every parameter. codice_pacc, motivo, codRegione, referring_doctor_contratto and testata_2
    /// are only forwarded. WriteProvAndPatientFlags takes the same values in a different positional
    /// order, so any change
    /// to either signature must keep the argument order at the call site in step.
    /// </summary>
    private static void WriteCapAndCitta(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator tipo_indirizzo, XPathNavigator codice_pacc, XPathNavigator motivo, XPathNavigator io_id_paziente, XPathNavigator codRegione, XPathNavigator referring_doctor_contratto, XPathNavigator testata_2)
    {
        // Every iterator and navigator is declared up front and reused. Each Create call rebinds
        // an iterator to a new parent, so the nested loops below re-create the inner iterators
        // once per outer match.
        ElementContentIterator capFlagIterator = new ElementContentIterator();
        ElementContentIterator capResidenceRootIterator = new ElementContentIterator();
        XPathNavigator capResidenceRootNavigator = default(XPathNavigator);
        ElementContentIterator capResidenceGroupIterator = new ElementContentIterator();
        ElementContentIterator capResidencePatientIterator = new ElementContentIterator();
        XPathNavigator capResidencePatientNavigator = default(XPathNavigator);
        ElementContentIterator capResidenceDataIterator = new ElementContentIterator();
        ElementContentIterator capResidenceAddressIterator = new ElementContentIterator();
        ElementContentIterator capResidenceItemIterator = new ElementContentIterator();
        ElementContentIterator capResidenceValueIterator = new ElementContentIterator();
        ElementContentIterator capDomicileRootIterator = new ElementContentIterator();
        XPathNavigator capDomicileRootNavigator = default(XPathNavigator);
        ElementContentIterator capDomicileGroupIterator = new ElementContentIterator();
        ElementContentIterator capDomicilePatientIterator = new ElementContentIterator();
        XPathNavigator capDomicilePatientNavigator = default(XPathNavigator);
        ElementContentIterator capDomicileDataIterator = new ElementContentIterator();
        ElementContentIterator capDomicileAddressIterator = new ElementContentIterator();
        ElementContentIterator capDomicileItemIterator = new ElementContentIterator();
        ElementContentIterator capDomicileValueIterator = new ElementContentIterator();
        ElementContentIterator cittaFlagIterator = new ElementContentIterator();
        ElementContentIterator cittaResidenceRootIterator = new ElementContentIterator();
        XPathNavigator cittaResidenceRootNavigator = default(XPathNavigator);
        ElementContentIterator cittaResidenceGroupIterator = new ElementContentIterator();
        ElementContentIterator cittaResidencePatientIterator = new ElementContentIterator();
        XPathNavigator cittaResidencePatientNavigator = default(XPathNavigator);
        ElementContentIterator cittaResidenceDataIterator = new ElementContentIterator();
        ElementContentIterator cittaResidenceAddressIterator = new ElementContentIterator();
        ElementContentIterator cittaResidenceItemIterator = new ElementContentIterator();
        ElementContentIterator cittaResidenceValueIterator = new ElementContentIterator();
        ElementContentIterator cittaDomicileRootIterator = new ElementContentIterator();
        XPathNavigator cittaDomicileRootNavigator = default(XPathNavigator);
        ElementContentIterator cittaDomicileGroupIterator = new ElementContentIterator();
        ElementContentIterator cittaDomicilePatientIterator = new ElementContentIterator();
        XPathNavigator cittaDomicilePatientNavigator = default(XPathNavigator);
        ElementContentIterator cittaDomicileDataIterator = new ElementContentIterator();
        ElementContentIterator cittaDomicileAddressIterator = new ElementContentIterator();
        ElementContentIterator cittaDomicileItemIterator = new ElementContentIterator();
        ElementContentIterator cittaDomicileValueIterator = new ElementContentIterator();
        // All writes go to the runtime's single output, so the order of the Write calls across
        // WriteCapAndCitta, WriteProvAndPatientFlags and WriteBrancaAndCodEsenzione is the order of the
        // elements in the result.
        XmlQueryOutput output = runtime.Output;
        // Cap is always opened and closed. It only receives text when the flag check passes;
        // otherwise it comes out as an empty element.
        output.WriteStartElementLocalName("Cap");
        // The child elements of current named by atomized names 34 (local name) and 1 (namespace)
        // act as a flag that also drives OscuramDati in WriteProvAndPatientFlags.
        capFlagIterator.Create(current, runtime.GetAtomizedName(34), runtime.GetAtomizedName(1));
        bool writeCap = false;
        // writeCap becomes true as soon as any flag child has a value other than the exact string
        // "true", and it stays false when there is no flag child. Example: a single flag "false"
        // gives true, a single "true" gives false, and flags "true","x" give true because the
        // second differs.
        while (!writeCap && capFlagIterator.MoveNext())
        {
            writeCap = !string.Equals(capFlagIterator.Current.Value, "true");
        }

        if (writeCap)
        {
            // Content is started only in this branch; when writeCap is false this call and the
            // text below are skipped entirely.
            output.StartElementContentUnchecked();
            // cap stays empty unless the search finds a value, so a patient with no matching
            // address still produces Cap with empty text rather than no element.
            string cap = "";
            bool capFound = false;
            // Only the exact ordinal string "R" takes this branch; "r", an empty value or any
            // other code falls to the else branch. The two branches differ only in the address
            // child they read: atomized name 30 here, 33 in the else branch.
            if (string.Equals(tipo_indirizzo.Value, "R"))
            {
                // The search starts at the document root of current, not at current itself, so the
                // patient lookup covers the whole input wherever current sits.
                capResidenceRootNavigator = SyncToNavigator(capResidenceRootNavigator, current);
                capResidenceRootNavigator.MoveToRoot();
                capResidenceRootIterator.Create(capResidenceRootNavigator, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                // Every loop condition repeats !capFound, so the first value found stops all the
                // levels at once and the result is the first match in document order.
                while (!capFound && capResidenceRootIterator.MoveNext())
                {
                    capResidenceGroupIterator.Create(capResidenceRootIterator.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                    while (!capFound && capResidenceGroupIterator.MoveNext())
                    {
                        // The candidate patient elements are the children named by atomized name
                        // 6, under each group named 5, under each top element named 4.
                        capResidencePatientIterator.Create(capResidenceGroupIterator.Current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
                        while (!capFound && capResidencePatientIterator.MoveNext())
                        {
                            // The navigator is re-synced to each candidate before MoveToAttribute.
                            // A successful MoveToAttribute leaves it on the attribute, and the
                            // next candidate must start from an element.
                            capResidencePatientNavigator = SyncToNavigator(capResidencePatientNavigator, capResidencePatientIterator.Current);
                            // A candidate qualifies only when it has the attribute named by
                            // atomized name 3 and that value equals io_id_paziente's value
                            // exactly. Candidates without the attribute are skipped, and if none
                            // match, cap stays empty.
                            if (capResidencePatientNavigator.MoveToAttribute(runtime.GetAtomizedName(3), runtime.GetAtomizedName(1)) && string.Equals(capResidencePatientNavigator.Value, io_id_paziente.Value))
                            {
                                // The child walk starts from the iterator's Current rather than
                                // from the navigator, because the navigator now sits on the
                                // attribute, which has no element children.
                                capResidenceDataIterator.Create(capResidencePatientIterator.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                                while (!capFound && capResidenceDataIterator.MoveNext())
                                {
                                    capResidenceAddressIterator.Create(capResidenceDataIterator.Current, runtime.GetAtomizedName(30), runtime.GetAtomizedName(1));
                                    while (!capFound && capResidenceAddressIterator.MoveNext())
                                    {
                                        capResidenceItemIterator.Create(capResidenceAddressIterator.Current, runtime.GetAtomizedName(31), runtime.GetAtomizedName(1));
                                        while (!capFound && capResidenceItemIterator.MoveNext())
                                        {
                                            // Only the first child named by atomized name 36 of
                                            // each item is read. An item without one is passed
                                            // over, and the loop moves on to the next item.
                                            capResidenceValueIterator.Create(capResidenceItemIterator.Current, runtime.GetAtomizedName(36), runtime.GetAtomizedName(1));
                                            if (capResidenceValueIterator.MoveNext())
                                            {
                                                cap = capResidenceValueIterator.Current.Value;
                                                // Setting capFound ends this item loop and, through
                                                // the loop conditions, every enclosing loop, so
                                                // later patients or addresses cannot overwrite the
                                                // value.
                                                capFound = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // This is the same walk as the R branch, with the same patient match, but it
                // descends into address children named by atomized name 33 instead of 30.
                capDomicileRootNavigator = SyncToNavigator(capDomicileRootNavigator, current);
                capDomicileRootNavigator.MoveToRoot();
                capDomicileRootIterator.Create(capDomicileRootNavigator, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                while (!capFound && capDomicileRootIterator.MoveNext())
                {
                    capDomicileGroupIterator.Create(capDomicileRootIterator.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                    while (!capFound && capDomicileGroupIterator.MoveNext())
                    {
                        capDomicilePatientIterator.Create(capDomicileGroupIterator.Current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
                        while (!capFound && capDomicilePatientIterator.MoveNext())
                        {
                            capDomicilePatientNavigator = SyncToNavigator(capDomicilePatientNavigator, capDomicilePatientIterator.Current);
                            if (capDomicilePatientNavigator.MoveToAttribute(runtime.GetAtomizedName(3), runtime.GetAtomizedName(1)) && string.Equals(capDomicilePatientNavigator.Value, io_id_paziente.Value))
                            {
                                capDomicileDataIterator.Create(capDomicilePatientIterator.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                                while (!capFound && capDomicileDataIterator.MoveNext())
                                {
                                    capDomicileAddressIterator.Create(capDomicileDataIterator.Current, runtime.GetAtomizedName(33), runtime.GetAtomizedName(1));
                                    while (!capFound && capDomicileAddressIterator.MoveNext())
                                    {
                                        capDomicileItemIterator.Create(capDomicileAddressIterator.Current, runtime.GetAtomizedName(31), runtime.GetAtomizedName(1));
                                        while (!capFound && capDomicileItemIterator.MoveNext())
                                        {
                                            capDomicileValueIterator.Create(capDomicileItemIterator.Current, runtime.GetAtomizedName(36), runtime.GetAtomizedName(1));
                                            if (capDomicileValueIterator.MoveNext())
                                            {
                                                cap = capDomicileValueIterator.Current.Value;
                                                capFound = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The value is written whether or not a match was found, so writeCap true with no
            // match yields an element holding an empty string.
            output.WriteStringUnchecked(cap);
        }

        // Cap is closed on both paths; when writeCap was false it never got content and is written
        // empty.
        output.WriteEndElement();
        output.WriteStartElementLocalName("Citta");
        // Citta uses the same flag children and the same rule as Cap, so Cap and Citta either both
        // receive content or both stay empty.
        cittaFlagIterator.Create(current, runtime.GetAtomizedName(34), runtime.GetAtomizedName(1));
        bool writeCitta = false;
        while (!writeCitta && cittaFlagIterator.MoveNext())
        {
            writeCitta = !string.Equals(cittaFlagIterator.Current.Value, "true");
        }

        if (writeCitta)
        {
            output.StartElementContentUnchecked();
            string citta = "";
            bool cittaFound = false;
            // The Citta search repeats the Cap walk step for step and differs only in the final
            // child: atomized name 37 instead of 36. Each search stops at the first item that has
            // its own child, so Cap and Citta can come from different items when an item lacks one
            // of them.
            if (string.Equals(tipo_indirizzo.Value, "R"))
            {
                cittaResidenceRootNavigator = SyncToNavigator(cittaResidenceRootNavigator, current);
                cittaResidenceRootNavigator.MoveToRoot();
                cittaResidenceRootIterator.Create(cittaResidenceRootNavigator, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                while (!cittaFound && cittaResidenceRootIterator.MoveNext())
                {
                    cittaResidenceGroupIterator.Create(cittaResidenceRootIterator.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                    while (!cittaFound && cittaResidenceGroupIterator.MoveNext())
                    {
                        cittaResidencePatientIterator.Create(cittaResidenceGroupIterator.Current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
                        while (!cittaFound && cittaResidencePatientIterator.MoveNext())
                        {
                            cittaResidencePatientNavigator = SyncToNavigator(cittaResidencePatientNavigator, cittaResidencePatientIterator.Current);
                            if (cittaResidencePatientNavigator.MoveToAttribute(runtime.GetAtomizedName(3), runtime.GetAtomizedName(1)) && string.Equals(cittaResidencePatientNavigator.Value, io_id_paziente.Value))
                            {
                                cittaResidenceDataIterator.Create(cittaResidencePatientIterator.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                                while (!cittaFound && cittaResidenceDataIterator.MoveNext())
                                {
                                    cittaResidenceAddressIterator.Create(cittaResidenceDataIterator.Current, runtime.GetAtomizedName(30), runtime.GetAtomizedName(1));
                                    while (!cittaFound && cittaResidenceAddressIterator.MoveNext())
                                    {
                                        cittaResidenceItemIterator.Create(cittaResidenceAddressIterator.Current, runtime.GetAtomizedName(31), runtime.GetAtomizedName(1));
                                        while (!cittaFound && cittaResidenceItemIterator.MoveNext())
                                        {
                                            // The same first-child rule as Cap applies: an item
                                            // with no child named 37 is passed over.
                                            cittaResidenceValueIterator.Create(cittaResidenceItemIterator.Current, runtime.GetAtomizedName(37), runtime.GetAtomizedName(1));
                                            if (cittaResidenceValueIterator.MoveNext())
                                            {
                                                citta = cittaResidenceValueIterator.Current.Value;
                                                cittaFound = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                cittaDomicileRootNavigator = SyncToNavigator(cittaDomicileRootNavigator, current);
                cittaDomicileRootNavigator.MoveToRoot();
                cittaDomicileRootIterator.Create(cittaDomicileRootNavigator, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                while (!cittaFound && cittaDomicileRootIterator.MoveNext())
                {
                    cittaDomicileGroupIterator.Create(cittaDomicileRootIterator.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                    while (!cittaFound && cittaDomicileGroupIterator.MoveNext())
                    {
                        cittaDomicilePatientIterator.Create(cittaDomicileGroupIterator.Current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
                        while (!cittaFound && cittaDomicilePatientIterator.MoveNext())
                        {
                            cittaDomicilePatientNavigator = SyncToNavigator(cittaDomicilePatientNavigator, cittaDomicilePatientIterator.Current);
                            if (cittaDomicilePatientNavigator.MoveToAttribute(runtime.GetAtomizedName(3), runtime.GetAtomizedName(1)) && string.Equals(cittaDomicilePatientNavigator.Value, io_id_paziente.Value))
                            {
                                cittaDomicileDataIterator.Create(cittaDomicilePatientIterator.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                                while (!cittaFound && cittaDomicileDataIterator.MoveNext())
                                {
                                    // As in the Cap search, the non-R branch reads address
                                    // children named by atomized name 33.
                                    cittaDomicileAddressIterator.Create(cittaDomicileDataIterator.Current, runtime.GetAtomizedName(33), runtime.GetAtomizedName(1));
                                    while (!cittaFound && cittaDomicileAddressIterator.MoveNext())
                                    {
                                        cittaDomicileItemIterator.Create(cittaDomicileAddressIterator.Current, runtime.GetAtomizedName(31), runtime.GetAtomizedName(1));
                                        while (!cittaFound && cittaDomicileItemIterator.MoveNext())
                                        {
                                            cittaDomicileValueIterator.Create(cittaDomicileItemIterator.Current, runtime.GetAtomizedName(37), runtime.GetAtomizedName(1));
                                            if (cittaDomicileValueIterator.MoveNext())
                                            {
                                                citta = cittaDomicileValueIterator.Current.Value;
                                                cittaFound = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // As with Cap, the text is written even when no value was found.
            output.WriteStringUnchecked(citta);
        }

        output.WriteEndElement();
        // The arguments are reordered here to match WriteProvAndPatientFlags's parameter list. All of
        // them share the
        // XPathNavigator type, so passing them in WriteCapAndCitta's own order would compile and silently swap
        // values such as testata_2 and tipo_indirizzo.
        WriteProvAndPatientFlags(runtime, current, testata_2, referring_doctor_contratto, codRegione, io_id_paziente, motivo, codice_pacc, tipo_indirizzo);
    }
    
    /// <summary>
    /// WriteProvAndPatientFlags writes Prov, OscuramDati, NumTessSasn, SocNavigaz, TipoPrescrizione and
    /// AddonListTitolarePaziente in that order. It then builds a text fragment and calls
    /// WriteBrancaAndCodEsenzione with the
    /// parameters in yet another order.
    /// </summary>
    private static void WriteProvAndPatientFlags(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator testata_2, XPathNavigator referring_doctor_contratto, XPathNavigator codRegione, XPathNavigator io_id_paziente, XPathNavigator motivo, XPathNavigator codice_pacc, XPathNavigator tipo_indirizzo)
    {
        ElementContentIterator provFlagIterator = new ElementContentIterator();
        ElementContentIterator provResidenceRootIterator = new ElementContentIterator();
        XPathNavigator provResidenceRootNavigator = default(XPathNavigator);
        ElementContentIterator provResidenceGroupIterator = new ElementContentIterator();
        ElementContentIterator provResidencePatientIterator = new ElementContentIterator();
        XPathNavigator provResidencePatientNavigator = default(XPathNavigator);
        ElementContentIterator provResidenceDataIterator = new ElementContentIterator();
        ElementContentIterator provResidenceAddressIterator = new ElementContentIterator();
        ElementContentIterator provResidenceItemIterator = new ElementContentIterator();
        ElementContentIterator provResidenceValueIterator = new ElementContentIterator();
        ElementContentIterator provDomicileRootIterator = new ElementContentIterator();
        XPathNavigator provDomicileRootNavigator = default(XPathNavigator);
        ElementContentIterator provDomicileGroupIterator = new ElementContentIterator();
        ElementContentIterator provDomicilePatientIterator = new ElementContentIterator();
        XPathNavigator provDomicilePatientNavigator = default(XPathNavigator);
        ElementContentIterator provDomicileDataIterator = new ElementContentIterator();
        ElementContentIterator provDomicileAddressIterator = new ElementContentIterator();
        ElementContentIterator provDomicileItemIterator = new ElementContentIterator();
        ElementContentIterator provDomicileValueIterator = new ElementContentIterator();
        ElementContentIterator oscuramFlagIterator = new ElementContentIterator();
        ElementContentIterator tessNaIterator = new ElementContentIterator();
        ElementContentIterator tessNdIterator = new ElementContentIterator();
        ElementContentIterator tessValueIterator = new ElementContentIterator();
        ElementContentIterator socNavigazNaIterator = new ElementContentIterator();
        ElementContentIterator socNavigazNdIterator = new ElementContentIterator();
        ElementContentIterator socNavigazValueIterator = new ElementContentIterator();
        ElementContentIterator tipoPrescrizioneIterator = new ElementContentIterator();
        ElementContentIterator addonRootIterator = new ElementContentIterator();
        XPathNavigator addonRootNavigator = default(XPathNavigator);
        ElementContentIterator addonGroupIterator = new ElementContentIterator();
        ElementContentIterator addonEntryIterator = new ElementContentIterator();
        ElementContentIterator addonItemIterator = new ElementContentIterator();
        ElementContentIterator addonValueIterator = new ElementContentIterator();
        ElementContentIterator rtfValueIterator = new ElementContentIterator();
        XmlQueryOutput output = runtime.Output;
        // Prov is always present in the output; like Cap, it is written empty when the flag check
        // fails.
        output.WriteStartElementLocalName("Prov");
        // Prov uses the same flag rule as Cap and Citta, so the three address elements get content
        // together or not at all.
        provFlagIterator.Create(current, runtime.GetAtomizedName(34), runtime.GetAtomizedName(1));
        bool writeProv = false;
        while (!writeProv && provFlagIterator.MoveNext())
        {
            writeProv = !string.Equals(provFlagIterator.Current.Value, "true");
        }

        if (writeProv)
        {
            output.StartElementContentUnchecked();
            string prov = "";
            bool provFound = false;
            // Prov repeats the address walk, with tipo_indirizzo choosing address child 30 for "R"
            // and 33 otherwise. The value comes from the first item child named by atomized name
            // 38.
            if (string.Equals(tipo_indirizzo.Value, "R"))
            {
                provResidenceRootNavigator = SyncToNavigator(provResidenceRootNavigator, current);
                provResidenceRootNavigator.MoveToRoot();
                provResidenceRootIterator.Create(provResidenceRootNavigator, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                while (!provFound && provResidenceRootIterator.MoveNext())
                {
                    provResidenceGroupIterator.Create(provResidenceRootIterator.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                    while (!provFound && provResidenceGroupIterator.MoveNext())
                    {
                        provResidencePatientIterator.Create(provResidenceGroupIterator.Current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
                        while (!provFound && provResidencePatientIterator.MoveNext())
                        {
                            provResidencePatientNavigator = SyncToNavigator(provResidencePatientNavigator, provResidencePatientIterator.Current);
                            if (provResidencePatientNavigator.MoveToAttribute(runtime.GetAtomizedName(3), runtime.GetAtomizedName(1)) && string.Equals(provResidencePatientNavigator.Value, io_id_paziente.Value))
                            {
                                provResidenceDataIterator.Create(provResidencePatientIterator.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                                while (!provFound && provResidenceDataIterator.MoveNext())
                                {
                                    provResidenceAddressIterator.Create(provResidenceDataIterator.Current, runtime.GetAtomizedName(30), runtime.GetAtomizedName(1));
                                    while (!provFound && provResidenceAddressIterator.MoveNext())
                                    {
                                        provResidenceItemIterator.Create(provResidenceAddressIterator.Current, runtime.GetAtomizedName(31), runtime.GetAtomizedName(1));
                                        while (!provFound && provResidenceItemIterator.MoveNext())
                                        {
                                            provResidenceValueIterator.Create(provResidenceItemIterator.Current, runtime.GetAtomizedName(38), runtime.GetAtomizedName(1));
                                            if (provResidenceValueIterator.MoveNext())
                                            {
                                                prov = provResidenceValueIterator.Current.Value;
                                                provFound = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                provDomicileRootNavigator = SyncToNavigator(provDomicileRootNavigator, current);
                provDomicileRootNavigator.MoveToRoot();
                provDomicileRootIterator.Create(provDomicileRootNavigator, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                while (!provFound && provDomicileRootIterator.MoveNext())
                {
                    provDomicileGroupIterator.Create(provDomicileRootIterator.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                    while (!provFound && provDomicileGroupIterator.MoveNext())
                    {
                        provDomicilePatientIterator.Create(provDomicileGroupIterator.Current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
                        while (!provFound && provDomicilePatientIterator.MoveNext())
                        {
                            provDomicilePatientNavigator = SyncToNavigator(provDomicilePatientNavigator, provDomicilePatientIterator.Current);
                            if (provDomicilePatientNavigator.MoveToAttribute(runtime.GetAtomizedName(3), runtime.GetAtomizedName(1)) && string.Equals(provDomicilePatientNavigator.Value, io_id_paziente.Value))
                            {
                                provDomicileDataIterator.Create(provDomicilePatientIterator.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                                while (!provFound && provDomicileDataIterator.MoveNext())
                                {
                                    provDomicileAddressIterator.Create(provDomicileDataIterator.Current, runtime.GetAtomizedName(33), runtime.GetAtomizedName(1));
                                    while (!provFound && provDomicileAddressIterator.MoveNext())
                                    {
                                        provDomicileItemIterator.Create(provDomicileAddressIterator.Current, runtime.GetAtomizedName(31), runtime.GetAtomizedName(1));
                                        while (!provFound && provDomicileItemIterator.MoveNext())
                                        {
                                            provDomicileValueIterator.Create(provDomicileItemIterator.Current, runtime.GetAtomizedName(38), runtime.GetAtomizedName(1));
                                            if (provDomicileValueIterator.MoveNext())
                                            {
                                                prov = provDomicileValueIterator.Current.Value;
                                                provFound = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The text is written even when empty, matching Cap and Citta.
            output.WriteStringUnchecked(prov);
        }

        output.WriteEndElement();
        output.WriteStartElementLocalName("OscuramDati");
        // OscuramDati reads the same flag children as the address elements but with the opposite
        // test: it is set when any flag equals "true".
        oscuramFlagIterator.Create(current, runtime.GetAtomizedName(34), runtime.GetAtomizedName(1));
        bool oscurato = false;
        while (!oscurato && oscuramFlagIterator.MoveNext())
        {
            // Example: a single flag "true" makes oscurato true and leaves Cap, Citta and Prov
            // empty. A single flag "false" leaves oscurato false and fills the address elements.
            // Flags "true" and "false" together satisfy both conditions.
            oscurato = string.Equals(oscuramFlagIterator.Current.Value, "true");
        }

        if (oscurato)
        {
            output.StartElementContentUnchecked();
            // The constant "1" is the only content OscuramDati ever receives; otherwise the
            // element is written empty.
            output.WriteStringUnchecked("1");
        }

        // OscuramDati is closed on both paths, so it is always present in the output.
        output.WriteEndElement();
        // The children named by atomized name 26 are scanned for "NA" first and, only if none
        // matched, scanned again for "ND". The net rule is that any child equal to either string
        // enables the value.
        tessNaIterator.Create(current, runtime.GetAtomizedName(26), runtime.GetAtomizedName(1));
        bool writeTess = false;
        while (!writeTess && tessNaIterator.MoveNext())
        {
            writeTess = string.Equals(tessNaIterator.Current.Value, "NA");
        }

        // Example: values "X" then "ND" fail the first scan and match the second. A value "na"
        // matches neither, because the comparison is ordinal and case-sensitive.
        if (!writeTess)
        {
            tessNdIterator.Create(current, runtime.GetAtomizedName(26), runtime.GetAtomizedName(1));
            while (!writeTess && tessNdIterator.MoveNext())
            {
                writeTess = string.Equals(tessNdIterator.Current.Value, "ND");
            }
        }

        // Both branches open NumTessSasn, so the element is always present; only the enabled
        // branch gives it text.
        if (writeTess)
        {
            output.WriteStartElementLocalName("NumTessSasn");
            output.StartElementContentUnchecked();
            tessValueIterator.Create(current, runtime.GetAtomizedName(39), runtime.GetAtomizedName(1));
            // The first child named by atomized name 39 supplies the text. If there is none, an
            // empty string is written, so even an enabled element can be empty.
            output.WriteStringUnchecked(tessValueIterator.MoveNext() ? tessValueIterator.Current.Value : "");
        }
        else
        {
            // With neither "NA" nor "ND" present, the element is opened without content and closed
            // empty below.
            output.WriteStartElementLocalName("NumTessSasn");
        }

        output.WriteEndElement();
        // SocNavigaz follows exactly the NumTessSasn rule over the same children named by atomized
        // name 26, so the two elements are always enabled together. Only the source child differs:
        // atomized name 40.
        socNavigazNaIterator.Create(current, runtime.GetAtomizedName(26), runtime.GetAtomizedName(1));
        bool writeSocNavigaz = false;
        while (!writeSocNavigaz && socNavigazNaIterator.MoveNext())
        {
            writeSocNavigaz = string.Equals(socNavigazNaIterator.Current.Value, "NA");
        }

        if (!writeSocNavigaz)
        {
            socNavigazNdIterator.Create(current, runtime.GetAtomizedName(26), runtime.GetAtomizedName(1));
            while (!writeSocNavigaz && socNavigazNdIterator.MoveNext())
            {
                writeSocNavigaz = string.Equals(socNavigazNdIterator.Current.Value, "ND");
            }
        }

        if (writeSocNavigaz)
        {
            output.WriteStartElementLocalName("SocNavigaz");
            output.StartElementContentUnchecked();
            // As with NumTessSasn, only the first matching child is read, and a missing one gives
            // an empty string.
            socNavigazValueIterator.Create(current, runtime.GetAtomizedName(40), runtime.GetAtomizedName(1));
            output.WriteStringUnchecked(socNavigazValueIterator.MoveNext() ? socNavigazValueIterator.Current.Value : "");
        }
        else
        {
            output.WriteStartElementLocalName("SocNavigaz");
        }

        output.WriteEndElement();
        // TipoPrescrizione always has content, and that content is one of only two values.
        output.WriteStartElementLocalName("TipoPrescrizione");
        output.StartElementContentUnchecked();
        tipoPrescrizioneIterator.Create(current, runtime.GetAtomizedName(41), runtime.GetAtomizedName(1));
        bool isF = false;
        while (!isF && tipoPrescrizioneIterator.MoveNext())
        {
            // Any child named by atomized name 41 equal to "F" selects "F"; anything else,
            // including no such child, yields "P". Example: values "P","F" give "F", while a
            // single "f" gives "P".
            isF = string.Equals(tipoPrescrizioneIterator.Current.Value, "F");
        }

        output.WriteStringUnchecked(isF ? "F" : "P");
        output.WriteEndElement();
        // Content is always started here, so the element holds an empty string when no value
        // exists.
        output.WriteStartElementLocalName("AddonListTitolarePaziente");
        output.StartElementContentUnchecked();
        string addon = "";
        bool addonFound = false;
        addonRootNavigator = SyncToNavigator(addonRootNavigator, current);
        addonRootNavigator.MoveToRoot();
        // This walk has no attribute check. It takes the first child named by atomized name 42
        // found under root, then 4, 12, 18 and 14 in document order, independent of
        // io_id_paziente.
        addonRootIterator.Create(addonRootNavigator, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
        while (!addonFound && addonRootIterator.MoveNext())
        {
            addonGroupIterator.Create(addonRootIterator.Current, runtime.GetAtomizedName(12), runtime.GetAtomizedName(1));
            while (!addonFound && addonGroupIterator.MoveNext())
            {
                addonEntryIterator.Create(addonGroupIterator.Current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(1));
                while (!addonFound && addonEntryIterator.MoveNext())
                {
                    addonItemIterator.Create(addonEntryIterator.Current, runtime.GetAtomizedName(14), runtime.GetAtomizedName(1));
                    while (!addonFound && addonItemIterator.MoveNext())
                    {
                        addonValueIterator.Create(addonItemIterator.Current, runtime.GetAtomizedName(42), runtime.GetAtomizedName(1));
                        // Items lacking the target child are passed over; the first item that has
                        // one ends every loop through addonFound.
                        if (addonValueIterator.MoveNext())
                        {
                            addon = addonValueIterator.Current.Value;
                            addonFound = true;
                        }
                    }
                }
            }
        }

        // The text is written even when empty, so AddonListTitolarePaziente is never a self-closed
        // element with no content started.
        output.WriteStringUnchecked(addon);
        output.WriteEndElement();
        // The same children named by atomized name 41 that set TipoPrescrizione feed
        // WriteBrancaAndCodEsenzione, but here
        // only the first one is used, with no search for "F". Example: values "P","F" make
        // TipoPrescrizione "F" while WriteBrancaAndCodEsenzione receives "P".
        rtfValueIterator.Create(current, runtime.GetAtomizedName(41), runtime.GetAtomizedName(1));
        // The first child's value, or an empty string, is wrapped as a text fragment and passed to
        // WriteBrancaAndCodEsenzione in the third position. The other parameters follow its own order,
        // which differs from both WriteCapAndCitta and WriteProvAndPatientFlags.
        WriteBrancaAndCodEsenzione(runtime, current, runtime.TextRtfConstruction(rtfValueIterator.MoveNext() ? rtfValueIterator.Current.Value : "", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl"), tipo_indirizzo, codice_pacc, motivo, io_id_paziente, codRegione, referring_doctor_contratto, testata_2);
    }
}

#pragma warning restore 1591
