/*
 * Implements named templates for an XSLT transform: literal substring replacement, filtering each
 * character against a fixed allowed set, turning dash- and colon-separated date and time values
 * into bare digit strings, and keeping only digits. Each method writes its result straight to the
 * runtime's current output instead of returning it. The replace and filter routines recurse on the
 * rest of the string. The filters keep the characters accepted so far in an accumulator and write
 * it once the rest is empty, capturing each one-character decision in a temporary result-tree
 * fragment.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
    /// <summary>
    /// Replaces every occurrence of sFrom with sTo, one occurrence per call: it writes the text
    /// before the first match and then sTo, and recurses on the text after the match. For example
    /// "a;b;c" with ";" to "," writes "a", ",", "b", ",", "c".
    /// </summary>
    private static void ReplaceString(XmlQueryRuntime runtime, IList<XPathItem> sString, String sFrom, String sTo) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryItemSequence rest = default (XmlQueryItemSequence);
        if (XsltFunctions.Contains(XsltConvert.ToString(sString), sFrom)) {
            output.WriteString(XsltFunctions.SubstringBefore(XsltConvert.ToString(sString), sFrom));
            output.WriteString(sTo);
            // The remainder is wrapped as a one-item string sequence so it can be passed back in
            // as sString.
            rest = XmlQueryItemSequence.CreateOrReuse(rest, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.SubstringAfter(XsltConvert.ToString(sString), sFrom), 0, runtime));
            MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.ReplaceString(runtime, rest, sFrom, sTo);
            return;
        }
        // No match is left, so the rest is written unchanged and the recursion ends.
        output.WriteString(XsltConvert.ToString(sString));
    }
    /// <summary>
    /// Does the same recursive replacement as ReplaceString, but writes text as it is when text
    /// equals the empty string or replace has no characters.
    /// </summary>
    private static void ReplaceText(XmlQueryRuntime runtime, IList<XPathItem> text, String replace, String by) {
        XmlQueryOutput output = runtime.Output;
        XsltLibrary library = runtime.XsltFunctions;
        double opCode = 0;
        IList<XPathItem> left = text;
        XmlQueryItemSequence empty = default (XmlQueryItemSequence);
        empty = XmlQueryItemSequence.CreateOrReuse(empty, XmlILStorageConverter.StringToAtomicValue("", 0, runtime));
        XmlQueryItemSequence rest = default (XmlQueryItemSequence);
        // EqualityOperator applies the XPath = comparison between the text sequence and a one-item
        // empty string sequence.
        if (library.EqualityOperator(opCode, left, empty) || String.Equals(replace, "") || replace.Length == 0) {
            output.WriteString(XsltConvert.ToString(text));
        } else {
            if (XsltFunctions.Contains(XsltConvert.ToString(text), replace)) {
                output.WriteString(XsltFunctions.SubstringBefore(XsltConvert.ToString(text), replace));
                output.WriteString(by);
                rest = XmlQueryItemSequence.CreateOrReuse(rest, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.SubstringAfter(XsltConvert.ToString(text), replace), 0, runtime));
                // Recursion covers only the part after the match, so output already written is not
                // searched again: replacing "a" by "aa" in "a" gives "aa", not endless growth.
                MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.ReplaceText(runtime, rest, replace, by);
                return;
            }
            output.WriteString(XsltConvert.ToString(text));
        }
    }
    /// <summary>
    /// Starts alphanumeric filtering of str's string value with an empty accumulator.
    /// </summary>
    private static void FilterAlphanumeric(XmlQueryRuntime runtime, XPathNavigator str) {
        String prefix = "";
        XmlQueryNodeSequence nodes = default (XmlQueryNodeSequence);
        nodes = XmlQueryNodeSequence.CreateOrReuse(nodes, str);
        MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.FilterAlphanumericFrom(runtime, prefix, nodes);
    }
    /// <summary>
    /// Handles one character per call: prefisso holds the characters kept so far, and when the
    /// remaining string equals empty the whole accumulator is written at once. Example: "Ab-1"
    /// gives accumulators "A", "Ab", "Ab", "Ab1", then writes "Ab1".
    /// </summary>
    private static void FilterAlphanumericFrom(XmlQueryRuntime runtime, String prefisso, IList<XPathItem> str) {
        XmlQueryOutput output = runtime.Output;
        XsltLibrary library = runtime.XsltFunctions;
        double opCode = 0;
        IList<XPathItem> left = str;
        XmlQueryItemSequence empty = default (XmlQueryItemSequence);
        empty = XmlQueryItemSequence.CreateOrReuse(empty, XmlILStorageConverter.StringToAtomicValue("", 0, runtime));
        XmlQueryItemSequence rest = default (XmlQueryItemSequence);
        if (library.EqualityOperator(opCode, left, empty)) {
            output.WriteString(prefisso);
        } else {
            String prefix = prefisso;
            // Output is redirected into a temporary fragment, so WriteIfAlphanumeric's write is
            // captured as a string rather than reaching the result. EndRtfConstruction restores
            // output through the out parameter and has to run before the recursive call.
            runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
            MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.WriteIfAlphanumeric(runtime, XsltFunctions.Substring(XsltConvert.ToString(str), 1d, 1d));
            String nextPrefix = String.Concat(prefix, runtime.EndRtfConstruction(out output).Value);
            // XPath substring from position 2 drops the first character, so a one-character string
            // becomes empty and reaches the base case.
            rest = XmlQueryItemSequence.CreateOrReuse(rest, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(XsltConvert.ToString(str), 2d), 0, runtime));
            MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.FilterAlphanumericFrom(runtime, nextPrefix, rest);
            return;
        }
    }
    /// <summary>
    /// Writes carattere only if it occurs in the set of space, ASCII digits and ASCII letters, so
    /// accented letters and punctuation produce nothing.
    /// </summary>
    private static void WriteIfAlphanumeric(XmlQueryRuntime runtime, String carattere) {
        XmlQueryOutput output = runtime.Output;
        if (XsltFunctions.Contains(runtime.TextRtfConstruction(" 01234568789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value, carattere)) {
            output.WriteStringUnchecked(carattere);
        }
    }
    /// <summary>
    /// Turns the first node's value, laid out as "YYYY-MM-DD", into "YYYYMMDD" using 1-based
    /// characters 1-4, 6-7 and 9-10. Nothing is written when there is no node or its value is
    /// empty, and any text after the day is ignored.
    /// </summary>
    private static void FormatDate(XmlQueryRuntime runtime, IList<XPathNavigator> data_mw) {
        XmlQueryOutput output = runtime.Output;
        int index = -1;
        // Each index starts at -1 and is moved to 0, so only the first node is ever read.
        index = checked ((int) (unchecked (index + 1)));
        if (((index >= data_mw.Count) ? "" : data_mw[index].Value).Length > 0) {
            int yearIndex = -1;
            yearIndex = checked ((int) (unchecked (yearIndex + 1)));
            String year = XsltFunctions.Substring(((yearIndex >= data_mw.Count) ? "":data_mw[yearIndex].Value), 1d, 4d);
            int monthIndex = -1;
            monthIndex = checked ((int) (unchecked (monthIndex + 1)));
            String month = XsltFunctions.Substring(((monthIndex >= data_mw.Count) ? "":data_mw[monthIndex].Value), 6d, 2d);
            int dayIndex = -1;
            dayIndex = checked ((int) (unchecked (dayIndex + 1)));
            output.WriteStringUnchecked(String.Concat(year, month, XsltFunctions.Substring(((dayIndex >= data_mw.Count) ? "":data_mw[dayIndex].Value), 9d, 2d)));
        }
    }
    /// <summary>
    /// Works like FormatDate for times: "08:30:15" gives characters 1-2, 4-5 and 7-8, written as
    /// "083015". "08:30" gives "0830", because a substring past the end is empty.
    /// </summary>
    private static void FormatTime(XmlQueryRuntime runtime, IList<XPathNavigator> ora_mw) {
        XmlQueryOutput output = runtime.Output;
        int index = -1;
        index = checked ((int) (unchecked (index + 1)));
        if (((index >= ora_mw.Count) ? "" : ora_mw[index].Value).Length > 0) {
            int hourIndex = -1;
            hourIndex = checked ((int) (unchecked (hourIndex + 1)));
            String hours = XsltFunctions.Substring(((hourIndex >= ora_mw.Count) ? "":ora_mw[hourIndex].Value), 1d, 2d);
            int minuteIndex = -1;
            minuteIndex = checked ((int) (unchecked (minuteIndex + 1)));
            String minutes = XsltFunctions.Substring(((minuteIndex >= ora_mw.Count) ? "":ora_mw[minuteIndex].Value), 4d, 2d);
            int secondIndex = -1;
            secondIndex = checked ((int) (unchecked (secondIndex + 1)));
            output.WriteStringUnchecked(String.Concat(hours, minutes, XsltFunctions.Substring(((secondIndex >= ora_mw.Count) ? "":ora_mw[secondIndex].Value), 7d, 2d)));
        }
    }
    /// <summary>
    /// Starts printable filtering with an empty accumulator. Only the first node's string value is
    /// filtered.
    /// </summary>
    private static void FilterPrintable(XmlQueryRuntime runtime, IList<XPathNavigator> str) {
        MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.FilterPrintableFrom(runtime, "", XmlILStorageConverter.NavigatorsToItems(str));
    }
    /// <summary>
    /// Uses the same accumulator recursion as FilterAlphanumericFrom, but WriteIfPrintable decides
    /// each character.
    /// </summary>
    private static void FilterPrintableFrom(XmlQueryRuntime runtime, String prefisso, IList<XPathItem> str) {
        XmlQueryOutput output = runtime.Output;
        XsltLibrary library = runtime.XsltFunctions;
        double opCode = 0;
        IList<XPathItem> left = str;
        XmlQueryItemSequence empty = default (XmlQueryItemSequence);
        empty = XmlQueryItemSequence.CreateOrReuse(empty, XmlILStorageConverter.StringToAtomicValue("", 0, runtime));
        XmlQueryItemSequence rest = default (XmlQueryItemSequence);
        if (library.EqualityOperator(opCode, left, empty)) {
            output.WriteString(prefisso);
        } else {
            String prefix = prefisso;
            // Restoring output before the recursive call keeps the final write going to the real
            // result and not into the fragment.
            runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
            MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.WriteIfPrintable(runtime, XsltFunctions.Substring(XsltConvert.ToString(str), 1d, 1d));
            String nextPrefix = String.Concat(prefix, runtime.EndRtfConstruction(out output).Value);
            rest = XmlQueryItemSequence.CreateOrReuse(rest, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(XsltConvert.ToString(str), 2d), 0, runtime));
            MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.FilterPrintableFrom(runtime, nextPrefix, rest);
            return;
        }
    }
    /// <summary>
    /// Keeps carattere only if it is in the listed set of space, some ASCII punctuation, digits and
    /// letters. Other characters, including accented letters and control characters, are dropped.
    /// </summary>
    private static void WriteIfPrintable(XmlQueryRuntime runtime, String carattere) {
        XmlQueryOutput output = runtime.Output;
        if (XsltFunctions.Contains(runtime.TextRtfConstruction(" !\"#$%&\'()*+,-./:;<=>?@{|}~01234568789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value, carattere)) {
            output.WriteStringUnchecked(carattere);
        }
    }
    /// <summary>
    /// Keeps only the digits of the first node's value. The inner translate deletes the digits,
    /// leaving the non-digit characters, and the outer translate then deletes those from the
    /// original. Example: "12-AB3" gives the inner result "-AB" and the output "123". A missing
    /// node gives an empty string.
    /// </summary>
    private static void RemoveNonDigits(XmlQueryRuntime runtime, IList<XPathNavigator> @string) {
        XmlQueryOutput output = runtime.Output;
        int valueIndex = -1;
        valueIndex = checked ((int) (unchecked (valueIndex + 1)));
        String value = ((valueIndex >= @string.Count) ? "" : @string[valueIndex].Value);
        int charsIndex = -1;
        charsIndex = checked ((int) (unchecked (charsIndex + 1)));
        output.WriteStringUnchecked(XsltFunctions.Translate(value, XsltFunctions.Translate(((charsIndex >= @string.Count) ? "":@string[charsIndex].Value), "0123456789", ""), ""));
    }
}
