using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

[GeneratedCode("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF
{
    private static Type[] ebTypes;

    // Methods
    private static XPathNavigator SyncToNavigator(XPathNavigator navigatorThis, XPathNavigator navigatorTo)
    {
        if (((navigatorThis != null) && navigatorThis.MoveTo(navigatorTo)))
        {
            return navigatorThis;
        }
        return navigatorTo.Clone();
    }

    private static void Execute(XmlQueryRuntime runtime)
    {
        Root(runtime);
    }

    private static void Root(XmlQueryRuntime runtime)
    {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartRoot();
        ApplyBuiltInTemplates(runtime, runtime.ExternalContext.DefaultDataSource);
        output.WriteEndRoot();
    }

    private static void WriteRicettaDemat(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("RicettaDemat");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("PinCode");
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("PinCode");
        ElementContentIterator iteratorThis = new ElementContentIterator();
        iteratorThis.Create(context, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
        while (iteratorThis.MoveNext())
        {
            ElementContentIterator iteratorThis2 = new ElementContentIterator();
            iteratorThis2.Create(iteratorThis.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
            while (iteratorThis2.MoveNext())
            {
                WriteContactsAndCodRegione(runtime, iteratorThis2.Current);
            }
        }
        output.WriteEndElement();
    }

    private static void WriteContactsAndCodRegione(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;
        XPathNavigator navigatorThis = SyncToNavigator(null, context);
        bool flag = navigatorThis.MoveToAttribute(runtime.GetAtomizedName(3), runtime.GetAtomizedName(1));
        string value = (flag ? navigatorThis.Value : "");
        XPathNavigator io_id_paziente = runtime.TextRtfConstruction(value, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
        output.WriteStartElementLocalName("paziente_cellulare");
        output.StartElementContentUnchecked();
        navigatorThis = SyncToNavigator(null, context);
        navigatorThis.MoveToRoot();
        string str = null;
        ElementContentIterator iteratorThis = new ElementContentIterator();
        iteratorThis.Create(navigatorThis, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
        while (str == null && iteratorThis.MoveNext())
        {
            ElementContentIterator iteratorThis3 = new ElementContentIterator();
            iteratorThis3.Create(iteratorThis.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
            while (str == null && iteratorThis3.MoveNext())
            {
                ElementContentIterator iteratorThis2 = new ElementContentIterator();
                iteratorThis2.Create(iteratorThis3.Current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
                while (str == null && iteratorThis2.MoveNext())
                {
                    navigatorThis = SyncToNavigator(null, iteratorThis2.Current);
                    flag = navigatorThis.MoveToAttribute(runtime.GetAtomizedName(3), runtime.GetAtomizedName(1));
                    if (flag && string.Equals(navigatorThis.Value, io_id_paziente.Value))
                    {
                        ElementContentIterator iteratorThis4 = new ElementContentIterator();
                        iteratorThis4.Create(iteratorThis2.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                        while (str == null && iteratorThis4.MoveNext())
                        {
                            ElementContentIterator iteratorThis5 = new ElementContentIterator();
                            iteratorThis5.Create(iteratorThis4.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
                            if (iteratorThis5.MoveNext())
                            {
                                str = iteratorThis5.Current.Value;
                            }
                        }
                    }
                }
            }
        }
        output.WriteStringUnchecked(str ?? "");
        output.WriteEndElement();
        output.WriteStartElementLocalName("paziente_telefono");
        output.StartElementContentUnchecked();
        navigatorThis = SyncToNavigator(null, context);
        navigatorThis.MoveToRoot();
        string str3 = null;
        ElementContentIterator iteratorThis6 = new ElementContentIterator();
        iteratorThis6.Create(navigatorThis, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
        while (str3 == null && iteratorThis6.MoveNext())
        {
            ElementContentIterator iteratorThis7 = new ElementContentIterator();
            iteratorThis7.Create(iteratorThis6.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
            while (str3 == null && iteratorThis7.MoveNext())
            {
                ElementContentIterator iteratorThis8 = new ElementContentIterator();
                iteratorThis8.Create(iteratorThis7.Current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
                while (str3 == null && iteratorThis8.MoveNext())
                {
                    navigatorThis = SyncToNavigator(null, iteratorThis8.Current);
                    flag = navigatorThis.MoveToAttribute(runtime.GetAtomizedName(3), runtime.GetAtomizedName(1));
                    if (flag && string.Equals(navigatorThis.Value, io_id_paziente.Value))
                    {
                        ElementContentIterator iteratorThis9 = new ElementContentIterator();
                        iteratorThis9.Create(iteratorThis8.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                        while (str3 == null && iteratorThis9.MoveNext())
                        {
                            ElementContentIterator iteratorThis10 = new ElementContentIterator();
                            iteratorThis10.Create(iteratorThis9.Current, runtime.GetAtomizedName(9), runtime.GetAtomizedName(1));
                            while (str3 == null && iteratorThis10.MoveNext())
                            {
                                ElementContentIterator iteratorThis11 = new ElementContentIterator();
                                iteratorThis11.Create(iteratorThis10.Current, runtime.GetAtomizedName(10), runtime.GetAtomizedName(1));
                                if (iteratorThis11.MoveNext())
                                {
                                    str3 = iteratorThis11.Current.Value;
                                }
                            }
                        }
                    }
                }
            }
        }
        output.WriteStringUnchecked(str3 ?? "");
        output.WriteEndElement();
        navigatorThis = SyncToNavigator(null, context);
        navigatorThis.MoveToRoot();
        bool hasInformativa = false;
        ElementContentIterator iteratorThis12 = new ElementContentIterator();
        iteratorThis12.Create(navigatorThis, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
        while (!hasInformativa && iteratorThis12.MoveNext())
        {
            ElementContentIterator iteratorThis13 = new ElementContentIterator();
            iteratorThis13.Create(iteratorThis12.Current, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
            while (!hasInformativa && iteratorThis13.MoveNext())
            {
                ElementContentIterator iteratorThis14 = new ElementContentIterator();
                iteratorThis14.Create(iteratorThis13.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                while (!hasInformativa && iteratorThis14.MoveNext())
                {
                    ElementContentIterator iteratorThis15 = new ElementContentIterator();
                    iteratorThis15.Create(iteratorThis14.Current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(1));
                    while (!hasInformativa && iteratorThis15.MoveNext())
                    {
                        if (!string.Equals(iteratorThis15.Current.Value, ""))
                        {
                            hasInformativa = true;
                        }
                    }
                }
            }
        }
        if (hasInformativa)
        {
            output.WriteStartElementLocalName("informativa");
            output.StartElementContentUnchecked();
            navigatorThis = SyncToNavigator(null, context);
            navigatorThis.MoveToRoot();
            string str6 = null;
            ElementContentIterator iteratorThis16 = new ElementContentIterator();
            iteratorThis16.Create(navigatorThis, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
            while (str6 == null && iteratorThis16.MoveNext())
            {
                ElementContentIterator iteratorThis17 = new ElementContentIterator();
                iteratorThis17.Create(iteratorThis16.Current, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
                while (str6 == null && iteratorThis17.MoveNext())
                {
                    ElementContentIterator iteratorThis18 = new ElementContentIterator();
                    iteratorThis18.Create(iteratorThis17.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                    while (str6 == null && iteratorThis18.MoveNext())
                    {
                        ElementContentIterator iteratorThis19 = new ElementContentIterator();
                        iteratorThis19.Create(iteratorThis18.Current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(1));
                        if (iteratorThis19.MoveNext())
                        {
                            str6 = iteratorThis19.Current.Value;
                        }
                    }
                }
            }
            output.WriteStringUnchecked(str6 ?? "");
            output.WriteEndElement();
        }
        navigatorThis = SyncToNavigator(null, context);
        navigatorThis.MoveToRoot();
        string str7 = null;
        ElementContentIterator iteratorThis20 = new ElementContentIterator();
        iteratorThis20.Create(navigatorThis, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
        while (str7 == null && iteratorThis20.MoveNext())
        {
            ElementContentIterator iteratorThis21 = new ElementContentIterator();
            iteratorThis21.Create(iteratorThis20.Current, runtime.GetAtomizedName(12), runtime.GetAtomizedName(1));
            while (str7 == null && iteratorThis21.MoveNext())
            {
                ElementContentIterator iteratorThis22 = new ElementContentIterator();
                iteratorThis22.Create(iteratorThis21.Current, runtime.GetAtomizedName(13), runtime.GetAtomizedName(1));
                while (str7 == null && iteratorThis22.MoveNext())
                {
                    ElementContentIterator iteratorThis23 = new ElementContentIterator();
                    iteratorThis23.Create(iteratorThis22.Current, runtime.GetAtomizedName(14), runtime.GetAtomizedName(1));
                    while (str7 == null && iteratorThis23.MoveNext())
                    {
                        ElementContentIterator iteratorThis24 = new ElementContentIterator();
                        iteratorThis24.Create(iteratorThis23.Current, runtime.GetAtomizedName(15), runtime.GetAtomizedName(1));
                        while (str7 == null && iteratorThis24.MoveNext())
                        {
                            ElementContentIterator iteratorThis25 = new ElementContentIterator();
                            iteratorThis25.Create(iteratorThis24.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                            while (str7 == null && iteratorThis25.MoveNext())
                            {
                                ElementContentIterator iteratorThis26 = new ElementContentIterator();
                                iteratorThis26.Create(iteratorThis25.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(1));
                                if (iteratorThis26.MoveNext())
                                {
                                    str7 = iteratorThis26.Current.Value;
                                }
                            }
                        }
                    }
                }
            }
        }
        XPathNavigator codRegione = runtime.TextRtfConstruction(str7 ?? "", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
        output.WriteStartElementLocalName("CodRegione");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(codRegione.Value);
        output.WriteEndElement();
        WriteDesRegione(runtime, context, codRegione, io_id_paziente);
    }

    private static void PadString(XmlQueryRuntime runtime, string sString, IList<XPathItem> nLen, IList<XPathItem> sChar)
    {
        XmlQueryOutput output = runtime.Output;
        XsltLibrary xsltFunctions = runtime.XsltFunctions;
        double num = 0.0;
        XmlQueryItemSequence sequenceThis = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(sString.Length), 0, runtime));
        XmlQueryItemSequence sequence3 = null;
        if (xsltFunctions.EqualityOperator(num, sequenceThis, nLen))
        {
            output.WriteString(sString);
        }
        else
        {
            double num2 = 4.0;
            sequence3 = XmlQueryItemSequence.CreateOrReuse(sequence3, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(sString.Length), 0, runtime));
            if (xsltFunctions.RelationalOperator(num2, sequence3, nLen))
            {
                output.WriteString(XsltFunctions.Substring(sString, 1.0, XsltConvert.ToDouble(nLen)));
            }
            else
            {
                PadString(runtime, XsltConvert.ToString(sChar) + sString, nLen, sChar);
            }
        }
    }

    private static void ReplaceString(XmlQueryRuntime runtime, IList<XPathItem> sString, string sFrom, string sTo)
    {
        XmlQueryItemSequence sequence;
        XmlQueryOutput output = runtime.Output;
        if (XsltFunctions.Contains(XsltConvert.ToString(sString), sFrom))
        {
            output.WriteString(XsltFunctions.SubstringBefore(XsltConvert.ToString(sString), sFrom));
            output.WriteString(sTo);
            sequence = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.SubstringAfter(XsltConvert.ToString(sString), sFrom), 1, runtime));
            ReplaceString(runtime, sequence, sFrom, sTo);
        }
        else
        {
            output.WriteString(XsltConvert.ToString(sString));
        }
    }

    private static void WriteIfAlphanumeric(XmlQueryRuntime runtime, string carattere)
    {
        XmlQueryOutput output = runtime.Output;
        if (XsltFunctions.Contains(runtime.TextRtfConstruction(" 01234568789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl").Value, carattere))
        {
            output.WriteStringUnchecked(carattere);
        }
    }

    private static void AppendAlphanumeric(XmlQueryRuntime runtime, string prefisso, IList<XPathItem> str)
    {
        XmlQueryOutput output = runtime.Output;
        XsltLibrary xsltFunctions = runtime.XsltFunctions;
        double num = 0.0;
        XmlQueryItemSequence sequenceThis = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
        XmlQueryItemSequence sequence3 = null;
        if (xsltFunctions.EqualityOperator(num, str, sequenceThis))
        {
            output.WriteString(prefisso);
        }
        else
        {
            XmlQueryOutput outputs = null;
            runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out outputs);
            WriteIfAlphanumeric(runtime, XsltFunctions.Substring(XsltConvert.ToString(str), 1.0, 1.0));
            string str3 = prefisso + runtime.EndRtfConstruction(out outputs).Value;
            sequence3 = XmlQueryItemSequence.CreateOrReuse(sequence3, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(XsltConvert.ToString(str), 2.0), 1, runtime));
            AppendAlphanumeric(runtime, str3, sequence3);
        }
    }

    private static void FilterAlphanumeric(XmlQueryRuntime runtime, XPathNavigator str)
    {
        string prefisso = "";
        XmlQueryNodeSequence sequenceThis = XmlQueryNodeSequence.CreateOrReuse(null, str);
        AppendAlphanumeric(runtime, prefisso, sequenceThis);
    }

    private static void FilterPrintable(XmlQueryRuntime runtime, IList<XPathNavigator> str)
    {
        AppendPrintable(runtime, "", XmlILStorageConverter.NavigatorsToItems(str));
    }

    private static void AppendPrintable(XmlQueryRuntime runtime, string prefisso, IList<XPathItem> str)
    {
        XmlQueryOutput output = runtime.Output;
        XsltLibrary xsltFunctions = runtime.XsltFunctions;
        double num = 0.0;
        XmlQueryItemSequence sequenceThis = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
        XmlQueryItemSequence sequence3 = null;
        if (xsltFunctions.EqualityOperator(num, str, sequenceThis))
        {
            output.WriteString(prefisso);
        }
        else
        {
            XmlQueryOutput outputs = null;
            runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out outputs);
            WriteIfPrintable(runtime, XsltFunctions.Substring(XsltConvert.ToString(str), 1.0, 1.0));
            string str3 = prefisso + runtime.EndRtfConstruction(out outputs).Value;
            sequence3 = XmlQueryItemSequence.CreateOrReuse(sequence3, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(XsltConvert.ToString(str), 2.0), 1, runtime));
            AppendPrintable(runtime, str3, sequence3);
        }
    }

    private static void WriteIfPrintable(XmlQueryRuntime runtime, string carattere)
    {
        XmlQueryOutput output = runtime.Output;
        if (XsltFunctions.Contains(runtime.TextRtfConstruction(" !\"#$%&'()*+,-./:;<=>?@{|}[]~01234568789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl").Value, carattere))
        {
            output.WriteStringUnchecked(carattere);
        }
    }

    private static void WriteBetweenSeparators(XmlQueryRuntime runtime, IList<XPathNavigator> str, string carattere)
    {
        XmlQueryOutput output = runtime.Output;
        int defaultValue = -1;
        defaultValue++;
        string str2;
        if (XsltFunctions.Contains((defaultValue < str.Count) ? str[defaultValue].Value : "", carattere))
        {
            int index = -1;
            index++;
            str2 = XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter((index < str.Count) ? str[index].Value : "", carattere), carattere);
        }
        else
        {
            str2 = "";
        }
        output.WriteStringUnchecked(str2);
    }

    private static void WriteBeforeSeparator(XmlQueryRuntime runtime, IList<XPathNavigator> str, string carattere)
    {
        XmlQueryOutput output = runtime.Output;
        int defaultValue = -1;
        defaultValue++;
        string str2;
        if (XsltFunctions.Contains((defaultValue < str.Count) ? str[defaultValue].Value : "", carattere))
        {
            int index = -1;
            index++;
            str2 = XsltFunctions.SubstringBefore((index < str.Count) ? str[index].Value : "", carattere);
        }
        else
        {
            int index = -1;
            index++;
            str2 = (index < str.Count) ? str[index].Value : "";
        }
        output.WriteStringUnchecked(str2);
    }

    private static void WriteDesRegione(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator codRegione, XPathNavigator io_id_paziente)
    {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("DesRegione");
        if (string.Equals(codRegione.Value, "010"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Piemonte");
        }
        else if (string.Equals(codRegione.Value, "020"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Valle d'Aosta");
        }
        else if (string.Equals(codRegione.Value, "030"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Lombardia");
        }
        else if (string.Equals(codRegione.Value, "041"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Provincia Autonoma Bolzano");
        }
        else if (string.Equals(codRegione.Value, "042"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Provincia Autonoma Trento");
        }
        else if (string.Equals(codRegione.Value, "050"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Veneto");
        }
        else if (string.Equals(codRegione.Value, "060"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Friuli Venezia Giulia");
        }
        else if (string.Equals(codRegione.Value, "070"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Liguria");
        }
        else if (string.Equals(codRegione.Value, "080"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Emilia Romagna");
        }
        else if (string.Equals(codRegione.Value, "090"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Tornerix");
        }
        else if (string.Equals(codRegione.Value, "100"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Umbria");
        }
        else if (string.Equals(codRegione.Value, "110"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Marche");
        }
        else if (string.Equals(codRegione.Value, "120"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Lazio");
        }
        else if (string.Equals(codRegione.Value, "130"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Abruzzo");
        }
        else if (string.Equals(codRegione.Value, "140"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Molise");
        }
        else if (string.Equals(codRegione.Value, "150"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Campania");
        }
        else if (string.Equals(codRegione.Value, "160"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Puglia");
        }
        else if (string.Equals(codRegione.Value, "170"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Basilicata");
        }
        else if (string.Equals(codRegione.Value, "180"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Calabria");
        }
        else if (string.Equals(codRegione.Value, "190"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Sicilia");
        }
        else if (string.Equals(codRegione.Value, "200"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Sardegna");
        }
        output.WriteEndElement();
        WriteCfMedico1(runtime, context, io_id_paziente, codRegione);
    }

    private static void WriteCfMedico1(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator io_id_paziente, XPathNavigator codRegione)
    {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("CfMedico1");
        output.StartElementContentUnchecked();
        string value = null;
        XPathNavigator navigatorThis;
        if (string.Equals(codRegione.Value, "070"))
        {
            navigatorThis = SyncToNavigator(null, context);
            navigatorThis.MoveToRoot();
            ElementContentIterator iteratorThis = new ElementContentIterator();
            iteratorThis.Create(navigatorThis, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
            while (value == null && iteratorThis.MoveNext())
            {
                ElementContentIterator iteratorThis3 = new ElementContentIterator();
                iteratorThis3.Create(iteratorThis.Current, runtime.GetAtomizedName(12), runtime.GetAtomizedName(1));
                while (value == null && iteratorThis3.MoveNext())
                {
                    ElementContentIterator iteratorThis2 = new ElementContentIterator();
                    iteratorThis2.Create(iteratorThis3.Current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(1));
                    while (value == null && iteratorThis2.MoveNext())
                    {
                        ElementContentIterator iteratorThis4 = new ElementContentIterator();
                        iteratorThis4.Create(iteratorThis2.Current, runtime.GetAtomizedName(14), runtime.GetAtomizedName(1));
                        while (value == null && iteratorThis4.MoveNext())
                        {
                            ElementContentIterator iteratorThis5 = new ElementContentIterator();
                            iteratorThis5.Create(iteratorThis4.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                            while (value == null && iteratorThis5.MoveNext())
                            {
                                ElementContentIterator iteratorThis6 = new ElementContentIterator();
                                iteratorThis6.Create(iteratorThis5.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(1));
                                if (iteratorThis6.MoveNext())
                                {
                                    value = iteratorThis6.Current.Value;
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            navigatorThis = SyncToNavigator(null, context);
            navigatorThis.MoveToRoot();
            ElementContentIterator iteratorThis7 = new ElementContentIterator();
            iteratorThis7.Create(navigatorThis, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
            while (value == null && iteratorThis7.MoveNext())
            {
                ElementContentIterator iteratorThis9 = new ElementContentIterator();
                iteratorThis9.Create(iteratorThis7.Current, runtime.GetAtomizedName(12), runtime.GetAtomizedName(1));
                while (value == null && iteratorThis9.MoveNext())
                {
                    ElementContentIterator iteratorThis8 = new ElementContentIterator();
                    iteratorThis8.Create(iteratorThis9.Current, runtime.GetAtomizedName(13), runtime.GetAtomizedName(1));
                    while (value == null && iteratorThis8.MoveNext())
                    {
                        ElementContentIterator iteratorThis10 = new ElementContentIterator();
                        iteratorThis10.Create(iteratorThis8.Current, runtime.GetAtomizedName(14), runtime.GetAtomizedName(1));
                        while (value == null && iteratorThis10.MoveNext())
                        {
                            ElementContentIterator iteratorThis11 = new ElementContentIterator();
                            iteratorThis11.Create(iteratorThis10.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                            while (value == null && iteratorThis11.MoveNext())
                            {
                                ElementContentIterator iteratorThis12 = new ElementContentIterator();
                                iteratorThis12.Create(iteratorThis11.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(1));
                                if (iteratorThis12.MoveNext())
                                {
                                    value = iteratorThis12.Current.Value;
                                }
                            }
                        }
                    }
                }
            }
        }
        output.WriteStringUnchecked(value ?? "");
        output.WriteEndElement();
        WriteCfMedico2(runtime, context, codRegione, io_id_paziente);
    }
}
