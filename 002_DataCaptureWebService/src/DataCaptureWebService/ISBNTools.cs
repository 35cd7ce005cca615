/*
 * Picks a checksum-valid ISBN from the four raw recognition strings of one image, or returns an
 * empty string when none qualifies. The public method tries the sources in a fixed order, first as
 * read and then with digit-count repairs, and returns the first candidate that passes. normalize
 * keeps only digits and uppercase X. The expand and trim helpers rebuild 13- or 10-character
 * candidates from runs that are too long or too short, and checkChecksum verifies ISBN-13 or
 * ISBN-10 check digits.
 */
using System;
using System.Web;

namespace DataCaptureWebService {
    public class ISBNTools {
        /// <summary>
        /// Barcode is accepted only as read, with a 978/979 prefix. BarcodeLine is accepted after
        /// normalizing, under the same prefix rule. The two ISBN text fields pass with any valid
        /// 10- or 13-digit checksum. Only after all of these fail are the repair passes tried:
        /// BarcodeLine first, then ISBN-10 repairs, then ISBN-13 repairs on the text fields.
        /// </summary>
        public static string TryFindValidISBNFromRawProcessingData(ISBNProcessingResult rawData) {
            if (checkChecksumAndPrefix978(rawData.Barcode)) {
                return rawData.Barcode;
            } else {
                string tmp = normalize(rawData.BarcodeLine);
                if (checkChecksumAndPrefix978(tmp)) {
                    return tmp;
                } else {
                    tmp = normalize(rawData.ISBN_Black);
                    if (checkChecksum(tmp)) {
                        return tmp;
                    } else {
                        tmp = normalize(rawData.ISBN_Inverted);
                        if (checkChecksum(tmp)) {
                            return tmp;
                        } else {
                            // Now giving last chances to some items with not normalized counts of digits:
                            tmp = checkNormalize13(rawData.BarcodeLine);
                            if (tmp.Length > 0) {
                                return tmp;
                            } else {
                                tmp = checkNormalize10(rawData.ISBN_Black);
                                if (tmp.Length > 0) {
                                    return tmp;
                                }
                                tmp = checkNormalize10(rawData.ISBN_Inverted);
                                if (tmp.Length > 0) {
                                    return tmp;
                                }
                                tmp = checkNormalize13(rawData.ISBN_Black);
                                if (tmp.Length > 0) {
                                    return tmp;
                                }
                                tmp = checkNormalize13(rawData.ISBN_Inverted);
                                if (tmp.Length > 0) {
                                    return tmp;
                                }
                            }
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Keeps digits and uppercase 'X' in their order, e.g. "ISBN 0-306-40615-X" becomes
        /// "030640615X"; lowercase x and separators are dropped.
        /// </summary>
        private static string normalize(string txt) {
            string result = "";
            for (int i = 0; i < txt.Length; ++i) {
                if (Char.IsDigit(txt, i)) {
                    result += txt[i];
                } else if (txt[i] == 'X') {
                    result += txt[i];
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a 13-character candidate from prefix 97 plus c plus the last ten kept characters,
        /// e.g. c='8' and "0306406157" give "9780306406157". Fewer than ten characters yields an
        /// empty string, which checkChecksum rejects.
        /// </summary>
        private static string normalizeExpand(char c, string txt) {
            string digits = normalize(txt);
            if (digits.Length < 10) {
                return "";
            } else {
                return "97" + c + digits.Substring(digits.Length - 10, 10);
            }
        }

        /// <summary>
        /// Needs at least 13 kept characters and returns the first 13 when they start with 978 or
        /// 979. A run starting with 78 or 79 gets a leading 9 and is cut to 13, so "7803064061571"
        /// becomes "9780306406157".
        /// </summary>
        private static string normalizeTrim13(string txt) {
            string digits = normalize(txt);
            if (digits.Length > 12) {
                string threeFirst = digits.Substring(0, 3);
                if (threeFirst == "978" || threeFirst == "979") {
                    return digits.Substring(0, 13);
                } else {
                    string twoFirst = digits.Substring(0, 2);
                    if (twoFirst == "78" || twoFirst == "79") {
                        return "9" + digits.Substring(0, 12);
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the first ten kept characters only when more than ten were kept. Exactly ten
        /// gives an empty string, because that string already went through the plain checksum pass.
        /// </summary>
        private static string normalizeTrim10(string txt) {
            string digits = normalize(txt);
            if (digits.Length > 10) {
                return digits.Substring(0, 10);
            }
            return "";
        }

        /// <summary>
        /// Drops a leading '1' from a run longer than ten and keeps the next ten, e.g.
        /// "10306406152" gives "0306406152".
        /// </summary>
        private static string normalizeTrim10Minus1(string txt) {
            string digits = normalize(txt);
            if (digits.Length > 10 && digits[0] == '1') {
                return digits.Substring(1, 10);
            }
            return "";
        }

        /// <summary>
        /// Tries the 978 expansion, then 979, then the 13-character trim, returning the first that
        /// validates.
        /// </summary>
        private static string checkNormalize13(string txt) {
            if (checkChecksum(normalizeExpand('8', txt))) {
                return normalizeExpand('8', txt);
            } else if (checkChecksum(normalizeExpand('9', txt))) {
                return normalizeExpand('9', txt);
            } else if (checkChecksum(normalizeTrim13(txt))) {
                return normalizeTrim13(txt);
            }
            return "";
        }

        private static string checkNormalize10(string txt) {
            if (checkChecksum(normalizeTrim10(txt))) {
                return normalizeTrim10(txt);
            } else if (checkChecksum(normalizeTrim10Minus1(txt))) {
                return normalizeTrim10Minus1(txt);
            }
            return "";
        }

        private static bool checkChecksumAndPrefix978(string code) {
            if (code.Length == 13) {
                if (code.StartsWith("978") || code.StartsWith("979")) {
                    return checkChecksum(code);
                }
            }
            return false;
        }

        /// <summary>
        /// For ISBN-13, odd-index digits are weighted by 3 and even-index digits by 1 over the
        /// first twelve, then the check digit is added. 9780306406157 gives 22*3 + 27 + 7 = 100,
        /// which is divisible by 10. Other lengths are rejected.
        /// </summary>
        private static bool checkChecksum(string code) {
            if (code.Length == 13) {
                int[] digits = new int[13];
                for (int i = 0; i < 13; ++i) {
                    if (Char.IsDigit(code, i)) {
                        digits[i] = code[i] - '0';
                    } else {
                        return false;
                    }
                }
                int sum = 0;
                for (int i = 1; i < 12; i += 2) {
                    sum += digits[i];
                }
                sum *= 3;
                for (int i = 0; i < 12; i += 2) {
                    sum += digits[i];
                }
                return ((sum + digits[12]) % 10) == 0;

            } else if (code.Length == 10) {
                int[] digits = new int[10];
                for (int i = 0; i < 10; ++i) {
                    if (Char.IsDigit(code, i)) {
                        digits[i] = code[i] - '0';
                    } else if (code[i] == 'X') {
                        digits[i] = 10;
                    } else {
                        return false;
                    }
                }
                int sum = 0;
                for (int i = 0; i < 10; ++i) {
                    // Weights run from 10 down to 1; 0306406152 gives 0+27+0+42+24+0+24+3+10+2 =
                    // 132, which is 12 × 11.
                    sum += digits[i] * (10 - i);
                }
                return (sum % 11) == 0;

            } else {
                return false;
            }
        }
    }
}
