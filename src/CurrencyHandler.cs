namespace EvveRen
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>
    /// This class holds various static methods that are used for handling
    /// conversions of currency data.
    /// </summary>
	public class CurrencyHandler
    {
        /// <summary>
        /// Maps each ISO currency code to the symbol of the first region found using it.
        /// ToDictionary uses the default string comparer, so keys are case-sensitive and lookups
        /// need upper-case codes.
        /// </summary>
        private static IDictionary<string, string> currencyCodeMap;

        /// <summary>
        /// The code expected here is the counter from the warning mappings, not Item3 of the table:
        /// 1 for the first warning entry in SupplementaryCurrencyCodes, 2 for the next, and so on.
        /// It lines up with CurrencyWarningInfo only while GGP, IMP, JEP and CNH stay the first
        /// four warning entries, in that order. Any other value, including 0, gets the default
        /// message.
        /// </summary>
        public static string GetWarningMessageForCode(int code)
        {
            switch (code)
            {
                case (int)CurrencyWarningInfo.GGP:
                    return Properties.Resources.ResourceManager.GetString("CurrencyWarningGuernsey", TranslationSource.Instance.CurrentCulture);
                case (int)CurrencyWarningInfo.IMP:
                    return Properties.Resources.ResourceManager.GetString("CurrencyWarningIsleOfMan", TranslationSource.Instance.CurrentCulture);
                case (int)CurrencyWarningInfo.JEP:
                    return Properties.Resources.ResourceManager.GetString("CurrencyWarningJersey", TranslationSource.Instance.CurrentCulture);
                case (int)CurrencyWarningInfo.CNH:
                    return Properties.Resources.ResourceManager.GetString("CurrencyWarningChinaCNH", TranslationSource.Instance.CurrentCulture);
                default:
                    return Properties.Resources.ResourceManager.GetString("CurrencyWarningDefault", TranslationSource.Instance.CurrentCulture);
            }
        }

        /// <summary>
        /// Rebuilding replaces the whole map. Neutral cultures and the empty-named invariant
        /// culture are skipped because RegionInfo needs a specific culture. When several regions
        /// share an ISO code, the symbol of the first one in culture enumeration order is kept.
        /// </summary>
        public static void BuildCurrencyCodeMapper()
        {
            // Build  from ISO 4217's Standard Currency Codes
            currencyCodeMap = CultureInfo.GetCultures(CultureTypes.AllCultures).Where(c => !c.IsNeutralCulture).Select(
                culture =>
                {
                    return !string.IsNullOrWhiteSpace(culture.Name) ?
                        new RegionInfo(culture.Name) : null;
                }).Where(ri => ri != null).GroupBy(ri => ri.ISOCurrencySymbol, ri => ri.CurrencySymbol).ToDictionary(x => x.Key, x => x.First());
        }

        /// <summary>
        /// If the full currency string has been removed and we are left with a plain decimal string
        /// without any currency info attached, then the variables that hold the currency info will be
        /// empty when this method is called. At that point we have to manually try and figure out
        /// what the currency settings are.
        /// </summary>
        /// <param name="text">The decimal string for which we are to do a full currency analysis on</param>
        /// <returns>Returns a tuple contain a boolean indicating the validity of the decimal value,
        /// the decimal value itself, the currency symbol used, the ISO currency code, and finally an
        /// int representing any parsing warning to pop up.</returns>
        public static Tuple<bool, decimal, string, string, int> IsValidDecimalValue(string text)
        {
            // Result order is valid, value, symbol, ISO code, then the warning counter that
            // GetWarningMessageForCode expects. A failed parse returns a zero value but can still
            // carry the currency it found.
            bool valid = false;
            decimal testValue = new decimal();
            string currencySymbol = "";
            string currencyCode = "";
            int codeWarning = (int)CurrencyWarningInfo.None;

            // We should have already exited this method if our value is not a null, empty or whitespace string
            if (text == null)
            {
                // Null gets the same all-default failure result as an empty string.
                return Tuple.Create(false, testValue, currencySymbol, currencyCode, 0);
            }

            // Trimming first makes every index below relative to the trimmed text, so the
            // end-of-string checks look at real characters rather than padding.
            text = text.Trim();

            // 14/05/2020 | Fix for AN-117
            if (string.IsNullOrEmpty(text))
            {
                return Tuple.Create(false, testValue, currencySymbol, currencyCode, 0);
            }

            // Check if we can parse this straight up into a decimal nice and easy, this is nice
            // because our method handles missing currency codes and symbols
            if (GetDecimalValue(text, out decimal directDecimalValue))
            {
                // A plain number returns with an empty symbol and code and no warning. The scans
                // below run only when direct parsing fails.
                return Tuple.Create(true, directDecimalValue, currencySymbol, currencyCode, 0);
            }

            // If we're here, it means that this string cannot be parsed directly, so we have
            // to check if it includes currency codes, currency symbols and analyze where start/end
            // begin etc.
            //
            // We need to start at either the beginning or end of the string, and work our way through the string
            // looking for chars within the string that are either digits or one of the decimal separators

            // First we must determine if the currency was placed before or after the value
            // e.g. $123 vs 123$
            string tempString = "";        // temp holder of the string we are currently testing
            string ISOCurrencyCode = "";   // if we get a match off a ISO currency code this will be set to said code
            bool foundMatch = false;       // did we find code/symbol?
            bool beforeValue = false;      // was currency symb/code found in the start of string?
            int index = 0;                  // current index we are testing at (gets set for foundMatch cases)
            string tempStringComma = "";    // temp holder of the string with its last char removed (part of the string where the data following may be the currency code/symbol)
            int tempStringCommaLength = 0;  // length of the substring taken for tempStringComma
            bool tempSubstringContainsComma = false;    // flag to indicate whether the substring to test has a comma present
            bool tempFlag = false;  // used for situations where the currency symb/code is right before the decimal seperator - .print ($ 1,233.45)

            // FIRST GO: check if string starts with a digit or minus sign
            // if it does then check if the rest of the string starts
            // with a currency symbol or code
            for (int x = 0; x < text.Length; x++)
            {
                // The first digit or minus sign marks where the number starts, and everything
                // before it is the candidate prefix. A '.' or ',' does not count as a start here;
                // that case is left to the second pass.
                if (Char.IsDigit(text[x]) || text[x] == '-')
                {
                    // A digit or minus at index 0 means there is no prefix, so the first pass
                    // stops at once.
                    if (x == 0)
                    {
                        // no currency symbol at start if it starts with a number
                        break;
                    }
                    tempString = text.Substring(0, x).TrimEnd();

                    // check if string is a currency code
                    (foundMatch, _, _, _, codeWarning) = IsStringCurrencyCode(tempString, out ISOCurrencyCode);
                    if (!foundMatch)
                    {
                        // the digit found may belong to a grouped value such as 1.234,00, so we should
                        // strip the last char from the substring and re-run the IsStringCurrencyCode and 'IsStringCurrencySymbol' test sequence

                        // remove the last char from the right of the substring
                        tempStringCommaLength = x - 1;
                        // Drops the character just before the digit, which is why the length is x
                        // - 1. When x is 1 this gives an empty string, which holds no separator,
                        // so the retry is skipped.
                        tempStringComma = text.Substring(0, tempStringCommaLength).TrimEnd();
                        // The retry runs only when the shortened prefix itself still contains a
                        // '.' or ','.
                        tempSubstringContainsComma = CurrencyDecimalSeparators.Any(tempStringComma.Contains);

                        // only run a test if the temp string we just created did indeed contain a comma or decimal point
                        if (tempSubstringContainsComma)
                        {
                            string temporaryISOCurrencyCode = "";
                            (bool temporarilyMatched, _, _, _, int temporaryWarning) = IsStringCurrencyCode(tempStringComma, out temporaryISOCurrencyCode);
                            if (temporarilyMatched)
                            {
                                // With tempFlag set, the number starts at tempStringCommaLength,
                                // so the dropped character is parsed with the digits rather than
                                // treated as part of the currency.
                                tempFlag = true;
                                ISOCurrencyCode = temporaryISOCurrencyCode;
                                codeWarning = temporaryWarning;
                                foundMatch = true;
                            }
                        }
                    }

                    // re-run it assuming the currency code was placed NOT next to the rest of value (not after a comma)
                    // and if it was placed disconnected from the value (e.g. .print (122,211 $))
                    if (!foundMatch)
                    {
                        // check if its a currency symbol
                        foundMatch = IsStringCurrencySymbol(tempString);
                        // The symbol check tries the full prefix first and the shortened one
                        // second.
                        if (!foundMatch)
                        {
                            // run our test again with the comma-disconnected string in case the currency symb is by itself before inspecting
                            if (tempSubstringContainsComma)
                            {
                                foundMatch = IsStringCurrencySymbol(tempStringComma);
                                if (foundMatch)
                                {
                                    tempFlag = true;
                                    tempString = tempStringComma;
                                }
                            }
                        }

                        // sort it out (just encase different string formats are given to us)
                        if (foundMatch)
                        {
                            // Returns the stored spelling of a known symbol, or the symbol of the
                            // ISO code that a supplementary alias maps to.
                            currencySymbol = EnsureCurrencySymbolInCorrectFormat(tempString);
                        }
                    }
                    else
                    {
                        // if we are going by the IsCurrencyCode/IsCurrencySymbol method calls, then
                        // we need to ensure our tempString is a currency symbol if the user entered 'chf' - ensure we get currency symb 'SFR' e.g.
                        tempString = ISOCurrencyCode;

                        // if we have a currency code e.g. 'USD' then we need to figure out the currency symbol
                        // used by the code (e.g '$' would be the corresponding currency symbol for code 'USD')
                        // If currencyCodeMap has no symbol for the code, the code itself is
                        // reported as the symbol and currencyCode stays empty.
                        if (TryGetCurrencySymbol(tempString, out string symbol))
                        {
                            currencySymbol = symbol;
                            currencyCode = tempString;
                        }
                        else
                        {
                            currencySymbol = tempString;
                        }
                    }

                    // we found a match there is currency symbol/code at start of string
                    // we break if it was not the case
                    if (foundMatch == false)
                    {
                        // A prefix that is neither a code nor a symbol ends the first pass; no
                        // later digit is tried.
                        break;
                    }
                    else
                    {
                        beforeValue = true;
                        // index is where the numeric part begins, and text.Substring(index) is
                        // parsed later. For "USD 12.50" the first digit is at 4, so "12.50" is
                        // parsed.
                        index = x;

                        // the value starts after the shortened substring if tempFlag was true
                        if (tempFlag)
                        {
                            index = tempStringCommaLength;
                        }

                        break;
                    }
                }
            }

            // SECOND GO: check if string starts with a non-digit or non-minus sign
            // e.g. print (,25 $).  - check if the trailing string is a currency
            if (beforeValue == false)
            {
                // This pass runs the same prefix test, but a decimal separator also marks the
                // start of the number. For "$.25" the first pass saw "$." as the prefix and
                // failed. Here the '.' at index 1 gives the prefix "$" and the value ".25".
                for (int x = 0; x < text.Length; x++)
                {
                    if (Char.IsDigit(text[x]) || text[x] == '-' || IsCharDecimalSeparator(text[x]))
                    {
                        if (x == 0)
                        {
                            // no currency symbol/code at start of string
                            break;
                        }

                        tempString = text.Substring(0, x).TrimEnd();

                        // check if string is a currency code
                        (foundMatch, _, _, _, codeWarning) = IsStringCurrencyCode(tempString, out ISOCurrencyCode);
                        if (!foundMatch)
                        {
                            // check if its a currency symbol
                            foundMatch = IsStringCurrencySymbol(tempString);

                            // sort it out (just encase different string formats are given to us)
                            if (foundMatch)
                            {
                                currencySymbol = EnsureCurrencySymbolInCorrectFormat(tempString);
                            }
                        }
                        else
                        {
                            tempString = ISOCurrencyCode;
                            if (TryGetCurrencySymbol(tempString, out string symbol))
                            {
                                currencySymbol = symbol;
                                currencyCode = tempString;
                            }
                            else
                            {
                                currencySymbol = tempString;
                            }
                        }

                        // we found a match there is currency symbol/code at start of string
                        // we break if it was not the case
                        if (foundMatch == false)
                        {
                            break;
                        }
                        else
                        {
                            beforeValue = true;

                            // This pass has no shortened-prefix retry, so index is always the
                            // starting character itself.
                            index = x;
                            break;
                        }
                    }
                }
            }

            // THIRD GO check if string ends with digit
            // e.g. 200 EUR
            //
            // get previous deepest index (last Char) - last position to check if its a digit
            int index2 = text.Length - 1;

            // Once a prefix is found the result comes from here, and no suffix is looked for. Text
            // ending in anything but a digit or separator, such as "$5 USD", fails but still
            // reports the prefix currency.
            if (beforeValue)
            {
                if (!Char.IsDigit(text[index2]) && !IsCharDecimalSeparator(text[index2]))
                {
                    // parsing failed, so return with decimal value 0
                    return Tuple.Create(false, testValue, currencySymbol, currencyCode, codeWarning);
                }
                else
                {
                    // all is ok, so lets return with decimal value
                    // GetDecimalValue handles the separators, including stripping a trailing '.'
                    // or ','.
                    if (GetDecimalValue(text.Substring(index), out decimal parsedValue))
                    {
                        return Tuple.Create(true, parsedValue, currencySymbol, currencyCode, codeWarning);
                    }
                    else
                    {
                        // parsedValue is zero when parsing fails.
                        return Tuple.Create(false, parsedValue, currencySymbol, currencyCode, codeWarning);
                    }
                }
            }

            // FOURTH GO: start from deepest index and look for a currency code/symbol after the last digit
            // e.g. 200 EUR
            int k = 0;
            // The fourth pass walks back from the end. k counts the characters passed over and p
            // is their index, so p never goes below 0.
            int p = text.Length - 1;

            while (k < text.Length)
            {
                // Only a digit stops this walk, so separators end up in the suffix. "200. EUR"
                // gives the suffix ". EUR", fails here, and is caught by the fifth pass.
                if (Char.IsDigit(text[p]))
                {
                    // A digit as the last character means there is no suffix.
                    if (k == 0)
                    {
                        // no currency symbol/code at end of string
                        break;
                    }

                    // The suffix is everything after the last digit, with the gap before the
                    // currency trimmed. "200 EUR" gives "EUR" and the value text "200".
                    tempString = text.Substring(p + 1, text.Length - p - 1).TrimStart();

                    // check if string is a currency code
                    (foundMatch, _, _, _, codeWarning) = IsStringCurrencyCode(tempString, out ISOCurrencyCode);
                    if (!foundMatch)
                    {
                        // check if its a currency symbol
                        foundMatch = IsStringCurrencySymbol(tempString);

                        // sort it out (just encase different string formats are given to us)
                        if (foundMatch)
                        {
                            currencySymbol = EnsureCurrencySymbolInCorrectFormat(tempString);
                        }
                    }
                    else
                    {
                        // Swaps an alias such as "STG" for its ISO code before looking up the
                        // symbol.
                        tempString = ISOCurrencyCode;
                        if (TryGetCurrencySymbol(tempString, out string symbol))
                        {
                            currencySymbol = symbol;
                            currencyCode = tempString;
                        }
                        else
                        {
                            currencySymbol = tempString;
                        }
                    }

                    // we break if it was not the case
                    if (foundMatch == false)
                    {
                        // A failed suffix falls through to the fifth pass.
                        break;
                    }

                    // all is ok, so lets return with decimal value
                    if (GetDecimalValue(text.Substring(0, p + 1), out decimal parsedValue))
                    {
                        return Tuple.Create(true, parsedValue, currencySymbol, currencyCode, codeWarning);
                    }
                    else
                    {
                        return Tuple.Create(false, parsedValue, currencySymbol, currencyCode, codeWarning);
                    }
                }

                k++;
                p--;
            }

            // FIFTH GO: do the same as FOURTH GO, but also stop at a decimal separator
            // e.g. 200. EUR
            int k2 = 0;
            int p2 = text.Length - 1;

            while (k2 < text.Length)
            {
                // Stopping at a separator as well lets "200. EUR" split into "200." and "EUR".
                // GetDecimalValue then drops the trailing '.'.
                if (Char.IsDigit(text[p2]) || IsCharDecimalSeparator(text[p2]))
                {
                    if (k2 == 0)
                    {
                        // no currency symbol/code at end of string
                        break;
                    }

                    tempString = text.Substring(p2 + 1, text.Length - p2 - 1).TrimStart();

                    // check if string is a currency code
                    (foundMatch, _, _, _, codeWarning) = IsStringCurrencyCode(tempString, out ISOCurrencyCode);
                    if (!foundMatch)
                    {
                        // check if its a currency symbol
                        foundMatch = IsStringCurrencySymbol(tempString);

                        // sort it out (just encase different string formats are given to us)
                        if (foundMatch)
                        {
                            currencySymbol = EnsureCurrencySymbolInCorrectFormat(tempString);
                        }
                    }
                    else
                    {
                        // if we are going by the IsCurrencyCode/IsCurrencySymbol method calls, then
                        // we need to ensure our tempString is a currency symbol if the user entered 'chf' - ensure we get currency symb 'SFR' e.g.
                        tempString = ISOCurrencyCode;
                        if (TryGetCurrencySymbol(tempString, out string symbol))
                        {
                            currencySymbol = symbol;
                            currencyCode = tempString;
                        }
                        else
                        {
                            currencySymbol = tempString;
                        }
                    }

                    // we break if it was not the case
                    if (foundMatch == false)
                    {
                        break;
                    }

                    // all is ok, so lets return with decimal value
                    if (GetDecimalValue(text.Substring(0, p2 + 1), out decimal parsedValue))
                    {
                        return Tuple.Create(true, parsedValue, currencySymbol, currencyCode, codeWarning);
                    }
                    else
                    {
                        return Tuple.Create(false, parsedValue, currencySymbol, currencyCode, codeWarning);
                    }
                }

                k2++;
                p2--;
            }

            // Reached only when no prefix or suffix matched, for example text with no digits at
            // all. valid is still false here and the value is zero.
            return Tuple.Create(valid, testValue, currencySymbol, currencyCode, codeWarning);
        }

        /// <summary>
        /// Given a string, it works out which grouping separators and decimal point
        /// are used in it (commas, dots, spaces or apostrophes), removes the grouping
        /// separators and parses the rest into the decimal variable decValue.
        /// 
        /// The boolean valuue is used to report whether or not the
        /// number string given to it was in a valid currency format.
        /// </summary>
        /// <param name="text">The text to give a decimal value to.</param>
        /// <param name="decValue">The decimal value of the text is placed in this variable.</param>
        /// <returns>Bool value representing the status of the method's handling
        /// of the text's valid currency format.</returns>
        public static bool GetDecimalValue(string text, out decimal decValue)
        {
            decimal parsed;
            bool keepSpaces = false;

            // The input must not be null, because Trim is called on it directly.
            text = text.Trim();
            string temp = text;
            // Thin spaces become plain spaces in temp, and the separator counts below are taken
            // from temp, so thin spaces count as spaces.
            const string unicodeSpaceChar = "\u2009";
            temp = temp.Replace(unicodeSpaceChar, " ");
            // These will be used in iffy situations to determine whether or not a string can be qualified for another method of parsing, if our current approach is a bust.
            int occurrencesComma = 0;
            int occurrencesDot = 0;
            int occurrencesSpace = 0;
            int occurrencesApostrophe = 0;

            // The start value matches none of the four separators, so when none occurs every check
            // on lastOccurringChar is false.
            char lastOccurringChar = '\x0f';
            // first we need to see how many commas and spaces there are
            foreach (char c in temp)
            {
                // check if we are dealing with a comma
                if (c == ',')
                {
                    occurrencesComma++;
                    lastOccurringChar = ',';
                }

                // check if we are dealing with a dot
                if (c == '.')
                {
                    occurrencesDot++;
                    lastOccurringChar = '.';
                }

                // check if we are dealing with a space
                if (c == ' ')
                {
                    occurrencesSpace++;
                    lastOccurringChar = ' ';
                }

                // check if we are dealing with an aphostrophe (used in Switzerland)
                if (c == '\'')
                {
                    occurrencesApostrophe++;
                    lastOccurringChar = '\'';
                }
            }

            // If we have our grouping separator as apostrophes and a single decimal point
            if (occurrencesApostrophe > 0)
            {
                // Apostrophes count as grouping only when the last separator is a single comma or
                // a single dot and the other one is absent. "1'234.50" becomes "1234.50", while
                // "1'234" keeps its apostrophe.
                if ((lastOccurringChar == ',' && occurrencesComma == 1 && occurrencesDot == 0) || (lastOccurringChar == '.' && occurrencesComma == 0 && occurrencesDot == 1))
                {
                    // apostrophes are not in the parsable string, so remove them
                    temp = temp.Replace("\'", "");
                }
            }

            // Several commas with at most one dot means the commas group thousands, so
            // "1,234,567.89" becomes "1234567.89". With two or more dots as well, nothing is
            // removed here.
            if (occurrencesComma > 1)
            {
                // more than one comma means the commas are grouping separators
                if ((occurrencesDot == 1) || (occurrencesDot == 0))
                {
                    // remove the commas
                    temp = temp.Replace(",", "");
                }
            }

            // The same rule applies to dots: "1.234.567,89" becomes "1234567,89".
            if (occurrencesDot > 1)
            {
                // more than one dot means the dots are grouping separators
                if ((occurrencesComma == 1) || (occurrencesComma == 0))
                {
                    // remove the dots
                    temp = temp.Replace(".", "");
                }
            }

            // The space is kept only when the whole cleaned text is digits, one space, then one or
            // two digits, with an optional leading minus. "12 50" stays as it is, while "1 234
            // 567" has its spaces removed below.
            if (lastOccurringChar == ' ')
            {
                // ^\d+ \d\d$|^\d+ \d$
                var RegexPattern = @"^\d+ \d\d$";
                var RegexPattern2 = @"^\d+ \d$";
                var RegexPatternNeg = @"^-\d+ \d\d$";
                var RegexPatternNeg2 = @"^-\d+ \d$";

                if (((Regex.IsMatch(temp, RegexPattern) || Regex.IsMatch(temp, RegexPattern2))) || ((Regex.IsMatch(temp, RegexPatternNeg) || Regex.IsMatch(temp, RegexPatternNeg2))))
                {
                    keepSpaces = true;
                }

            }

            if (keepSpaces == false)
            {
                // Every other case strips all plain spaces as grouping.
                if (occurrencesSpace > 0)
                {
                    temp = temp.Replace(" ", "");
                }
            }

            // Additional clean up code to remove a trailing "," or "."
            if (temp.EndsWith(",") || temp.EndsWith("."))
            {
                // A lone "." or "," is left as it is rather than reduced to an empty string.
                if (temp.Length > 1)  // handle anyone parsing "."
                {
                    temp = temp.Substring(0, temp.Length - 1);
                }
            }

            // The culture decides which of '.' and ',' is the decimal point. Text that matches
            // neither pattern is parsed with the invariant culture.
            var culture = CultureInfo.InvariantCulture;

            // This pattern is checked first, so plain digits such as "1234" also use en-US. Here a
            // dot ends each group, as in "1,000,000.00" or "1234.56". When the groups end in a
            // comma instead, de-DE is chosen.
            if (Regex.IsMatch(temp, @"^(:?[\d,]+\.)*\d+$") == true || Regex.IsMatch(temp, @"^(:?[-\d,]+\.)*\d+$") == true)
            {
                // Covers the following currency formats:
                // * Hong Kong - 1,000,000.00
                culture = new CultureInfo("en-US");
            }
            else if (Regex.IsMatch(temp, @"^(:?[\d.]+,)*\d+$") == true || Regex.IsMatch(temp, @"^(:?[-\d.]+,)*\d+$") == true)
            {
                // Covers the following currency formats: 
                // * Netherlands - 1.000.000,00
                // * Bosnia & Herzegovina - 1.000.000,00 KM;-1.000.000,00- KM
                culture = new CultureInfo("de-DE");
            }

            // A single comma with no dot selects de-DE, so "1,234" reads as 1.234, the same as
            // "1.234". NumberStyles.Currency also allows a leading or trailing sign, parentheses
            // for negatives, and the chosen culture's group separator.
            var result = decimal.TryParse(temp, System.Globalization.NumberStyles.Currency, culture, out parsed);

            if (result == true)
            {
                decValue = parsed;
                return result;
            }

            // On failure the out value is zero and false is returned.
            decValue = new decimal();
            return result;
        }

        #region List of Currency Codes and Symbols
        /// <summary>
        /// Filled on first use by IsStringCurrencyCode and IsStringCurrencySymbol. An empty list is
        /// taken to mean not yet loaded.
        /// </summary>
        public static List<string> CurrencyCodes = new List<string>();
        public static List<string> CurrencySymbols = new List<string>();
        /// <summary>
        /// Symbols used by exactly one ISO code, mapped to that code. Filled by getCurrencyCodes.
        /// </summary>
        public static Dictionary<string, string> UniqueCurrencySymbolCodeMappings = new Dictionary<string, string>();

        /// <summary>
        /// Maps the counter to the supplementary key for entries flagged with a warning, alongside
        /// its reverse map. Both are built only once.
        /// </summary>
        private static Dictionary<int, string> CurrencyMappingsWarning = new Dictionary<int, string>();
        private static Dictionary<string, int> ReverseCurrencyMappingsWarning = new Dictionary<string, int>();
        // this is so we only add supplementary keys once
        private static bool SupplementaryAddedTo = false;
        /// <summary>
        /// Guards the one-time build of the two warning maps. Whichever of getCurrencyCodes and
        /// IsStringCurrencyCode runs first builds them.
        /// </summary>
        private static bool WarningMappingsBuilt = false;

        /// <summary>
        /// Holds each Currency's Decimal Separators.
        /// </summary>
        public static List<string> CurrencyDecimalSeparators =
            new List<string> {
                ".",
                ","
            };

        /// <summary>
        /// Supplementary codes for currencies, holding [ISO code name, Whether parsing should issue a warning, No. of warning,  warning suggestion]
        /// </summary>
        public static Dictionary<string, Tuple<string, int, int, string>>
            SupplementaryCurrencyCodes =
                new Dictionary<string, Tuple<string, int, int, string>>
                {
                    {"HK$", new Tuple<string,int,int,string>("HKD",0,0,"") },
                    {"AU$", new Tuple<string,int,int,string>("AUD",0,0,"") },
                    {"KOR", new Tuple<string,int,int,string>("KRW",0,0,"") }, // should actually be 'KRW', cheekiness needed here - so its recognized
                    {"NZ$", new Tuple<string,int,int,string>("NZD",0,0,"") },
                    {"CA$", new Tuple<string,int,int,string>("CAD",0,0,"") },
                    {"TT$", new Tuple<string,int,int,string>("TTD",0,0,"") },
                    {"US$", new Tuple<string,int,int,string>("USD",0,0,"") },
                    {"STG", new Tuple<string,int,int,string>("GBP",0,0,"") },
                    {"RMB", new Tuple<string,int,int,string>("CNY",0,0,"") },
                    {"NIS", new Tuple<string,int,int,string>("ILS",0,0,"") },
                    {"GGP", new Tuple<string,int,int,string>("GBP",(int)CurrencyWarningInfo.GGP,(int)CurrencyWarningInfo.GGP,"") },
                    {"IMP", new Tuple<string,int,int,string>("GBP",1,(int)CurrencyWarningInfo.IMP,"") },
                    {"JEP", new Tuple<string,int,int,string>("GBP",1,(int)CurrencyWarningInfo.JEP,"") },
                    {"NTD", new Tuple<string,int,int,string>("TWD",0,0,"") },
                    {"NT$", new Tuple<string,int,int,string>("TWD",0,0,"") },
                    {"CAN$", new Tuple<string,int,int,string>("CAD",0,0,"") },
                    {"FJ$", new Tuple<string,int,int,string>("FJD",0,0,"") },
                    {"$NZ", new Tuple<string,int,int,string>("NZD",0,0,"") },
                    {"MEX$", new Tuple<string,int,int,string>("MXN",0,0,"") },
                    {"MX$", new Tuple<string,int,int,string>("MXN",0,0,"") },
                    {"CI$", new Tuple<string,int,int,string>("KYD",0,0,"") },
                    {"A$", new Tuple<string,int,int,string>("AUD",0,0,"") }, // AU$ or A$
                    {"SFR", new Tuple<string,int,int,string>("CHF",0,0,"") },
                    {"SFR.", new Tuple<string,int,int,string>("CHF",0,0,"") },
                    {"CN¥", new Tuple<string,int,int,string>("CNY",0,0,"") }, // technically CNY was CN¥ but we don't need (we have a mapping already)
                    {"CNH", new Tuple<string,int,int,string>("CNY",2,(int)CurrencyWarningInfo.CNH,"") }, // for some reason we don't get CNH in the loop below
                };

        /// <summary>
        /// Values 1 to 4 must match the counters built from SupplementaryCurrencyCodes, which
        /// follow the order of its warning entries.
        /// </summary>
        private enum CurrencyWarningInfo
        {
            None,
            GGP,
            IMP,
            JEP,
            CNH
        }
        #endregion

        /// <summary>
        /// This method takes the existing .NET list of currencies
        /// (in ISO format) and extracts only the list of Currency
        /// Codes.
        /// </summary>
        /// <returns>A C.NET List of strings representing all 
        /// available <i>currency codes</i>, extracted from the
        /// main .NET currency <i>cultures</i>.</returns>
        public static List<string> getCurrencyCodes()
        {
            // Returns every ISO code in currencyCodeMap. It also fills
            // UniqueCurrencySymbolCodeMappings, adds those symbols to SupplementaryCurrencyCodes
            // and builds the warning maps.
            List<string> codes = new List<string>();
            List<string> occurringCurrencyCodeValues = new List<string>();
            Dictionary<string, string> currencyCodeVsSymbol = new Dictionary<string, string>();

            if (currencyCodeMap == null || currencyCodeMap.Count == 0)
            {
                BuildCurrencyCodeMapper();
            }

            // Go through each <key,value> pair
            // Keys are the ISO currency codes, values are the currency symbol used by that code.
            // Symbols that are shared by more than one code are collected so that only
            // the unique symbol/code pairs are kept.
            foreach (var kvpPair in currencyCodeMap)
            {
                codes.Add(kvpPair.Key);
                // A symbol seen under a second, different code is marked as shared. "$" is used by
                // several ISO codes, so it stays out of the unique mappings.
                if (currencyCodeVsSymbol.ContainsKey(kvpPair.Value))
                {
                    string currentCode = "";
                    if (currencyCodeVsSymbol.TryGetValue(kvpPair.Value, out currentCode))
                    {
                        if (currentCode.Equals(kvpPair.Key) == false)
                        {
                            occurringCurrencyCodeValues.Add(kvpPair.Value);
                        }

                    }
                }
                else
                {
                    currencyCodeVsSymbol.Add(kvpPair.Value, kvpPair.Key);
                }
            }

            foreach (var kvpPair in currencyCodeVsSymbol)
            {
                // Only symbols tied to one code are kept, so each kept symbol resolves to a single
                // ISO code.
                if (!occurringCurrencyCodeValues.Contains(kvpPair.Key))
                {
                    UniqueCurrencySymbolCodeMappings.Add(kvpPair.Key, kvpPair.Value);
                }
            }

            // Check for supplementary currency codes, we need to make use of known codes e.g. HK$
            if (SupplementaryAddedTo == false)
            {
                foreach (var kvpPair in UniqueCurrencySymbolCodeMappings)
                {
                    // Hand-written entries take precedence; a generated entry is added only for a
                    // new key, and never with a warning. This lets IsStringCurrencyCode map such a
                    // symbol to its ISO code.
                    if (!SupplementaryCurrencyCodes.ContainsKey(kvpPair.Key))
                    {
                        // add the unique currency symbol with its ISO currency code
                        SupplementaryCurrencyCodes.Add(kvpPair.Key, Tuple.Create(kvpPair.Value, 0, 0, ""));
                    }
                }

                // run this once and never again.
                SupplementaryAddedTo = true;
            }

            if (WarningMappingsBuilt == false)
            {
                // Counters start at 1 and follow table order over entries whose Item2 is non-zero.
                // Entries added above always have Item2 set to 0, so they never shift the
                // numbering.
                int counter = 1;
                foreach (var kvpPair in SupplementaryCurrencyCodes)
                {
                    if (kvpPair.Value.Item2 != (int)CurrencyWarningInfo.None)
                    {
                        CurrencyMappingsWarning.Add(counter, kvpPair.Key);
                        ReverseCurrencyMappingsWarning.Add(kvpPair.Key, counter);
                        counter++;
                    }
                }

                WarningMappingsBuilt = true;
            }

            return codes;
        }

        /// <summary>
        /// This method takes the existing .NET list of currencies
        /// (in ISO format) and extracts only the list of Currency
        /// Symbols.
        /// </summary>
        /// <returns>A C.NET List of strings representing all 
        /// available <i>currency symbols</i>, extracted from the
        /// main .NET currency <i>cultures</i>.</returns>
        public static List<string> getCurrencySymbols()
        {
            // Collects one symbol per region English name, so the same symbol can appear several
            // times when regions share it.
            List<string> regionNames = new List<string>();
            List<string> symbols = new List<string>();

            foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                if (ci != null)
                {
                    if (!ci.IsNeutralCulture)
                    {
                        if (String.IsNullOrEmpty(ci.Name))
                            continue;
                        RegionInfo ri;
                        try
                        {
                            // Cultures whose LCID cannot give a RegionInfo are skipped through the
                            // catch.
                            ri = new RegionInfo(ci.LCID);
                        }
                        catch
                        {
                            ri = null;
                        }
                        if (ri != null)
                        {
                            if (!regionNames.Contains(ri.EnglishName))
                            {
                                regionNames.Add(ri.EnglishName);
                                symbols.Add(ri.CurrencySymbol);
                            }
                        }
                    }
                }
            }

            return symbols;
        }

        /// <summary>
        /// Method to check whether a string matches an ISO Currency Code or not
        /// </summary>
        /// <param name="test">The string to compare against all the currency codes.</param>
        /// <returns>Bool, true if there was a match.</returns>
        public static Tuple<bool, int, int, string, int> IsStringCurrencyCode(string test, out string ISOCurrencyCode)
        {
            // Stays empty unless a match is found.
            ISOCurrencyCode = "";

            if (WarningMappingsBuilt == false)
            {
                // controlled duplicate, there is an if condition that does this on every iteration of SupplementaryCurrencyCodes
                int counter = 1;
                foreach (var kvpPair in SupplementaryCurrencyCodes)
                {
                    if (kvpPair.Value.Item2 != (int)CurrencyWarningInfo.None)
                    {
                        CurrencyMappingsWarning.Add(counter, kvpPair.Key);
                        ReverseCurrencyMappingsWarning.Add(kvpPair.Key, counter);
                        counter++;
                    }
                }

                WarningMappingsBuilt = true;
            }

            // Loading the codes here also adds the unique symbols to the supplementary table, so
            // the search below sees them.
            if (CurrencyCodes.Count == 0)
            {
                CurrencyCodes = getCurrencyCodes();
            }

            // An ISO match returns before the supplementary table is searched, so a key found in
            // both never carries a warning. The code is returned upper-cased because
            // TryGetCurrencySymbol's map is case-sensitive.
            if (CurrencyCodes.Contains(test, StringComparer.CurrentCultureIgnoreCase))
            {
                ISOCurrencyCode = test.ToUpper();
                return Tuple.Create(true, 0, 0, "", 0);
            }

            foreach (var entry in SupplementaryCurrencyCodes)
            {
                // Aliases match case-insensitively, so "rmb" yields "CNY".
                if (entry.Key.Equals(test, StringComparison.InvariantCultureIgnoreCase))
                {
                    ISOCurrencyCode = entry.Value.Item1;

                    int warningCode = (int)CurrencyWarningInfo.None;
                    if (entry.Value.Item2 != (int)CurrencyWarningInfo.None)
                    {
                        if (ReverseCurrencyMappingsWarning.ContainsKey(entry.Key))
                        {
                            warningCode = ReverseCurrencyMappingsWarning[entry.Key];
                        }
                    }

                    // Item5 is the warning counter, 0 when there is none. Item2 to Item4 are
                    // passed on from the table.
                    return Tuple.Create(true, entry.Value.Item2, entry.Value.Item3, entry.Value.Item4, warningCode);
                }
            }

            return Tuple.Create(false, 0, 0, "", 0);
        }

        /// <summary>
        /// Method to check whether a string matches any ISO Currency Symbol or not
        /// </summary>
        /// <param name="test">The string to compare against all the currency symbols.</param>
        /// <returns>Bool, true if there was a match.</returns>
        public static bool IsStringCurrencySymbol(string test)
        {
            if (CurrencySymbols.Count == 0)
            {
                CurrencySymbols = getCurrencySymbols();
            }

            return (CurrencySymbols.Contains(test, StringComparer.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Takes a currency symbol from the CurrencySymbols List, or Supplentary if the currency
        /// symbol is in CurrencyCodes List and returns them in the correct format to be stored
        /// within the CurrencyList Custom OaT Dropdown option. Example use is "RMB"; since it included
        /// in the supplementary codes list (mapped to ISO code CNY); something like this needs converting back to
        /// the currency symbol of that ISO code.
        /// </summary>
        /// <param name="test">The currency symbol to test</param>
        /// <returns></returns>
        public static string EnsureCurrencySymbolInCorrectFormat(string test)
        {
            if (CurrencySymbols.Count == 0)
            {
                CurrencySymbols = getCurrencySymbols();
            }

            // The loops break before incrementing i, so i ends below the count only on a match.
            // matchIndex then holds the matching position.
            int matchIndex = -1;
            int i = 0, j = CurrencySymbols.Count;
            foreach (string cSymbol in CurrencySymbols)
            {
                if (cSymbol.Equals(test, StringComparison.InvariantCultureIgnoreCase))
                {
                    matchIndex = i;
                    break;
                }
                i += 1;
            }

            if (i < j)
            {
                // Returns the list's own spelling, which normalises the input's case.
                return CurrencySymbols.ElementAt(matchIndex);
            }

            i = 0;
            j = SupplementaryCurrencyCodes.Count;
            foreach (var cSymbol in SupplementaryCurrencyCodes)
            {
                if (cSymbol.Key.Equals(test, StringComparison.InvariantCultureIgnoreCase))
                {
                    matchIndex = i;
                    break;
                }
                i += 1;
            }

            if (i >= j)
            {
                return test;
            }
            else
            {
                string outSymb = "";
                // An alias such as "RMB" resolves to the symbol stored for its ISO code. If no
                // symbol is stored, the input comes back unchanged.
                if (TryGetCurrencySymbol(SupplementaryCurrencyCodes.ElementAt(matchIndex).Value.Item1, out outSymb))
                {
                    return outSymb;
                }

                return test;
            }
        }

        /// <summary>
        /// Takes a currency value in .NET/ISO CurrencyCode format and tries to return
        /// the corresponding currency symbol for it.
        /// </summary>
        /// <param name="ISOCurrencySymbol">The ISO Currency Code to match against known Currency Symbols.</param>
        /// <param name="symbol">If the ISO Currency Code was found, </param>
        /// <returns>Returns true if an entry was found for the ISOCurrencySymbol passed in.</returns>
        public static bool TryGetCurrencySymbol(string ISOCurrencySymbol, out string symbol)
        {
            if (currencyCodeMap == null || currencyCodeMap.Count == 0)
            {
                BuildCurrencyCodeMapper();
            }

            // The lookup is case-sensitive, and the code must not be null.
            return currencyCodeMap.TryGetValue(ISOCurrencySymbol, out symbol);
        }
        public static bool IsCharDecimalSeparator(char c)
        {
            // For a single character this is true only for '.' or ','.
            return CurrencyDecimalSeparators.Any(c.ToString().Contains);
        }

        /// <summary>
        /// Method used to check if a string representing either part of, or the entire
        /// currency string of a decimal string e.g. "233.50 EUR" or "$" is either a
        /// valid currency symbol or currency code.
        /// </summary>
        /// <param name="test">The string to check a currency code/symbol for.</param>
        /// <returns>Returns a tuple with 4 elements - success, ISOcurrencyCode, the
        /// corresponding currency symbol to the code (if a code was passed in) and the warning code.</returns>
        public static Tuple<bool, string, string, int> IsStringCurrencyCodeOrSymbol(string test)
        {
            if (string.IsNullOrEmpty(test))
            {
                return Tuple.Create(false, "", "", (int)CurrencyWarningInfo.None);
            }

            test = test.Trim();
            if (string.IsNullOrEmpty(test))
            {
                return Tuple.Create(false, "", "", (int)CurrencyWarningInfo.None);
            }

            string currencyCode = "";
            // Codes and aliases are tried before symbols.
            Tuple<bool, int, int, string, int> result = IsStringCurrencyCode(test, out currencyCode);
            if (result.Item1)
            {
                // if we have a currency code e.g. 'USD' then we need to figure out the currency symbol
                // used by the code (e.g '$' would be the corresponding currency symbol for code 'USD')
                string currencySymb = "";
                if (TryGetCurrencySymbol(currencyCode, out currencySymb))
                {
                    return Tuple.Create(true, currencyCode, currencySymb, result.Item5);
                }
                else
                {
                    // A code with no known symbol is returned as its own symbol.
                    return Tuple.Create(true, currencyCode, currencyCode, result.Item5);
                }
            }
            else
            {
                // A bare symbol gives an empty ISO code and no warning.
                if (IsStringCurrencySymbol(test))
                {
                    // just in case different currency symbol strings were given,
                    // we need to return the correct format so another method can retrieve
                    // the correct Currency Code.
                    var newStr = EnsureCurrencySymbolInCorrectFormat(test);

                    // Return ISO Code as empty
                    return Tuple.Create(true, "", newStr, (int)CurrencyWarningInfo.None);
                }
                else
                {
                    return Tuple.Create(false, "", "", (int)CurrencyWarningInfo.None);
                }
            }
        }
    }
}
