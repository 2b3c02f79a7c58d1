public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF
{
  /// <summary>
  /// Writes the ProvAssistito and AslAssistito elements and then hands on to
  /// WriteIndicazionePrescr, which continues the chain of writers. Each writer emits its own
  /// elements in a fixed order and then calls the next one, so the order of the output elements is
  /// set by this call chain. The long parameter list is passed along unchanged so that later
  /// writers can read the same values. When the input holds one of the four note codes, both
  /// elements are written empty. Otherwise province and ASL values are looked up for the patient
  /// whose id equals io_id_paziente.
  /// </summary>
  private static void WriteProvAndAslAssistito(System.Xml.Xsl.Runtime.XmlQueryRuntime _rt, System.Xml.XPath.XPathNavigator _input, System.Xml.XPath.XPathNavigator farmaci_stampa_icd9, System.Xml.XPath.XPathNavigator farmaci_lista_antibiotici, System.Xml.XPath.XPathNavigator codEsenzione, System.Xml.XPath.XPathNavigator testata_2, System.Xml.XPath.XPathNavigator referring_doctor_contratto, System.Xml.XPath.XPathNavigator codRegione, System.Xml.XPath.XPathNavigator io_id_paziente, System.Xml.XPath.XPathNavigator motivo, System.Xml.XPath.XPathNavigator codice_pacc, System.Xml.XPath.XPathNavigator tipo_indirizzo, System.Xml.XPath.XPathNavigator tipo_impegnativa, System.Xml.XPath.XPathNavigator marca_non_esente, System.Xml.XPath.XPathNavigator marca_r, System.Xml.XPath.XPathNavigator diagnosi, System.Xml.XPath.XPathNavigator opzione_icd9, System.Xml.XPath.XPathNavigator farmaci_lista_56)
  {
    System.Xml.Xsl.Runtime.XmlQueryOutput output = _rt.Output;
    // Becomes true when any name-26 child of _input has one of the four codes as its value.
    // WriteForeignPatientAndLines repeats the same test with the same list, so a patient treated
    // as foreign there gets empty province and ASL here. If you change the list in one place,
    // change it in the other too.
    bool notaSenzaAssistito = false;
    foreach (string codiceNota in new string[] { "EE", "UE", "NE", "NX" })
    {
      System.Xml.Xsl.Runtime.ElementContentIterator notaIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      notaIterator.Create(_input, _rt.GetAtomizedName(26), _rt.GetAtomizedName(1));
      while (notaIterator.MoveNext())
      {
        if (string.Equals(notaIterator.Current.Value, codiceNota))
        {
          notaSenzaAssistito = true;
          // The break only leaves the inner scan; the check after the while stops the outer loop
          // over the codes.
          break;
        }
      }
      if (notaSenzaAssistito)
        break;
    }
    if (notaSenzaAssistito)
    {
      output.WriteStartElementLocalName("ProvAssistito");
      output.WriteEndElement();
      output.WriteStartElementLocalName("AslAssistito");
      output.WriteEndElement();
    }
    else
    {
      System.Xml.XPath.XPathNavigator rootNav = null;
      System.Xml.XPath.XPathNavigator attributeNav = null;
      System.Xml.Xsl.Runtime.ElementContentIterator groupIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator entryIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator parameterIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator sectionIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator rowIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator valueIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);

      // First pass over the input: it finds out whether the patient's name-67 section has at least
      // one non-empty name-68 value. The path is root, then name-4, then name-5, then name-6
      // elements whose name-3 attribute equals the patient id, then name-67 sections, then name-16
      // rows, then name-68 values. Every loop condition tests the flag, so the whole walk stops at
      // the first non-empty value.
      bool proprietaPresente = false;
      // SyncToNavigator reuses rootNav when it can, positioned on _input. MoveToRoot then makes
      // the search start at the document root rather than at the current node.
      rootNav = SyncToNavigator(rootNav, _input);
      rootNav.MoveToRoot();
      groupIterator.Create(rootNav, _rt.GetAtomizedName(4), _rt.GetAtomizedName(1));
      while (!proprietaPresente && groupIterator.MoveNext())
      {
        entryIterator.Create(groupIterator.Current, _rt.GetAtomizedName(5), _rt.GetAtomizedName(1));
        while (!proprietaPresente && entryIterator.MoveNext())
        {
          parameterIterator.Create(entryIterator.Current, _rt.GetAtomizedName(6), _rt.GetAtomizedName(1));
          while (!proprietaPresente && parameterIterator.MoveNext())
          {
            attributeNav = SyncToNavigator(attributeNav, parameterIterator.Current);
            // Parameters with no name-3 attribute, or with a different patient id, are skipped.
            // Their sections are never searched.
            if (!attributeNav.MoveToAttribute(_rt.GetAtomizedName(3), _rt.GetAtomizedName(1)) || !string.Equals(attributeNav.Value, io_id_paziente.Value))
              continue;
            sectionIterator.Create(parameterIterator.Current, _rt.GetAtomizedName(67), _rt.GetAtomizedName(1));
            while (!proprietaPresente && sectionIterator.MoveNext())
            {
              rowIterator.Create(sectionIterator.Current, _rt.GetAtomizedName(16), _rt.GetAtomizedName(1));
              while (!proprietaPresente && rowIterator.MoveNext())
              {
                valueIterator.Create(rowIterator.Current, _rt.GetAtomizedName(68), _rt.GetAtomizedName(1));
                while (!proprietaPresente && valueIterator.MoveNext())
                  proprietaPresente = !string.Equals(valueIterator.Current.Value, "");
              }
            }
          }
        }
      }
      // Picks the section the next two passes read from. For example, if every name-68 value under
      // section 67 is empty (or section 67 is missing), the province and ASL are read from section
      // 69 instead.
      int sectionIndex = proprietaPresente ? 67 : 69;

      // Second pass, over the same path but in the chosen section. The province is the name-68
      // value of the first row that has one. That value is taken as it is, even when empty, and
      // the search stops there.
      string valoreProvincia = "";
      bool provinciaTrovata = false;
      rootNav = SyncToNavigator(rootNav, _input);
      rootNav.MoveToRoot();
      groupIterator.Create(rootNav, _rt.GetAtomizedName(4), _rt.GetAtomizedName(1));
      while (!provinciaTrovata && groupIterator.MoveNext())
      {
        entryIterator.Create(groupIterator.Current, _rt.GetAtomizedName(5), _rt.GetAtomizedName(1));
        while (!provinciaTrovata && entryIterator.MoveNext())
        {
          parameterIterator.Create(entryIterator.Current, _rt.GetAtomizedName(6), _rt.GetAtomizedName(1));
          while (!provinciaTrovata && parameterIterator.MoveNext())
          {
            attributeNav = SyncToNavigator(attributeNav, parameterIterator.Current);
            if (!attributeNav.MoveToAttribute(_rt.GetAtomizedName(3), _rt.GetAtomizedName(1)) || !string.Equals(attributeNav.Value, io_id_paziente.Value))
              continue;
            sectionIterator.Create(parameterIterator.Current, _rt.GetAtomizedName(sectionIndex), _rt.GetAtomizedName(1));
            while (!provinciaTrovata && sectionIterator.MoveNext())
            {
              rowIterator.Create(sectionIterator.Current, _rt.GetAtomizedName(16), _rt.GetAtomizedName(1));
              while (!provinciaTrovata && rowIterator.MoveNext())
              {
                valueIterator.Create(rowIterator.Current, _rt.GetAtomizedName(68), _rt.GetAtomizedName(1));
                // Only the first name-68 child of the row is looked at. A row without one is
                // passed over, and the next row is tried.
                if (valueIterator.MoveNext())
                {
                  valoreProvincia = valueIterator.Current.Value;
                  provinciaTrovata = true;
                }
              }
            }
          }
        }
      }
      // Wraps the string as a text-only result tree fragment, so it can be passed and compared
      // like the other XSLT variables. Its Value gives the string back.
      System.Xml.XPath.XPathNavigator provincia = _rt.TextRtfConstruction(valoreProvincia, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");

      // Third pass, matching the second, but it reads name-21 values. Because it stops at the
      // first row that has a name-21 child, the ASL may come from a different row than the
      // province.
      string valoreAsl = "";
      bool aslTrovata = false;
      rootNav = SyncToNavigator(rootNav, _input);
      rootNav.MoveToRoot();
      groupIterator.Create(rootNav, _rt.GetAtomizedName(4), _rt.GetAtomizedName(1));
      while (!aslTrovata && groupIterator.MoveNext())
      {
        entryIterator.Create(groupIterator.Current, _rt.GetAtomizedName(5), _rt.GetAtomizedName(1));
        while (!aslTrovata && entryIterator.MoveNext())
        {
          parameterIterator.Create(entryIterator.Current, _rt.GetAtomizedName(6), _rt.GetAtomizedName(1));
          while (!aslTrovata && parameterIterator.MoveNext())
          {
            attributeNav = SyncToNavigator(attributeNav, parameterIterator.Current);
            if (!attributeNav.MoveToAttribute(_rt.GetAtomizedName(3), _rt.GetAtomizedName(1)) || !string.Equals(attributeNav.Value, io_id_paziente.Value))
              continue;
            sectionIterator.Create(parameterIterator.Current, _rt.GetAtomizedName(sectionIndex), _rt.GetAtomizedName(1));
            while (!aslTrovata && sectionIterator.MoveNext())
            {
              rowIterator.Create(sectionIterator.Current, _rt.GetAtomizedName(16), _rt.GetAtomizedName(1));
              while (!aslTrovata && rowIterator.MoveNext())
              {
                valueIterator.Create(rowIterator.Current, _rt.GetAtomizedName(21), _rt.GetAtomizedName(1));
                if (valueIterator.MoveNext())
                {
                  valoreAsl = valueIterator.Current.Value;
                  aslTrovata = true;
                }
              }
            }
          }
        }
      }
      System.Xml.XPath.XPathNavigator asl = _rt.TextRtfConstruction(valoreAsl, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");

      // Each element gets content only when the other value is non-empty, or when the region code
      // is 200. Example: province "p", ASL "", region "080" gives an empty ProvAssistito, because
      // the ASL is empty. AslAssistito gets its (empty) content, because the province is
      // non-empty.
      output.WriteStartElementLocalName("ProvAssistito");
      if (!string.Equals(asl.Value, "") || string.Equals(codRegione.Value, "200"))
      {
        // StartElementContentUnchecked ends the attribute part of the element before text is
        // written. When the condition is false, the element is closed with no content at all.
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(provincia.Value);
      }
      output.WriteEndElement();
      output.WriteStartElementLocalName("AslAssistito");
      if (!string.Equals(provincia.Value, "") || string.Equals(codRegione.Value, "200"))
      {
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(asl.Value);
      }
      output.WriteEndElement();
    }
    // Continues the chain with the next group of elements. The arguments are passed in the order
    // that the callee's signature expects.
    WriteIndicazionePrescr(_rt, _input, farmaci_lista_56, opzione_icd9, diagnosi, marca_r, marca_non_esente, tipo_impegnativa, tipo_indirizzo, codice_pacc, motivo, io_id_paziente, codRegione, referring_doctor_contratto, testata_2, codEsenzione, farmaci_lista_antibiotici, farmaci_stampa_icd9);
  }

  /// <summary>
  /// Writes IndicazionePrescr from two input flags, then reads five more values and passes them to
  /// WriteClassePrioritaAndAltro. Each value is the text of the first child of _input with the
  /// given name, or "" when there is no such child. Each one is wrapped as a result tree fragment
  /// before it is used or passed on.
  /// </summary>
  private static void WriteIndicazionePrescr(System.Xml.Xsl.Runtime.XmlQueryRuntime _rt, System.Xml.XPath.XPathNavigator _input, System.Xml.XPath.XPathNavigator farmaci_lista_56, System.Xml.XPath.XPathNavigator opzione_icd9, System.Xml.XPath.XPathNavigator diagnosi, System.Xml.XPath.XPathNavigator marca_r, System.Xml.XPath.XPathNavigator marca_non_esente, System.Xml.XPath.XPathNavigator tipo_impegnativa, System.Xml.XPath.XPathNavigator tipo_indirizzo, System.Xml.XPath.XPathNavigator codice_pacc, System.Xml.XPath.XPathNavigator motivo, System.Xml.XPath.XPathNavigator io_id_paziente, System.Xml.XPath.XPathNavigator codRegione, System.Xml.XPath.XPathNavigator referring_doctor_contratto, System.Xml.XPath.XPathNavigator testata_2, System.Xml.XPath.XPathNavigator codEsenzione, System.Xml.XPath.XPathNavigator farmaci_lista_antibiotici, System.Xml.XPath.XPathNavigator farmaci_stampa_icd9)
  {
    System.Xml.Xsl.Runtime.XmlQueryOutput output = _rt.Output;
    System.Xml.Xsl.Runtime.ElementContentIterator marcaSraSIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
    marcaSraSIterator.Create(_input, _rt.GetAtomizedName(70), _rt.GetAtomizedName(1));
    System.Xml.XPath.XPathNavigator marcaSraS = _rt.TextRtfConstruction(!marcaSraSIterator.MoveNext() ? "" : marcaSraSIterator.Current.Value, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
    System.Xml.Xsl.Runtime.ElementContentIterator marcaSraRIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
    marcaSraRIterator.Create(_input, _rt.GetAtomizedName(71), _rt.GetAtomizedName(1));
    System.Xml.XPath.XPathNavigator marcaSraR = _rt.TextRtfConstruction(!marcaSraRIterator.MoveNext() ? "" : marcaSraRIterator.Current.Value, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
    // The name-70 flag wins: "true" there gives "S". Otherwise a "true" name-71 flag gives "H",
    // and anything else gives "". Example: both flags "true" gives "S". Only the exact string
    // "true" counts, so "True" or "1" gives "".
    System.Xml.XPath.XPathNavigator marcaSra = _rt.TextRtfConstruction(!string.Equals(marcaSraS.Value, "true") ? !string.Equals(marcaSraR.Value, "true") ? "" : "H" : "S", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
    // IndicazionePrescr is always written, even when its value is empty.
    output.WriteStartElementLocalName("IndicazionePrescr");
    output.StartElementContentUnchecked();
    output.WriteStringUnchecked(marcaSra.Value);
    output.WriteEndElement();
    // The four name-72 to name-75 flags are read here but only used in
    // WriteClassePrioritaAndAltro. There they decide the priority class, in the order B, D, P, U.
    System.Xml.Xsl.Runtime.ElementContentIterator marcaUrgUIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
    marcaUrgUIterator.Create(_input, _rt.GetAtomizedName(72), _rt.GetAtomizedName(1));
    System.Xml.XPath.XPathNavigator marcaUrgU = _rt.TextRtfConstruction(!marcaUrgUIterator.MoveNext() ? "" : marcaUrgUIterator.Current.Value, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
    System.Xml.Xsl.Runtime.ElementContentIterator marcaUrgPIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
    marcaUrgPIterator.Create(_input, _rt.GetAtomizedName(73), _rt.GetAtomizedName(1));
    System.Xml.XPath.XPathNavigator marcaUrgP = _rt.TextRtfConstruction(!marcaUrgPIterator.MoveNext() ? "" : marcaUrgPIterator.Current.Value, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
    System.Xml.Xsl.Runtime.ElementContentIterator marcaUrgDIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
    marcaUrgDIterator.Create(_input, _rt.GetAtomizedName(74), _rt.GetAtomizedName(1));
    System.Xml.XPath.XPathNavigator marcaUrgD = _rt.TextRtfConstruction(!marcaUrgDIterator.MoveNext() ? "" : marcaUrgDIterator.Current.Value, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
    System.Xml.Xsl.Runtime.ElementContentIterator marcaUrgBIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
    marcaUrgBIterator.Create(_input, _rt.GetAtomizedName(75), _rt.GetAtomizedName(1));
    System.Xml.XPath.XPathNavigator marcaUrgB = _rt.TextRtfConstruction(!marcaUrgBIterator.MoveNext() ? "" : marcaUrgBIterator.Current.Value, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
    System.Xml.Xsl.Runtime.ElementContentIterator urgenzaIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
    urgenzaIterator.Create(_input, _rt.GetAtomizedName(76), _rt.GetAtomizedName(1));
    // The name-76 value becomes the urgenza parameter of the callee. It is read inline, so it is
    // only wrapped at the point of the call.
    WriteClassePrioritaAndAltro(_rt, _input, marcaUrgU, marcaUrgP, marcaUrgD, marcaUrgB, marcaSra, marcaSraR, marcaSraS, _rt.TextRtfConstruction(!urgenzaIterator.MoveNext() ? "" : urgenzaIterator.Current.Value, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl"), farmaci_stampa_icd9, farmaci_lista_antibiotici, codEsenzione, testata_2, referring_doctor_contratto, codRegione, io_id_paziente, motivo, codice_pacc, tipo_indirizzo, tipo_impegnativa, marca_non_esente, marca_r, diagnosi, opzione_icd9, farmaci_lista_56);
  }

  /// <summary>
  /// Writes ClassePriorita and Altro from the urgency flags, the region code and the name-77
  /// children of _input, then continues with WriteForeignPatientAndLines. The class string it works
  /// out is passed on as marca_urg. Every flag is compared with the exact string "true".
  /// </summary>
  private static void WriteClassePrioritaAndAltro(System.Xml.Xsl.Runtime.XmlQueryRuntime _rt, System.Xml.XPath.XPathNavigator _input, System.Xml.XPath.XPathNavigator marca_urg_u, System.Xml.XPath.XPathNavigator marca_urg_p, System.Xml.XPath.XPathNavigator marca_urg_d, System.Xml.XPath.XPathNavigator marca_urg_b, System.Xml.XPath.XPathNavigator marca_sra, System.Xml.XPath.XPathNavigator marca_sra_r, System.Xml.XPath.XPathNavigator marca_sra_s, System.Xml.XPath.XPathNavigator urgenza, System.Xml.XPath.XPathNavigator farmaci_stampa_icd9, System.Xml.XPath.XPathNavigator farmaci_lista_antibiotici, System.Xml.XPath.XPathNavigator codEsenzione, System.Xml.XPath.XPathNavigator testata_2, System.Xml.XPath.XPathNavigator referring_doctor_contratto, System.Xml.XPath.XPathNavigator codRegione, System.Xml.XPath.XPathNavigator io_id_paziente, System.Xml.XPath.XPathNavigator motivo, System.Xml.XPath.XPathNavigator codice_pacc, System.Xml.XPath.XPathNavigator tipo_indirizzo, System.Xml.XPath.XPathNavigator tipo_impegnativa, System.Xml.XPath.XPathNavigator marca_non_esente, System.Xml.XPath.XPathNavigator marca_r, System.Xml.XPath.XPathNavigator diagnosi, System.Xml.XPath.XPathNavigator opzione_icd9, System.Xml.XPath.XPathNavigator farmaci_lista_56)
  {
    System.Xml.Xsl.Runtime.ElementContentIterator envVar0 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
    System.Xml.Xsl.Runtime.ElementContentIterator envVar1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
    System.Xml.Xsl.Runtime.ElementContentIterator envVar2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
    System.Xml.Xsl.Runtime.XmlQueryOutput output = _rt.Output;
    string valoreClassePriorita = "";
    // When all four flags are "true", the class is "P" only for region 200, and "" for any other
    // region. With fewer flags set, the first true one in the order B, D, P, U wins. Example: D
    // and P "true" gives "D".
    if (string.Equals(marca_urg_b.Value, "true") && string.Equals(marca_urg_d.Value, "true") && string.Equals(marca_urg_p.Value, "true") && string.Equals(marca_urg_u.Value, "true"))
    {
      valoreClassePriorita = !string.Equals(codRegione.Value, "200") ? "" : "P";
    }
    else if (string.Equals(marca_urg_b.Value, "true"))
    {
      valoreClassePriorita = "B";
    }
    else if (string.Equals(marca_urg_d.Value, "true"))
    {
      valoreClassePriorita = "D";
    }
    else if (string.Equals(marca_urg_p.Value, "true"))
    {
      valoreClassePriorita = "P";
    }
    else if (string.Equals(marca_urg_u.Value, "true"))
    {
      valoreClassePriorita = "U";
    }
    else if (string.Equals(codRegione.Value, "120"))
    {
      envVar0.Create(_input, _rt.GetAtomizedName(77), _rt.GetAtomizedName(1));
      while (envVar0.MoveNext())
      {
        if (string.Equals(envVar0.Current.Value, "3"))
        {
          valoreClassePriorita = "P";
          break;
        }
      }
    }
    System.Xml.XPath.XPathNavigator classePriorita = _rt.TextRtfConstruction(valoreClassePriorita, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
    // ClassePriorita is always written, even when its value is empty.
    output.WriteStartElementLocalName("ClassePriorita");
    output.StartElementContentUnchecked();
    output.WriteStringUnchecked(classePriorita.Value);
    output.WriteEndElement();
    // Altro is opened here, and either region branch below may give it content. Since the region
    // cannot be both 120 and 150, at most one branch writes. Any other region leaves Altro empty.
    output.WriteStartElementLocalName("Altro");
    if (string.Equals(codRegione.Value, "120"))
    {
      // Region 120: when a name-77 child has the value "2", Altro gets "X", but only if the
      // priority class is empty. The break stops the scan at the first "2", whether or not
      // anything was written.
      envVar1.Create(_input, _rt.GetAtomizedName(77), _rt.GetAtomizedName(1));
      while (envVar1.MoveNext())
      {
        if (string.Equals(envVar1.Current.Value, "2"))
        {
          if (string.Equals(classePriorita.Value, ""))
          {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("X");
          }
          break;
        }
      }
    }
    if (string.Equals(codRegione.Value, "150"))
    {
      // Region 150: when a name-77 child has the value "2" and urgenza is exactly "P", Altro gets
      // "P". As above, the scan stops at the first "2".
      envVar2.Create(_input, _rt.GetAtomizedName(77), _rt.GetAtomizedName(1));
      while (envVar2.MoveNext())
      {
        if (string.Equals(envVar2.Current.Value, "2"))
        {
          if (string.Equals(urgenza.Value, "P"))
          {
            output.WriteString("P");
          }
          break;
        }
      }
    }
    output.WriteEndElement();
    // classePriorita is passed into the marca_urg slot of the callee. From there it is forwarded
    // to the writers of each prescription line.
    WriteForeignPatientAndLines(_rt, _input, classePriorita, farmaci_lista_56, opzione_icd9, diagnosi, marca_r, marca_non_esente, tipo_impegnativa, tipo_indirizzo, codice_pacc, motivo, io_id_paziente, codRegione, referring_doctor_contratto, testata_2, codEsenzione, farmaci_lista_antibiotici, farmaci_stampa_icd9, urgenza, marca_sra_s, marca_sra_r, marca_sra, marca_urg_b, marca_urg_d, marca_urg_p, marca_urg_u);
  }

  /// <summary>
  /// Writes the six foreign-patient elements and then the ElencoDettagliPrescrizioni list, with one
  /// DettaglioPrescrizione for each name-87 row under each name-86 element of _input. Inside each
  /// line it writes CodProdPrest itself. It then hands the rest of the line either to
  /// WriteCatalogLine or to WriteProductAndGroupCode, depending on the prescription type and code.
  /// Rows are numbered across all lists, starting at 1.
  /// </summary>
  private static void WriteForeignPatientAndLines(System.Xml.Xsl.Runtime.XmlQueryRuntime _rt, System.Xml.XPath.XPathNavigator _input, System.Xml.XPath.XPathNavigator marca_urg, System.Xml.XPath.XPathNavigator farmaci_lista_56, System.Xml.XPath.XPathNavigator opzione_icd9, System.Xml.XPath.XPathNavigator diagnosi, System.Xml.XPath.XPathNavigator marca_r, System.Xml.XPath.XPathNavigator marca_non_esente, System.Xml.XPath.XPathNavigator tipo_impegnativa, System.Xml.XPath.XPathNavigator tipo_indirizzo, System.Xml.XPath.XPathNavigator codice_pacc, System.Xml.XPath.XPathNavigator motivo, System.Xml.XPath.XPathNavigator io_id_paziente, System.Xml.XPath.XPathNavigator codRegione, System.Xml.XPath.XPathNavigator referring_doctor_contratto, System.Xml.XPath.XPathNavigator testata_2, System.Xml.XPath.XPathNavigator codEsenzione, System.Xml.XPath.XPathNavigator farmaci_lista_antibiotici, System.Xml.XPath.XPathNavigator farmaci_stampa_icd9, System.Xml.XPath.XPathNavigator urgenza, System.Xml.XPath.XPathNavigator marca_sra_s, System.Xml.XPath.XPathNavigator marca_sra_r, System.Xml.XPath.XPathNavigator marca_sra, System.Xml.XPath.XPathNavigator marca_urg_b, System.Xml.XPath.XPathNavigator marca_urg_d, System.Xml.XPath.XPathNavigator marca_urg_p, System.Xml.XPath.XPathNavigator marca_urg_u)
  {
    System.Xml.Xsl.Runtime.XmlQueryOutput output = _rt.Output;
    bool assistitoEstero = false;
    // Same code test as in WriteProvAndAslAssistito. Because the while condition tests
    // assistitoEstero, later codes are not scanned once a match is found.
    foreach (string codiceRicetta in new string[] { "EE", "UE", "NE", "NX" })
    {
      System.Xml.Xsl.Runtime.ElementContentIterator ricettaIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      ricettaIterator.Create(_input, _rt.GetAtomizedName(26), _rt.GetAtomizedName(1));
      while (!assistitoEstero && ricettaIterator.MoveNext())
        assistitoEstero = string.Equals(ricettaIterator.Current.Value, codiceRicetta);
    }
    // The names and the field indexes are matched by position. StatoEstero is read with field 78,
    // on to DataScadTess with field 83, so both arrays must keep the same order and length. All
    // six elements are always written. They are empty unless the patient counts as foreign.
    string[] elementiEstero = { "StatoEstero", "IstituzCompetente", "NumIdentPers", "NumIdentTess", "DataNascitaEstero", "DataScadTess" };
    int[] campiEstero = { 78, 79, 80, 81, 82, 83 };
    for (int campo = 0; campo < campiEstero.Length; campo++)
    {
      output.WriteStartElementLocalName(elementiEstero[campo]);
      output.StartElementContentUnchecked();
      output.WriteStringUnchecked(assistitoEstero ? FindPatientField(_rt, _input, io_id_paziente.Value, campiEstero[campo]) : "");
      output.WriteEndElement();
    }
    // One iterator is reused: it is re-created for name 85 after name 84 has been read. Each note
    // is the first matching child's value, or "".
    System.Xml.Xsl.Runtime.ElementContentIterator notaIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
    notaIterator.Create(_input, _rt.GetAtomizedName(84), _rt.GetAtomizedName(1));
    System.Xml.XPath.XPathNavigator nota_cuf_1 = _rt.TextRtfConstruction(notaIterator.MoveNext() ? notaIterator.Current.Value : "", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
    notaIterator.Create(_input, _rt.GetAtomizedName(85), _rt.GetAtomizedName(1));
    System.Xml.XPath.XPathNavigator nota_cuf_2 = _rt.TextRtfConstruction(notaIterator.MoveNext() ? notaIterator.Current.Value : "", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
    output.WriteStartElementLocalName("ElencoDettagliPrescrizioni");
    output.StartElementContentUnchecked();
    // Counts rows across every list, not per list. It is increased before use, so the first row is
    // 1. It decides which note a line gets and is passed on to WriteProductAndGroupCode.
    double num_riga = 0;
    System.Xml.Xsl.Runtime.ElementContentIterator listIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
    System.Xml.Xsl.Runtime.ElementContentIterator rowIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
    System.Xml.Xsl.Runtime.ElementContentIterator nameIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
    System.Xml.XPath.XPathNavigator attributeNav = null;
    listIterator.Create(_input, _rt.GetAtomizedName(86), _rt.GetAtomizedName(1));
    while (listIterator.MoveNext())
    {
      rowIterator.Create(listIterator.Current, _rt.GetAtomizedName(87), _rt.GetAtomizedName(1));
      while (rowIterator.MoveNext())
      {
        // The row is cloned because rowIterator's Current moves on at the next MoveNext. This copy
        // is kept and passed to the helpers.
        System.Xml.XPath.XPathNavigator row = rowIterator.Current.Clone();
        num_riga++;
        // Collects clones of all name-88 children of the row, so later writers get them as a fixed
        // node sequence.
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nome_prescrizione = new System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
        nameIterator.Create(row, _rt.GetAtomizedName(88), _rt.GetAtomizedName(1));
        while (nameIterator.MoveNext())
          nome_prescrizione.AddClone(nameIterator.Current);
        attributeNav = SyncToNavigator(attributeNav, row);
        // The prescription id is the row's name-89 attribute, or "" when the attribute is missing.
        // FindPrescriptionValue uses it to pick the entry that belongs to this row.
        System.Xml.XPath.XPathNavigator io_id_prescrizione = _rt.TextRtfConstruction(attributeNav.MoveToAttribute(_rt.GetAtomizedName(89), _rt.GetAtomizedName(1)) ? attributeNav.Value : "", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
        string codice = "";
        // Only types "A" and "V" look up a code, with different section and row names but the same
        // field 90. Every other type, "F" included, keeps codice as "".
        if (string.Equals(tipo_impegnativa.Value, "A"))
          codice = FindPrescriptionValue(_rt, row, 43, 44, 90, io_id_prescrizione);
        else if (string.Equals(tipo_impegnativa.Value, "V"))
          codice = FindPrescriptionValue(_rt, row, 91, 92, 90, io_id_prescrizione);
        System.Xml.XPath.XPathNavigator codice_nomenclatore_tariffario = _rt.TextRtfConstruction(codice, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
        output.WriteStartElementLocalName("DettaglioPrescrizione");
        output.StartElementContentUnchecked();
        output.WriteStartElementLocalName("CodProdPrest");
        output.StartElementContentUnchecked();
        // Type "F" writes field 95, read from names 52 and 53. Other types write codice unless it
        // starts with "MW" or "DRG". Example: codice "DRG12" leaves CodProdPrest empty. Because
        // codice is still non-empty, the line then goes through WriteProductAndGroupCode and not
        // WriteCatalogLine.
        if (string.Equals(tipo_impegnativa.Value, "F"))
          output.WriteStringUnchecked(FindPrescriptionValue(_rt, row, 52, 53, 95, io_id_prescrizione));
        else if (!System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(codice, "MW") && !System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(codice, "DRG"))
          output.WriteStringUnchecked(codice);
        output.WriteEndElement();
        // A test item with no nomenclature code is known by its catalogue code alone: WriteCatalogLine
        // writes that line.
        if (string.Equals(tipo_impegnativa.Value, "A") && string.Equals(codice, ""))
        {
          WriteCatalogLine(_rt, row, codice_nomenclatore_tariffario, io_id_prescrizione, nota_cuf_2, nota_cuf_1, marca_urg, farmaci_lista_56, opzione_icd9, diagnosi, marca_r, marca_non_esente, tipo_impegnativa, tipo_indirizzo, codice_pacc, motivo, io_id_paziente, codRegione, referring_doctor_contratto, testata_2, codEsenzione, farmaci_lista_antibiotici, farmaci_stampa_icd9, urgenza, marca_sra_s, marca_sra_r, marca_sra, marca_urg_b, marca_urg_d, marca_urg_p, marca_urg_u);
        }
        else
        {
          // Note 1 goes only to row 1 and note 2 only to row 2. Row 3 and later get an empty note.
          // The double counter holds whole numbers here, so the equality tests are exact.
          System.Xml.XPath.XPathNavigator nota_cuf = num_riga == 1 ? nota_cuf_1 : num_riga == 2 ? nota_cuf_2 : _rt.TextRtfConstruction("", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
          // The three values are read with names 52 and 53 and fields 99, 100 and 97, whatever the
          // prescription type.
          System.Xml.XPath.XPathNavigator non_sostituibile = _rt.TextRtfConstruction(FindPrescriptionValue(_rt, row, 52, 53, 99, io_id_prescrizione), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
          System.Xml.XPath.XPathNavigator motivo_per_non_sostituibile = _rt.TextRtfConstruction(FindPrescriptionValue(_rt, row, 52, 53, 100, io_id_prescrizione), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
          System.Xml.XPath.XPathNavigator solo_principio_attivo = _rt.TextRtfConstruction(FindPrescriptionValue(_rt, row, 52, 53, 97, io_id_prescrizione), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
          WriteProductAndGroupCode(_rt, row, solo_principio_attivo, motivo_per_non_sostituibile, non_sostituibile, nome_prescrizione, codice_nomenclatore_tariffario, io_id_prescrizione, nota_cuf, num_riga, nota_cuf_2, nota_cuf_1, marca_urg, farmaci_lista_56, opzione_icd9, diagnosi, marca_r, marca_non_esente, tipo_impegnativa, tipo_indirizzo, codice_pacc, motivo, io_id_paziente, codRegione, referring_doctor_contratto, testata_2, codEsenzione, farmaci_lista_antibiotici, farmaci_stampa_icd9, urgenza, marca_sra_s, marca_sra_r, marca_sra, marca_urg_b, marca_urg_d, marca_urg_p, marca_urg_u);
        }
        // Closes the DettaglioPrescrizione opened above. This happens after whichever helper has
        // written the rest of the line.
        output.WriteEndElement();
      }
    }
    // Closes the list. When the input has no rows, ElencoDettagliPrescrizioni is still written, as
    // an empty element.
    output.WriteEndElement();
  }
}
