/*
 * Turns fixed-width records received as strings into text files under the GetData folder. One
 * method decodes a block of six-digit key function codes into the shared m_arrKeypad array and
 * then appends one formatted line per key to KeyData.txt. Five others each slice a single report
 * record (scale, PLU, department, group, hourly) into comma-separated values and append that one
 * line to their own Report_*.txt file. Every method creates its file when missing and opens it in
 * append mode with the encoding from GetEncodeFromVersion, so repeated calls add lines rather than
 * replace them. A method returns 1 when it finishes; parse or length errors surface as exceptions,
 * not as another return value.
 */
using AxTellaZa;
using Define;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace OCX_Csharp
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Decodes the key function block for one keyboard layout and logs it. strData holds
        /// six-character decimal fields: the normal function of key i starts at character i*6 and
        /// its shift function at (i+72)*6, so the shift block always begins at character 432
        /// whatever the layout's key count. With 48 keys, key 1 reads characters 0-5 and 432-437
        /// and key 48 reads 282-287 and 714-719, so strData needs at least 720 characters; the
        /// 72-key layouts need 864.
        /// </summary>
        private int WriteGetKeyFunctionData(int nDataType, string strData)        // CASIO DATA -  GetKeyFunctionData
        {
            int nResult = 0;
            int i = 0;

            string fileName;
            // Relative path, resolved against the process working directory; the GetData folder
            // must already exist, because FileInfo.Create does not create missing directories and
            // throws instead.
            fileName = string.Format("GetData/KeyData.txt");

            FileInfo fileInfo = new FileInfo(fileName);

            // Runs before the switch, so even an unrecognised data type leaves an empty
            // KeyData.txt behind.
            if (!fileInfo.Exists)
            {
                // Closing the new empty file at once releases its handle, so the StreamWriter
                // opened later in each case can reopen the same path for appending.
                FileStream file = fileInfo.Create();
                file.Close();
            }

            // Every line written to KeyData.txt uses this encoding; it matches the encoding the
            // report methods below use for their own files.
            Encoding encodeUnicode = GetEncodeFromVersion();

            // The data type only selects how many keys to decode (48, 54, 72, 72 or 76); the field
            // positions inside strData follow the same formula in each case, with the four extra
            // keys of the double layout as the one exception.
            switch (nDataType)
            {
                case CCommon.DF_DATA_KEY_STANDARD_FUNCTION:
                    {
                        // All keys are parsed before the file is opened, so a short or non-numeric
                        // strData throws here and appends nothing; keys parsed before the failing
                        // one keep their new values in m_arrKeypad.
                        for (i = 0; i < 48; i++)
                        {
                            // Convert.ToInt32 on a six-character slice drops leading zeros, so
                            // "000123" becomes 123; surrounding spaces and a leading sign are
                            // accepted, but letters throw FormatException. m_arrKeypad must hold
                            // at least as many entries as the key count or indexing throws.
                            m_arrKeypad[i].nFunctionNormal = Convert.ToInt32(strData.Substring(i * 6, 6));
                            // The shift block is offset by 72 slots, not by the key count, so for
                            // 48 keys characters 288-431 lie between the two blocks and are never
                            // read.
                            m_arrKeypad[i].nFunctionShift = Convert.ToInt32(strData.Substring((i + 72) * 6, 6));
                        }

                        // Append is true, so each call adds another 48 lines after whatever
                        // earlier calls wrote; leaving the using block flushes and closes the
                        // file.
                        using (StreamWriter fs = new StreamWriter(fileName, true, encodeUnicode))
                        {
                            string strGetKeyInfo = "";

                            for (i = 0; i < 48; i++)
                            {
                                // Key numbers print one-based and each code is padded to six
                                // digits, so index 0 with function 123 prints as "Key:1   Normal :
                                // 000123-...". nPluNoNormal and nPluNoShift are never assigned in
                                // this method and print whatever m_arrKeypad already held.
                                strGetKeyInfo = string.Format("Key:{0}   Normal : {1:000000}-{2:000000}   Shift : {3:000000}-{4:000000}",
                                        i + 1, m_arrKeypad[i].nFunctionNormal, m_arrKeypad[i].nPluNoNormal,
                                        m_arrKeypad[i].nFunctionShift, m_arrKeypad[i].nPluNoShift);
                                fs.WriteLine(strGetKeyInfo);
                            }
                        }
                        break;
                    }

                // Same decoding as the 48-key case, but for 54 keys: the last key (index 53) reads
                // its normal function from characters 318-323 and its shift function from 750-755,
                // so strData needs at least 756 characters.
                case CCommon.DF_DATA_KEY_5200_STANDARD_FUNCTION:
                    {
                        for (i = 0; i < 54; i++)
                        {
                            m_arrKeypad[i].nFunctionNormal = Convert.ToInt32(strData.Substring(i * 6, 6));
                            m_arrKeypad[i].nFunctionShift = Convert.ToInt32(strData.Substring((i + 72) * 6, 6));
                        }

                        // Appends 54 lines, one per decoded key, in the same format as the 48-key
                        // case.
                        using (StreamWriter fs = new StreamWriter(fileName, true, encodeUnicode))
                        {
                            string strGetKeyInfo = "";

                            for (i = 0; i < 54; i++)
                            {
                                strGetKeyInfo = string.Format("Key:{0}   Normal : {1:000000}-{2:000000}   Shift : {3:000000}-{4:000000}",
                                            i + 1, m_arrKeypad[i].nFunctionNormal, m_arrKeypad[i].nPluNoNormal,
                                            m_arrKeypad[i].nFunctionShift, m_arrKeypad[i].nPluNoShift);
                                fs.WriteLine(strGetKeyInfo);
                            }
                        }
                        break;
                    }

                // 72 keys, so the normal block fills slots 0-71 exactly and the shift block
                // follows with no gap, covering characters 432-863.
                case CCommon.DF_DATA_KEY_POLE_FUNCTION:
                    {
                        // Index 71 reads normal from characters 426-431 and shift from 858-863,
                        // the last characters used.
                        for (i = 0; i < 72; i++)
                        {
                            m_arrKeypad[i].nFunctionNormal = Convert.ToInt32(strData.Substring(i * 6, 6));
                            m_arrKeypad[i].nFunctionShift = Convert.ToInt32(strData.Substring((i + 72) * 6, 6));
                        }

                        // Appends 72 lines, in the same format as the other cases.
                        using (StreamWriter fs = new StreamWriter(fileName, true, encodeUnicode))
                        {
                            string strGetKeyInfo = "";

                            for (i = 0; i < 72; i++)
                            {
                                strGetKeyInfo = string.Format("Key:{0}   Normal : {1:000000}-{2:000000}   Shift : {3:000000}-{4:000000}",
                                            i + 1, m_arrKeypad[i].nFunctionNormal, m_arrKeypad[i].nPluNoNormal,
                                            m_arrKeypad[i].nFunctionShift, m_arrKeypad[i].nPluNoShift);
                                fs.WriteLine(strGetKeyInfo);
                            }
                        }
                        break;
                    }

                // Decodes exactly like the pole layout: 72 keys and 864 characters needed; only
                // the data type constant differs.
                case CCommon.DF_DATA_KEY_HANGING_FUNCTION:
                    {
                        for (i = 0; i < 72; i++)
                        {
                            m_arrKeypad[i].nFunctionNormal = Convert.ToInt32(strData.Substring(i * 6, 6));
                            m_arrKeypad[i].nFunctionShift = Convert.ToInt32(strData.Substring((i + 72) * 6, 6));
                        }

                        // Appends 72 lines, in the same format as the other cases.
                        using (StreamWriter fs = new StreamWriter(fileName, true, encodeUnicode))
                        {
                            string strGetKeyInfo = "";

                            for (i = 0; i < 72; i++)
                            {
                                strGetKeyInfo = string.Format("Key:{0}   Normal : {1:000000}-{2:000000}   Shift : {3:000000}-{4:000000}",
                                            i + 1, m_arrKeypad[i].nFunctionNormal, m_arrKeypad[i].nPluNoNormal,
                                            m_arrKeypad[i].nFunctionShift, m_arrKeypad[i].nPluNoShift);
                                fs.WriteLine(strGetKeyInfo);
                            }
                        }
                        break;
                    }

                // 76 keys. Keys 1-72 use the usual normal/shift split; keys 73-76 have only a
                // normal function, stored after the shift block at (i+72)*6. That is character 864
                // for index 72 and 882-887 for index 75, so strData needs 888 characters and
                // m_arrKeypad at least 76 entries.
                case CCommon.DF_DATA_KEY_DOUBLE_FUNCTION:
                    {
                        for (i = 0; i < 76; i++)
                        {
                            // Only indexes 0-71 have a shift field in strData.
                            if (i < 72)
                            {
                                m_arrKeypad[i].nFunctionNormal = Convert.ToInt32(strData.Substring(i * 6, 6));
                                m_arrKeypad[i].nFunctionShift = Convert.ToInt32(strData.Substring((i + 72) * 6, 6));
                            }
                            else
                            {
                                // The shift function of these four keys is not touched, so the log
                                // line prints whatever nFunctionShift the array already held for
                                // them.
                                m_arrKeypad[i].nFunctionNormal = Convert.ToInt32(strData.Substring((i + 72) * 6, 6));
                            }
                        }

                        // Appends 76 lines, including the four normal-only keys.
                        using (StreamWriter fs = new StreamWriter(fileName, true, encodeUnicode))
                        {
                            string strGetKeyInfo = "";

                            for (i = 0; i < 76; i++)
                            {
                                strGetKeyInfo = string.Format("Key:{0}   Normal : {1:000000}-{2:000000}   Shift : {3:000000}-{4:000000}",
                                            i + 1, m_arrKeypad[i].nFunctionNormal, m_arrKeypad[i].nPluNoNormal,
                                            m_arrKeypad[i].nFunctionShift, m_arrKeypad[i].nPluNoShift);
                                fs.WriteLine(strGetKeyInfo);
                            }
                        }
                        break;
                    }

                // Any other type writes nothing and leaves m_arrKeypad unchanged, yet the method
                // still returns 1.
                default:
                    {
                        break;
                    }
            }
            // Reached for every data type, including unrecognised ones, so a caller cannot tell
            // from the result whether anything was decoded.
            nResult = 1;
            return nResult;
        }

        /// <summary>
        /// Decodes one scale report record into a single comma-separated line appended to
        /// Report_Scale.txt. Fields are cut by byte offset from the encoded strData: 81 leading
        /// fields followed by a 100-byte text field, 580 bytes in total.
        /// </summary>
        private int WriteGetReportScaleData_V02(string strData)               // CASIO DATA -  GetReportScaleData
        {
            int nResult = 0;

            string fileName;
            // Relative path; as with KeyData.txt, the GetData folder must already exist for Create
            // to succeed.
            fileName = string.Format("GetData/Report_Scale.txt");

            FileInfo fileInfo = new FileInfo(fileName);

            // Ensures the file exists even if parsing below throws.
            if (!fileInfo.Exists)
            {
                FileStream file = fileInfo.Create();
                file.Close();
            }

            Encoding encodeUnicode = GetEncodeFromVersion();

            // Parsing happens inside the using block but before WriteLine, so a short or malformed
            // record throws without appending a partial line.
            using (StreamWriter fs = new StreamWriter(fileName, true, encodeUnicode))
            {
                string strReportScaleInfo = "";
                string strScaleText = "";

                Int32 nIndex = 0;
                // Offsets below count bytes of this encoding, not characters, so they line up with
                // character positions only when every character of strData encodes to a single
                // byte.
                byte[] szBuff = encodeUnicode.GetBytes(strData);

                // Each numeric field is decoded, parsed and rewritten without padding, so a
                // six-byte "000042" is written as 42 and "-00005" as -5. Every field gets a
                // trailing comma; only the text field at the end does not.
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 2))); nIndex += 2;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                // The 8-byte field at offset 14 and the 6-byte field at offset 22 are copied as
                // text, padding included, with no numeric parsing, so they may hold non-digits.
                strReportScaleInfo += string.Format("{0},", encodeUnicode.GetString(szBuff, nIndex, 8)); nIndex += 8;
                strReportScaleInfo += string.Format("{0},", encodeUnicode.GetString(szBuff, nIndex, 6)); nIndex += 6;
                // Numeric fields resume at offset 28: two six-byte fields at 28 and 34.
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                // Two-byte numeric field at offset 40; every field after it up to the text is six
                // bytes.
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 2))); nIndex += 2;
                // 73 consecutive six-byte numeric fields occupy bytes 42-479.
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                // Last numeric field, bytes 474-479.
                strReportScaleInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;

                // The trailing text field is bytes 480-579; Trim strips surrounding whitespace,
                // and a record shorter than 580 encoded bytes makes GetString throw here.
                strScaleText = encodeUnicode.GetString(szBuff, nIndex, 100).Trim(); nIndex += 100;
                strReportScaleInfo += string.Format("{0}", strScaleText);

                // One call writes exactly one line: 81 comma-terminated values followed by the
                // trimmed text.
                fs.WriteLine(strReportScaleInfo);
            }

            // Returned only after the line was written; failures leave through exceptions instead.
            nResult = 1;

            return nResult;
        }

        /// <summary>
        /// Decodes one PLU report record the same way as the scale report, with a shorter layout:
        /// 22 fields, then 100 bytes of text, 224 encoded bytes in total, appended as one line to
        /// Report_PLU.txt.
        /// </summary>
        private int WriteGetReportPLUData(string strData)                     // CASIO DATA - GetReportPLUData
        {
            int nResult = 0;

            string fileName;
            fileName = string.Format("GetData/Report_PLU.txt");

            FileInfo fileInfo = new FileInfo(fileName);

            // Ensures the file exists even if parsing below throws.
            if (!fileInfo.Exists)
            {
                FileStream file = fileInfo.Create();
                file.Close();
            }

            Encoding encodeUnicode = GetEncodeFromVersion();

            using (StreamWriter fs = new StreamWriter(fileName, true, encodeUnicode))
            {
                string strReportPluInfo = "";
                string strPLUText = "";

                Int32 nIndex = 0;
                // As in the scale report, offsets count encoded bytes, not characters.
                byte[] szBuff = encodeUnicode.GetBytes(strData);

                // Bytes 0-13 hold numeric fields six, two and six bytes wide, the same widths as
                // the scale record.
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 2))); nIndex += 2;
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                // The 8-byte field at offset 14 and the 6-byte field at offset 22 are kept as raw
                // text.
                strReportPluInfo += string.Format("{0},", encodeUnicode.GetString(szBuff, nIndex, 8)); nIndex += 8;
                strReportPluInfo += string.Format("{0},", encodeUnicode.GetString(szBuff, nIndex, 6)); nIndex += 6;
                // Where the scale record has two six-byte fields, the PLU record has a four-byte
                // field at offset 28 followed by a six-byte field at 32.
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 4))); nIndex += 4;
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                // Two-byte field at offset 38; the fourteen six-byte fields after it cover bytes
                // 40-123.
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 2))); nIndex += 2;
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportPluInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;

                // The text occupies bytes 124-223 and is trimmed before being written as the last
                // column.
                strPLUText = encodeUnicode.GetString(szBuff, nIndex, 100).Trim(); nIndex += 100;
                strReportPluInfo += string.Format("{0}", strPLUText);

                // Appends one line of 22 comma-terminated values plus the text.
                fs.WriteLine(strReportPluInfo);
            }

            nResult = 1;

            return nResult;
        }

        /// <summary>
        /// Decodes one department report record: a 32-byte prefix of fields six, two, six, eight,
        /// six and four bytes wide, twelve six-byte numbers at 32-103 and 100 bytes of text at
        /// 104-203, so strData must encode to at least 204 bytes.
        /// </summary>
        private int WriteGetReportDeptData_V02(string strData)                               // CASIO DATA - GetReportDeptData
        {
            int nResult = 0;

            string fileName;
            fileName = string.Format("GetData/Report_Dept.txt");

            FileInfo fileInfo = new FileInfo(fileName);

            // Ensures the file exists even if parsing below throws.
            if (!fileInfo.Exists)
            {
                FileStream file = fileInfo.Create();
                file.Close();
            }

            Encoding encodeUnicode = GetEncodeFromVersion();

            using (StreamWriter fs = new StreamWriter(fileName, true, encodeUnicode))
            {
                string strReportDeptInfo = "";
                string strDeptText = "";

                Int32 nIndex = 0;
                // Offsets count bytes of the encoded string, as in the other report methods.
                byte[] szBuff = encodeUnicode.GetBytes(strData);

                strReportDeptInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportDeptInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 2))); nIndex += 2;
                strReportDeptInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                // Fields at offsets 14 and 22 are copied as raw text without parsing.
                strReportDeptInfo += string.Format("{0},", encodeUnicode.GetString(szBuff, nIndex, 8)); nIndex += 8;
                strReportDeptInfo += string.Format("{0},", encodeUnicode.GetString(szBuff, nIndex, 6)); nIndex += 6;
                // Four-byte numeric field at offset 28; unlike the PLU record, no two-byte field
                // follows it.
                strReportDeptInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 4))); nIndex += 4;
                // Twelve six-byte numeric fields fill bytes 32-103.
                strReportDeptInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportDeptInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportDeptInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportDeptInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportDeptInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportDeptInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportDeptInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportDeptInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportDeptInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportDeptInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportDeptInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportDeptInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;

                // Text at bytes 104-203, trimmed and written without a trailing comma.
                strDeptText = encodeUnicode.GetString(szBuff, nIndex, 100).Trim(); nIndex += 100;
                strReportDeptInfo += string.Format("{0}", strDeptText);

                // Appends 18 comma-terminated values followed by the text.
                fs.WriteLine(strReportDeptInfo);
            }

            nResult = 1;

            return nResult;
        }

        /// <summary>
        /// Decodes one group report record: the same 32-byte prefix as the department record but
        /// only eight six-byte fields (bytes 32-79), then text at 80-179, so 180 encoded bytes are
        /// needed.
        /// </summary>
        private int WriteGetReportGroupData_V02(string strData)                              // CASIO DATA - GetReportGroupData
        {
            int nResult = 0;

            string fileName;
            fileName = string.Format("GetData/Report_Group.txt");

            FileInfo fileInfo = new FileInfo(fileName);

            // Ensures the file exists even if parsing below throws.
            if (!fileInfo.Exists)
            {
                FileStream file = fileInfo.Create();
                file.Close();
            }

            Encoding encodeUnicode = GetEncodeFromVersion();

            using (StreamWriter fs = new StreamWriter(fileName, true, encodeUnicode))
            {
                string strReportGroupInfo = "";
                string strGroupText = "";

                Int32 nIndex = 0;
                byte[] szBuff = encodeUnicode.GetBytes(strData);

                strReportGroupInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportGroupInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 2))); nIndex += 2;
                strReportGroupInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                // Fields at offsets 14 and 22 are copied as raw text without parsing.
                strReportGroupInfo += string.Format("{0},", encodeUnicode.GetString(szBuff, nIndex, 8)); nIndex += 8;
                strReportGroupInfo += string.Format("{0},", encodeUnicode.GetString(szBuff, nIndex, 6)); nIndex += 6;
                // Four-byte numeric field at offset 28, then the six-byte fields start at 32.
                strReportGroupInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 4))); nIndex += 4;
                strReportGroupInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportGroupInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportGroupInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportGroupInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportGroupInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportGroupInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportGroupInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportGroupInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;

                // Text at bytes 80-179, trimmed before writing.
                strGroupText = encodeUnicode.GetString(szBuff, nIndex, 100).Trim(); nIndex += 100;
                strReportGroupInfo += string.Format("{0}", strGroupText);

                // Appends 14 comma-terminated values plus the text.
                fs.WriteLine(strReportGroupInfo);
            }

            nResult = 1;

            return nResult;
        }

        /// <summary>
        /// Decodes one hourly report record: the prefix runs six, two, six, eight and six bytes,
        /// then a two-byte field at offset 28 where the group record has four bytes, so the eight
        /// six-byte fields sit at 30-77 and the text at 78-177; 178 encoded bytes are needed.
        /// </summary>
        private int WriteGetReportHourlyData_V02(string strData)                             // CASIO DATA - GetReportHourlyData
        {
            int nResult = 0;

            string fileName;
            fileName = string.Format("GetData/Report_Hourly.txt");

            FileInfo fileInfo = new FileInfo(fileName);

            // Ensures the file exists even if parsing below throws.
            if (!fileInfo.Exists)
            {
                FileStream file = fileInfo.Create();
                file.Close();
            }

            Encoding encodeUnicode = GetEncodeFromVersion();

            using (StreamWriter fs = new StreamWriter(fileName, true, encodeUnicode))
            {
                string strReportHourlyInfo = "";
                string strHourlyText = "";

                Int32 nIndex = 0;
                byte[] szBuff = encodeUnicode.GetBytes(strData);

                strReportHourlyInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportHourlyInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 2))); nIndex += 2;
                strReportHourlyInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                // Fields at offsets 14 and 22 are copied as raw text without parsing.
                strReportHourlyInfo += string.Format("{0},", encodeUnicode.GetString(szBuff, nIndex, 8)); nIndex += 8;
                strReportHourlyInfo += string.Format("{0},", encodeUnicode.GetString(szBuff, nIndex, 6)); nIndex += 6;
                // Two bytes here rather than four, which shifts every later offset two bytes
                // earlier than in the group record.
                strReportHourlyInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 2))); nIndex += 2;
                strReportHourlyInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportHourlyInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportHourlyInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportHourlyInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportHourlyInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportHourlyInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportHourlyInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;
                strReportHourlyInfo += string.Format("{0},", Convert.ToInt32(encodeUnicode.GetString(szBuff, nIndex, 6))); nIndex += 6;

                // Text at bytes 78-177, trimmed before writing.
                strHourlyText = encodeUnicode.GetString(szBuff, nIndex, 100).Trim(); nIndex += 100;
                strReportHourlyInfo += string.Format("{0}", strHourlyText);

                // Appends 14 comma-terminated values plus the trimmed text, one line per call.
                fs.WriteLine(strReportHourlyInfo);
            }

            nResult = 1;

            return nResult;
        }
    }
}
