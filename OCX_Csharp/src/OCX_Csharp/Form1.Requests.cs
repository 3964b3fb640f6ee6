/*
 * Turns fixed-width report records into comma-separated lines appended to text files, and runs the
 * scale requests behind the form's buttons. Each handler reads the IP and model, and mostly the
 * version, from the selected rows of dgScaleInfo by column position. It then calls ConnectScale,
 * or ConnectFTP for images, and calls SendDataString or SendFile on axCasScale1 only when that
 * result is positive; a failed connection adds a line to ListBoxResult. The report walk keeps its
 * place in m_nReportTypeCount and m_nReportOrderInType as GetReportData and GetNextReport step
 * through m_arrCheckedReport. GetKeyType turns the checked layout radio button and a key step into
 * the data type code used by the key handlers. The PLU and image sends reset m_iSendLimit and
 * m_arrSentCount before sending.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Define;
using AxTellaZa;

namespace OCX_Csharp
{
    public partial class Form1 : Form
    {
        #region 보고서 데이터 변환
        /// <summary>
        /// Converts one fixed-width record into a comma-separated line appended to
        /// GetData/Report_Clerk.txt. The record is read as bytes in the encoding from
        /// GetEncodeFromVersion, as 77 fields: widths 6, 2, 6, 8, 6 and 4, then seventy 6-byte
        /// fields, then 100 bytes of text, 552 bytes in all. Input shorter than 552 bytes makes
        /// GetString throw before anything is written, and bytes past 552 are ignored. Every
        /// failure is an exception, so a normal return is always 1.
        /// </summary>
        private int WriteGetReportClerkData_V02(string strData)
        {
            int nRet = 0;

            // 파일 존재 여부 체크
            String strFilePath = String.Format("GetData/Report_Clerk.txt");
            // The path is relative to the process's current directory, so FileInfo.Create throws
            // if no GetData folder exists there. The stream is closed at once so the StreamWriter
            // below can open the file.
            FileInfo fileInfoSource = new FileInfo(strFilePath);
            if (!fileInfoSource.Exists)
            {
                System.IO.FileStream fs;
                fs = fileInfoSource.Create();
                fs.Close();
            }

            // The same encoding turns the input into bytes, turns the bytes back into field text
            // and writes the output, so every field offset counts encoded bytes, not characters.
            System.Text.Encoding encd = GetEncodeFromVersion();
            // Append is true, so each call adds one line after whatever earlier calls wrote.
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(strFilePath, true, encd))
            {
                string strWriteData = "";
                string strTemp = "";
                int iOffset = 0;

                byte[] p_buffer;
                // All slicing below reads this byte array, and iOffset is the start of the next
                // field: always the sum of the widths read so far.
                p_buffer = encd.GetBytes(strData);

                // Numeric fields go through Convert.ToInt32, which drops leading zeros and
                // surrounding spaces, so the bytes "000123" become "123". A blank or non-numeric
                // field throws FormatException, and nothing is written for the record.
                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 2)));
                iOffset +=  2;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                // This 8-byte field and the 6-byte one after it are copied as text with no
                // conversion or trimming, so any padding spaces reach the output unchanged.
                strWriteData += String.Format("{0},", encd.GetString(p_buffer, iOffset, 8));
                iOffset +=  8;

                strWriteData += String.Format("{0},", encd.GetString(p_buffer, iOffset, 6));
                iOffset +=  6;

                // The only 4-byte field, at offset 28. After it come seventy 6-byte numeric fields
                // covering offsets 32 up to 452.
                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 4)));
                iOffset +=  4;

                // Field k of this run, counting from 0, starts at 32 + 6k. For example, the tenth
                // field (k = 9) starts at byte 86.
                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                // The last of the seventy 6-byte fields, at offset 446; after it iOffset is 452,
                // where the text begins.
                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                // The trailing 100 bytes are trimmed of surrounding whitespace, unlike the 8- and
                // 6-byte text fields, and end the line without a comma.
                strTemp = encd.GetString(p_buffer, iOffset, 100).Trim();
                iOffset += 100;

                strWriteData += String.Format("{0}", strTemp);

                // The whole line is built in memory before this call. A parse failure in any field
                // therefore leaves the file as it was, apart from the empty file that may have
                // been created above.
                writer.WriteLine(strWriteData);
            }

            // 최종 성공 표시
            nRet = 1;

            return nRet;
        }

        /// <summary>
        /// Converts one fixed-width record into a comma-separated line appended to
        /// GetData/Report_Tax.txt, with the same mechanics as WriteGetReportClerkData_V02. The
        /// layout is 6, 2, 6, 8 and 6 bytes, then ten groups each holding a 2-byte, a 6-byte and a
        /// 10-byte number, then 100 bytes of text: 28 + 10 × 18 + 100 = 308 bytes and 36 fields.
        /// Shorter input throws before writing, extra bytes are ignored, and a normal return is
        /// always 1.
        /// </summary>
        private int WriteGetReportTaxData(string strData)
        {
            int nRet = 0;

            // 파일 존재 여부 체크
            String strFilePath = String.Format("GetData/Report_Tax.txt");
            // As in the method above, the GetData folder must already exist under the current
            // directory.
            FileInfo fileInfoSource = new FileInfo(strFilePath);
            if (!fileInfoSource.Exists)
            {
                System.IO.FileStream fs;
                fs = fileInfoSource.Create();
                fs.Close();
            }

            System.Text.Encoding encd = GetEncodeFromVersion();
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(strFilePath, true, encd))
            {
                string strWriteData = "";
                string strTemp = "";
                int iOffset = 0;

                byte[] p_buffer;
                // Offsets count bytes in the encoding from GetEncodeFromVersion, not characters.
                p_buffer = encd.GetBytes(strData);

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 2)));
                iOffset +=  2;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", encd.GetString(p_buffer, iOffset, 8));
                iOffset +=  8;

                strWriteData += String.Format("{0},", encd.GetString(p_buffer, iOffset, 6));
                iOffset +=  6;

                // First of ten 18-byte groups, each a 2-byte, a 6-byte and a 10-byte number. Group
                // k, counting from 0, starts at byte 28 + 18k, so its 10-byte field starts at 36 +
                // 18k; for k = 3 that is byte 90.
                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 2)));
                iOffset +=  2;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                // A 10-digit field is parsed into Int64, as it can exceed 2147483647, for example
                // 9999999999.
                strWriteData += String.Format("{0},", Convert.ToInt64(encd.GetString(p_buffer, iOffset, 10)));
                iOffset +=  10;

                // The second group starts here, at offset 46.
                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 2)));
                iOffset +=  2;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt64(encd.GetString(p_buffer, iOffset, 10)));
                iOffset +=  10;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 2)));
                iOffset +=  2;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt64(encd.GetString(p_buffer, iOffset, 10)));
                iOffset +=  10;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 2)));
                iOffset +=  2;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt64(encd.GetString(p_buffer, iOffset, 10)));
                iOffset +=  10;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 2)));
                iOffset +=  2;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt64(encd.GetString(p_buffer, iOffset, 10)));
                iOffset +=  10;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 2)));
                iOffset +=  2;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt64(encd.GetString(p_buffer, iOffset, 10)));
                iOffset +=  10;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 2)));
                iOffset +=  2;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt64(encd.GetString(p_buffer, iOffset, 10)));
                iOffset +=  10;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 2)));
                iOffset +=  2;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt64(encd.GetString(p_buffer, iOffset, 10)));
                iOffset +=  10;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 2)));
                iOffset +=  2;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                strWriteData += String.Format("{0},", Convert.ToInt64(encd.GetString(p_buffer, iOffset, 10)));
                iOffset +=  10;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 2)));
                iOffset +=  2;

                strWriteData += String.Format("{0},", Convert.ToInt32(encd.GetString(p_buffer, iOffset, 6)));
                iOffset +=  6;

                // The tenth group's 10-byte field, at offset 36 + 18 × 9 = 198. After it iOffset
                // is 208, where the text begins.
                strWriteData += String.Format("{0},", Convert.ToInt64(encd.GetString(p_buffer, iOffset, 10)));
                iOffset +=  10;

                // The same trimmed 100-byte trailer as the other layout, read here from offset
                // 208.
                strTemp = encd.GetString(p_buffer, iOffset, 100).Trim();
                iOffset += 100;

                strWriteData += String.Format("{0}", strTemp);

                writer.WriteLine(strWriteData);
            }

            // 최종 성공 표시
            nRet = 1;

            return nRet;
        }
        #endregion

        #region 통신명령어
        /// <summary>
        /// Sends one PLU upload request, built by MakeGetPLUString for index nGetIndex, to the
        /// first selected grid row only. It returns ConnectScale's value when the connection fails
        /// and otherwise what SendDataString returns; the uploaded data is not handled here. With
        /// no row selected, SelectedRows[0] throws, and btnGetPLU_Click returns early on zero
        /// before calling this.
        /// </summary>
        private int GetPLU(int nGetIndex)
        {
            int rtn = 0;
            string pData = "";
            string strIp = "";
            int nModel;

            int ndgIndex = dgScaleInfo.SelectedRows[0].Index;
            // Grid columns are read by position: 0 holds the IP, 2 the model number, 3 the version.
            // Reordering the grid columns breaks every handler in this file.
            nModel  = Convert.ToInt32(dgScaleInfo.Rows[ndgIndex].Cells[2].Value);
            strIp   = (string)dgScaleInfo.Rows[ndgIndex].Cells[0].Value;
            string strVersion = (string)dgScaleInfo.Rows[ndgIndex].Cells[3].Value;

            rtn = ConnectScale(strIp, -1, nModel, strVersion);
            // The request text is built before the connection result is checked, but it is sent
            // only when rtn is positive.
            pData = MakeGetPLUString(nGetIndex);
            if (rtn > 0)
            {
                // Every Get request here uses DF_ACTION_UPLOAD, and every Send uses
                // DF_ACTION_DOWNLOAD, or DF_ACTION_FTP_PUT for images.
                rtn = axCasScale1.SendDataString(strIp, -1, nModel, strVersion, CCommon.DF_ACTION_UPLOAD, CCommon.DF_DATA_PLU_V06, pData);
            }
            else
            {
                string strLog = "State: Connection Fail    IP:" + strIp;
                ListBoxResult.Items.Add(strLog);
            }

            return rtn;
        }

        /// <summary>
        /// Requests the function-key table from every selected row, using the key type GetKeyType
        /// gives for the function step and an empty request string. Only the last row's result is
        /// returned; earlier failures show up only in ListBoxResult.
        /// </summary>
        private int GetFunctionKey()
        {
            int rtn = 0;
            string strIp = "";
            int nModel;
            string strVersion;

            // Deleting before the loop means a file left from an earlier run is gone even if every
            // connection fails.
            string strPath = String.Format("GetData/KeyFunction.txt");
            FileInfo fileInfoSource = new FileInfo(strPath);
            if (fileInfoSource.Exists)
            {
                fileInfoSource.Delete();
            }

            int nSelectCnt = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);
            for (int i = 0; i < nSelectCnt; ++i)
            {
                int ndgIndex = dgScaleInfo.SelectedRows[i].Index;
                nModel  = Convert.ToInt32(dgScaleInfo.Rows[ndgIndex].Cells[2].Value);
                strIp   = (string)dgScaleInfo.Rows[ndgIndex].Cells[0].Value;
                strVersion = (string)dgScaleInfo.Rows[ndgIndex].Cells[3].Value;

                rtn = ConnectScale(strIp, -1, nModel, strVersion);
                if (rtn > 0)
                {
                    // GetKeyType returns 0 for layouts with no function-step code, such as the
                    // three self layouts, and that 0 is passed on as the data type.
                    int nKeyType = GetKeyType(CCommon.DF_KEY_STEP_FUNCTION, nModel);
                    rtn = axCasScale1.SendDataString(strIp, -1, nModel, strVersion, CCommon.DF_ACTION_UPLOAD, nKeyType, "");
                }
                else
                {
                    string strLog = "State: Connection Fail    IP:" + strIp;
                    ListBoxResult.Items.Add(strLog);
                }
            }

            return rtn;
        }

        /// <summary>
        /// Requests one block of report data from the first selected row. The type is
        /// m_arrCheckedReport[m_nReportTypeCount], and nOrder goes to MakeGetReportString as the
        /// position within that type.
        /// </summary>
        private int GetReportData(int nOrder)
        {
            int rtn = 0;

            // Keeps the counter from indexing past the list. With three checked types and the
            // counter at 3, it returns 0 before touching the grid or connecting, and an empty list
            // always returns here.
            if (m_nReportTypeCount >= m_arrCheckedReport.Count)
                return rtn;

            string pData = "";
            string strIp = "";
            int nModel;

            int ndgIndex = dgScaleInfo.SelectedRows[0].Index;
            nModel  = Convert.ToInt32(dgScaleInfo.Rows[ndgIndex].Cells[2].Value);
            strIp   = (string)dgScaleInfo.Rows[ndgIndex].Cells[0].Value;
            string strVersion = (string)dgScaleInfo.Rows[ndgIndex].Cells[3].Value;

            rtn = ConnectScale(strIp, -1, nModel, strVersion);

            // The same code is the input to MakeGetReportString and the data type argument of
            // SendDataString, so the request text and the declared type always match.
            int nDataType = m_arrCheckedReport[m_nReportTypeCount];
            pData = MakeGetReportString(nDataType, nOrder);
            if (rtn > 0)
            {
                rtn = axCasScale1.SendDataString(strIp, -1, nModel, strVersion, CCommon.DF_ACTION_UPLOAD, nDataType, pData);
            }
            else
            {
                string strLog = "State: Connection Fail    IP:" + strIp;
                ListBoxResult.Items.Add(strLog);
            }

            return rtn;
        }

        /// <summary>
        /// Moves the report walk to the next checked type and requests its first block, order 0.
        /// The order of calls matters: m_arrCheckedReport and m_nReportTypeCount must be set before
        /// the first GetReportData, and this method only advances from there.
        /// </summary>
        private int GetNextReport()
        {
            int rtn = 0;

            // The counter advances even past the end, so after the last type it equals the list
            // count. For example, with two types, 1 becomes 2, nothing is sent and 0 comes back;
            // later GetReportData calls then stop at its guard.
            m_nReportTypeCount++;
            if (m_nReportTypeCount < m_arrCheckedReport.Count)
            {
                m_nReportOrderInType = 0;
                rtn = GetReportData(m_nReportOrderInType);
            }

            return rtn;
        }
        #endregion

        /// <summary>
        /// Gives the highest order number for a report type, or 0 when the model and type pair is
        /// not listed. Only CL5000, CL5200 and CL5500 have entries, so any other model returns 0
        /// whatever the type, and so does a type missing from the inner switch.
        /// </summary>
        private int GetReportMaxOrder(int nScaleModel, int nDataType)
        {
            int nMaxOrder = 0;

            switch (nScaleModel)
            {
                case CCommon.DF_SCALE_CL5000:
                case CCommon.DF_SCALE_CL5200:
                case CCommon.DF_SCALE_CL5500:
                    switch (nDataType)
                    {
                        case CCommon.DF_DATA_REPORT_CLERK_V02:
                            nMaxOrder = 100;
                            break;
                        case CCommon.DF_DATA_REPORT_DEPT_V02:
                            nMaxOrder = 100;
                            break;
                        // DF_DATA_REPORT_PLU has the largest bound at 10000; the hourly type has
                        // 24, the scale and tax types 32, and the rest 100.
                        case CCommon.DF_DATA_REPORT_PLU:
                            nMaxOrder = 10000;
                            break;
                        case CCommon.DF_DATA_REPORT_GROUP_V02:
                            nMaxOrder = 100;
                            break;
                        case CCommon.DF_DATA_REPORT_HOURLY_V02:
                            nMaxOrder = 24;
                            break;
                        case CCommon.DF_DATA_REPORT_SCALE_V02:
                            nMaxOrder = 32;
                            break;
                        case CCommon.DF_DATA_REPORT_TAX:
                            nMaxOrder = 32;
                            break;
                    }
                    break;
            }

            return nMaxOrder;
        }

        /// <summary>
        /// Key limit for the chosen keypad layout. 196 applies to the 7x4 self layout, 200 to the 8x5
        /// self layout and 162 to the 9x6 self layout. Every other layout falls back to 1.
        /// </summary>
        private int GetSelfKeyLimit()
        {
            int nLimit = 0;

            // The buttons are tested in this order and the first checked one decides the limit.
            // The starting 0 is never returned, because the final else sets 1.
            if (rdSelf_7x4.Checked == true)
                nLimit = 196;
            else if (rdSelf_8x5.Checked == true)
                nLimit = 200;
            else if (rdSelf_9x6.Checked == true)
                nLimit = 162;
            else
                nLimit = 1;

            return nLimit;
        }

        //요청 KeyType 확인
        private int GetKeyType(int nStep, int nModel)
        {
            int nKeyType = 0;

            if (rdBench.Checked == true)
            {
                // Bench is the only layout that looks at nModel: CL5200 gets its own PLU and
                // function codes, and every other model gets the standard ones.
                if (nStep == CCommon.DF_KEY_STEP_PLU)
                    nKeyType = (nModel == CCommon.DF_SCALE_CL5200) ? CCommon.DF_DATA_KEY_5200_STANDARD_PLU : CCommon.DF_DATA_KEY_STANDARD_PLU;
                else if (nStep == CCommon.DF_KEY_STEP_FUNCTION)
                    nKeyType = (nModel == CCommon.DF_SCALE_CL5200) ? CCommon.DF_DATA_KEY_5200_STANDARD_FUNCTION : CCommon.DF_DATA_KEY_STANDARD_FUNCTION;
            }
            else if (rdPole.Checked == true)
            {
                if (nStep == CCommon.DF_KEY_STEP_PLU)
                    nKeyType = CCommon.DF_DATA_KEY_POLE_PLU;
                else if (nStep == CCommon.DF_KEY_STEP_FUNCTION)
                    nKeyType = CCommon.DF_DATA_KEY_POLE_FUNCTION;
            }
            else if (rdHanging.Checked == true)
            {
                if (nStep == CCommon.DF_KEY_STEP_PLU)
                    nKeyType = CCommon.DF_DATA_KEY_HANGING_PLU;
                else if (nStep == CCommon.DF_KEY_STEP_FUNCTION)
                    nKeyType = CCommon.DF_DATA_KEY_HANGING_FUNCTION;
            }
            else if (rdDouble.Checked == true)
            {
                if (nStep == CCommon.DF_KEY_STEP_PLU)
                    nKeyType = CCommon.DF_DATA_KEY_DOUBLE_PLU;
                else if (nStep == CCommon.DF_KEY_STEP_FUNCTION)
                    nKeyType = CCommon.DF_DATA_KEY_DOUBLE_FUNCTION;
            }
            else if (rd7200UType.Checked == true)
            {
                // This layout reuses the pole PLU and function codes and adds a design code, so
                // only the design step differs from rdPole.
                if (nStep == CCommon.DF_KEY_STEP_PLU)
                    nKeyType = CCommon.DF_DATA_KEY_POLE_PLU;
                else if (nStep == CCommon.DF_KEY_STEP_FUNCTION)
                    nKeyType = CCommon.DF_DATA_KEY_POLE_FUNCTION;
                else if (nStep == CCommon.DF_KEY_STEP_DESIGN)
                    nKeyType = CCommon.DF_DATA_KEY_U_DESIGN;
            }
            else if (rdSelf_7x4.Checked == true || rdSelf_8x5.Checked == true || rdSelf_9x6.Checked == true)
            {
                // The three self layouts share these codes, and the grid size matters only in
                // GetSelfKeyLimit. DF_KEY_STEP_PRODUCT gets a nonzero code only in this branch.
                if (nStep == CCommon.DF_KEY_STEP_PLU)
                    nKeyType = CCommon.DF_DATA_KEY_SELF_PLU_7200;
                else if (nStep == CCommon.DF_KEY_STEP_PRODUCT)
                    nKeyType = CCommon.DF_DATA_KEY_SELF_PRODUCTNO;
                else if (nStep == CCommon.DF_KEY_STEP_DESIGN)
                    nKeyType = CCommon.DF_DATA_KEY_SELF_DESIGN;
            }
            else if (rdIxlatroSelf.Checked == true)
            {
                // This layout has its own PLU and function codes but shares
                // DF_DATA_KEY_SELF_DESIGN with the self layouts.
                if (nStep == CCommon.DF_KEY_STEP_PLU)
                    nKeyType = CCommon.DF_DATA_KEY_SELF_PLU_12_IXLATRO;
                else if (nStep == CCommon.DF_KEY_STEP_FUNCTION)
                    nKeyType = CCommon.DF_DATA_KEY_SELF_FUNCTION_12_IXLATRO;
                else if (nStep == CCommon.DF_KEY_STEP_DESIGN)
                    nKeyType = CCommon.DF_DATA_KEY_SELF_DESIGN;
            }

            return nKeyType;
        }

        #region 다운로드
        /// <summary>
        /// 버전 정보 파싱
        /// </summary>
        private string ReadVersionFromGrid(string sIP)
        {
            string sVersion = "";
            // The loop stops one row short of the end and keeps scanning after a match. With
            // duplicate IPs the last matching row wins, and no match returns "".
            for (int i = 0; i < dgScaleInfo.Rows.Count-1; i++ )
            {
                if (sIP.Equals((string)dgScaleInfo.Rows[i].Cells[0].Value))
                {
                    // Column 3 is the Version column, which the other handlers pass as strVersion.
                    sVersion = (string)dgScaleInfo.Rows[i].Cells[3].Value;
                }
            }
            return sVersion;
        }
        /// <summary>
        /// Asks each selected scale for its version, passing "" as the version to both ConnectScale
        /// and SendDataString without reading column 3. Only the five listed models get the
        /// DF_DATA_VERSION_TYPE2 request; any other model is connected but sent nothing, and
        /// nothing is logged for it.
        /// </summary>
        private void btnGetVersion_Click(object sender, EventArgs e)
        {
            int nIndex;
            string strIp = "";
            int nModel = 0;
            int rtn;

            int nSelectCnt = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);
            for (nIndex = 0; nIndex < nSelectCnt; ++nIndex)
            {
                int ndgIndex = dgScaleInfo.SelectedRows[nIndex].Index;
                 nModel = Convert.ToInt32(dgScaleInfo.Rows[ndgIndex].Cells[2].Value);

                strIp   = (string)dgScaleInfo.Rows[ndgIndex].Cells[0].Value;
                rtn = ConnectScale(strIp, -1, nModel, "");
                if (rtn > 0)
                {
                    if (nModel == CCommon.DF_SCALE_CL5000  ||
                        nModel == CCommon.DF_SCALE_CL5500  ||
                        nModel == CCommon.DF_SCALE_CL5200  ||
                        nModel == CCommon.DF_SCALE_CL7200  ||
                        nModel == CCommon.DF_SCALE_CL7210  )
                    {
                        rtn = axCasScale1.SendDataString(strIp, -1, nModel, "", CCommon.DF_ACTION_UPLOAD, CCommon.DF_DATA_VERSION_TYPE2, "");
                    }
                }
                else
                {
                    string strLog = "State: Connection Fail    IP:" + strIp;
                    ListBoxResult.Items.Add(strLog);
                }
            }
        }
        #endregion

        #region 통신명령어
        /// <summary>
        /// Sends one sample PLU record, from MakePLUSampleData_V06(1), to each selected scale as a
        /// download. Before the loop it sets m_iSendLimit to 200 and empties m_arrSentCount, so
        /// counts from a previous send do not carry over.
        /// </summary>
        private void btnSendPLU_Click(object sender, EventArgs e)
        {
            int rtn = 0;
            string pData = "";
            string strIp = "";
            int nModel = 0;
            int nSelectCnt = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);

            m_iSendLimit = 200;

            if (m_arrSentCount.Count > 0)   m_arrSentCount.Clear();

            for (int i = 0; i < nSelectCnt; ++i)
            {
                int ndgIndex = dgScaleInfo.SelectedRows[i].Index;
                nModel  = Convert.ToInt32(dgScaleInfo.Rows[ndgIndex].Cells[2].Value);
                strIp   = (string)dgScaleInfo.Rows[ndgIndex].Cells[0].Value;
                string strVersion = (string)dgScaleInfo.Rows[ndgIndex].Cells[3].Value;

                rtn = ConnectScale(strIp, -1, nModel, strVersion);
                if (rtn > 0)
                {
                    pData = MakePLUSampleData_V06(1);
                    rtn = axCasScale1.SendDataString(strIp, -1, nModel, strVersion, CCommon.DF_ACTION_DOWNLOAD, CCommon.DF_DATA_PLU_V06, pData);

                    // The IP is entered with a count of 1 once the connection has succeeded,
                    // whatever SendDataString returned; rows whose connection failed get no entry.
                    m_arrSentCount.Add(strIp, 1);
                }
                else
                {
                    string strLog = "State: Connection Fail    IP:" + strIp;
                    ListBoxResult.Items.Add(strLog);
                }
            }
        }
        #endregion

        /// <summary>
        /// Starts a PLU upload from one selected scale. With none selected it shows a message and
        /// stops; with more than one it shows a message and continues, and GetPLU then uses the
        /// first selected row.
        /// </summary>
        private void btnGetPLU_Click(object sender, EventArgs e)
        {
            int rtn = 0;

            int nSelectCnt = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);
            if (nSelectCnt > 1)
            {
                MessageBox.Show("Select only one IP for upload");
            }
            else if (nSelectCnt == 0)
            {
                MessageBox.Show("Select Scale");
                return;
            }

            // PLUData.txt is removed only after the zero-selection check, so a click with no scale
            // selected leaves it in place.
            string strPath = String.Format("GetData/PLUData.txt");
            FileInfo fileInfoSource = new FileInfo(strPath);
            if (fileInfoSource.Exists)
            {
                fileInfoSource.Delete();
            }

            // m_nGetIndex is set to 1 and that same value is passed, so the first request asks for
            // index 1.
            m_nGetIndex = 1;
            rtn = GetPLU(m_nGetIndex);
        }

        #region 통신명령어
        /// <summary>
        /// For each selected scale, takes the PLU-step key type from GetKeyType, builds sample key
        /// data for it with MakePLUKeySampleData and sends it as a download. Unlike the PLU and
        /// image sends, it does not touch m_iSendLimit or m_arrSentCount.
        /// </summary>
        private void btnSendKeypad_Click(object sender, EventArgs e)
        {
            int rtn = 0;
            string pData = "";
            string strIp = "";
            int nModel = 0;
            int nSelectCnt = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);

            for (int i = 0; i < nSelectCnt; ++i)
            {
                int ndgIndex = dgScaleInfo.SelectedRows[i].Index;

                nModel  = Convert.ToInt32(dgScaleInfo.Rows[ndgIndex].Cells[2].Value);
                strIp   = (string)dgScaleInfo.Rows[ndgIndex].Cells[0].Value;
                string strVersion = (string)dgScaleInfo.Rows[ndgIndex].Cells[3].Value;
                

                rtn = ConnectScale(strIp, -1, nModel, strVersion);
                if (rtn > 0)
                {
                    int nKeyType = GetKeyType(CCommon.DF_KEY_STEP_PLU, nModel);

                    pData = MakePLUKeySampleData(nKeyType);

                    rtn = axCasScale1.SendDataString(strIp, -1, nModel, strVersion, CCommon.DF_ACTION_DOWNLOAD, nKeyType, pData);
                }
                else
                {
                    string strLog = "State: Connection Fail    IP:" + strIp;
                    ListBoxResult.Items.Add(strLog);
                }
            }
        }
        #endregion
        /// <summary>
        /// Requests PLU key data from the selected scales with an empty request string. m_arrKeypad
        /// is cleared and KeyData.txt deleted before the selection is checked, so even a click with
        /// no scale selected empties both. With none selected the message shows and the loop runs
        /// zero times.
        /// </summary>
        private void btnGetKeypad_Click(object sender, EventArgs e)
        {
            int rtn = 0;
            string strIp = "";
            m_arrKeypad.Clear();
            string strPath;
            int nModel;
            string strVersion;
            strPath = String.Format("GetData/KeyData.txt");
            FileInfo fileInfoSource = new FileInfo(strPath);
            if (fileInfoSource.Exists)
            {
                fileInfoSource.Delete();
            }
            int nSelectCnt = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);
            if (nSelectCnt > 1)
            {
                MessageBox.Show("Select only one IP for upload");
            }
            else if (nSelectCnt == 0)
            {
                MessageBox.Show("Select Scale");
            }

            for (int i = 0; i < nSelectCnt; ++i)
            {
                int ndgIndex = dgScaleInfo.SelectedRows[i].Index;
                 nModel = Convert.ToInt32(dgScaleInfo.Rows[ndgIndex].Cells[2].Value);
                 strIp = (string)dgScaleInfo.Rows[ndgIndex].Cells[0].Value;
                 strVersion = (string)dgScaleInfo.Rows[ndgIndex].Cells[3].Value;

                rtn = ConnectScale(strIp, -1, nModel, strVersion);
                if (rtn > 0)
                {

                    // Uses the PLU step, so the data type code matches the one btnSendKeypad_Click
                    // sends for the same layout and model.
                    int nKeyType = GetKeyType(CCommon.DF_KEY_STEP_PLU, nModel);
                    rtn = axCasScale1.SendDataString(strIp, -1, nModel, strVersion, CCommon.DF_ACTION_UPLOAD, nKeyType, "");
                }
                else
                {
                    string strLog = "State: Connection Fail    IP:" + strIp;
                    ListBoxResult.Items.Add(strLog);
                }
            }
        }

        

        #region 통신명령어
        /// <summary>
        /// Sends one image file to each selected scale over FTP, first setting m_iSendLimit to 10
        /// and emptying m_arrSentCount. Each row connects through ConnectFTP with a fixed local
        /// folder and the argument "image". The credential argument depends on whether the row's IP
        /// equals one fixed address.
        /// </summary>
        private void btnSendImage_Click(object sender, EventArgs e)
        {
            int rtn = 0;
            string strIp = "";
            int nModel = 0;
            int nSelectCnt = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);
            string strLog;

            m_iSendLimit = 10;

            if (m_arrSentCount.Count > 0)   m_arrSentCount.Clear();
            for (int i = 0; i < nSelectCnt; ++i)
            {
                int ndgIndex = dgScaleInfo.SelectedRows[i].Index;

                nModel  = Convert.ToInt32(dgScaleInfo.Rows[ndgIndex].Cells[2].Value);
                strIp   = (string)dgScaleInfo.Rows[ndgIndex].Cells[0].Value;
                string strVersion = (string)dgScaleInfo.Rows[ndgIndex].Cells[3].Value;
                // The folder passed to ConnectFTP; the file path below is built inside this same
                // folder.
                string path = "C:\\Users\\Public\\Pictures\\Sample Pictures";

                if (strIp.Equals("172.16.16.243"))
                    rtn = ConnectFTP(strIp, -1, nModel, path, "image", "<FTP_USER>", "<FTP_PASSWORD_1>");
                else
                    rtn = ConnectFTP(strIp, -1, nModel, path, "image", "<FTP_USER>", "<FTP_PASSWORD_2>");

                if (rtn > 0)
                {
                    // The inner loop runs once, for j = 0, so test1.jpg is the only file sent; a
                    // larger bound would send test2.jpg, test3.jpg and so on from the same folder.
                    for (int j = 0; j < 1; j++)
                    {
                        // j + 1 makes the names start at 1, so j = 0 gives "test1.jpg", which is
                        // used both in the local path and as the file name argument.
                        string fileName = String.Format("test{0}.jpg", j+1);
                        path = String.Format("C:\\Users\\Public\\Pictures\\Sample Pictures\\{0}", fileName);

                        // DF_ACTION_FTP_PUT sends one image file.
                        rtn = axCasScale1.SendFile(strIp, -1, nModel, strVersion, CCommon.DF_ACTION_FTP_PUT, 0, path, fileName);

                        // Recorded after SendFile whatever it returned, as in btnSendPLU_Click;
                        // rows whose FTP connection failed get no entry.
                        m_arrSentCount.Add(strIp, 1);
                    }
                }
                else
                {
                    strLog = "State: Connection Fail    IP:" + strIp;
                    ListBoxResult.Items.Add(strLog);
                }
            }
        }
        #endregion

        #region 통신명령어
        /// <summary>
        /// Sends sample product-number key data to each selected scale as a download, using the key
        /// type for DF_KEY_STEP_PRODUCT. Only the self layouts map that step to a nonzero code.
        /// With any other layout checked, GetKeyType gives 0, and MakePLUKeySampleData and
        /// SendDataString receive 0 as the type.
        /// </summary>
        private void btnSendProductNo_Click(object sender, EventArgs e)
        {
            int rtn = 0;
            string pData = "";
            string strIp = "";
            int nModel = 0;
            int nSelectCnt = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);

            for (int i = 0; i < nSelectCnt; ++i)
            {
                int ndgIndex = dgScaleInfo.SelectedRows[i].Index;

                nModel  = Convert.ToInt32(dgScaleInfo.Rows[ndgIndex].Cells[2].Value);
                strIp   = (string)dgScaleInfo.Rows[ndgIndex].Cells[0].Value;
                string strVersion = (string)dgScaleInfo.Rows[ndgIndex].Cells[3].Value;
                rtn = ConnectScale(strIp, -1, nModel, strVersion);
                if (rtn > 0)
                {
                    int nKeyType = GetKeyType(CCommon.DF_KEY_STEP_PRODUCT, nModel);

                    pData = MakePLUKeySampleData(nKeyType);

                    rtn = axCasScale1.SendDataString(strIp, -1, nModel, strVersion, CCommon.DF_ACTION_DOWNLOAD, nKeyType, pData);

                }
                else
                {
                    string strLog = "State: Connection Fail    IP:" + strIp;
                    ListBoxResult.Items.Add(strLog);
                }
            }
        }
        #endregion
    }
}
