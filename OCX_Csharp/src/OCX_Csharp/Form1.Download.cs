/*
 * Handles the replies the axCasScale1 control reports after download and delete requests, and
 * builds the fixed-width sample records those downloads carry. DownloadProcess switches on the
 * reply's data type and result. Most types log Completed and disconnect. PLU, key design and
 * ingredient downloads instead send the next record and advance a per-IP count in m_arrSentCount
 * until it reaches m_iSendLimit, and most PLU key layouts chain into a function key send. Failures
 * go through FailProcess, which logs and disconnects. Builders pad text by byte count in an
 * encoding read from the row selected in dgScaleInfo, so a row must be selected whenever they run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using AxTellaZa;
using Define;

namespace OCX_Csharp
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        // 다운로드 응답처리 함수
        private int DownloadProcess(AxTellaZa._DCasScaleEvents_RecvEventStringEvent e)
        {
            // nResult is never reassigned in this method, so every path returns 0 whatever the
            // reply was.
            int nResult = 0;
            string strMessage = "";
            string strStatus = "";
            int nKeyType;
            string strData = "";
            string strFileName = "";
            int nSentCount;

            // A data type with no case here leaves the switch with nothing logged and the
            // connection left open.
            switch (e.iDataType)
            {
                case CCommon.DF_DATA_PLU_V02:
                case CCommon.DF_DATA_PLU_V05:
                case CCommon.DF_DATA_PLU_V06:
                    // Only DF_RECV_SUCCESS and DF_RECV_FAIL are handled. Any other result code for
                    // these PLU types is ignored, and no further record is sent.
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            // The value read here for this IP is the number of the last record
                            // sent to it, because each send below stores nSentCount + 1 right
                            // after sending record nSentCount + 1.
                            nSentCount = m_arrSentCount[e.sIP];
                            strMessage = "Send PLU";
                            // This line is logged before the limit check, so the last acknowledged
                            // record is listed before the Completed line.
                            strStatus = strMessage + "- IP:" + e.sIP + "  Plu No:" + Convert.ToString(nSentCount);
                            ListBoxResult.Items.Add(strStatus);
                            // 제한 개수까지만 보낸다. 엔드유져가 제한을 넘지 않는 데이터를 보내는 것을 보장한다고 가정
                            if (nSentCount >= m_iSendLimit)
                            {
                                strMessage = "Send PLU";
                                strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                                ListBoxResult.Items.Add(strStatus);
                                // Reaching the limit ends the sequence: this branch sends nothing
                                // more and closes the connection to the scale.
                                DisconnectScale(e.sIP, e.shScaleID);
                            }
                            else
                            {
                                // 샘플데이터 보낼 준비 한다.
                                strFileName = ReadVersionFromGrid(e.sIP);
                                // The confirmed data type picks the builder, so the next record
                                // goes out in the same format the scale has just accepted.
                                if (e.iDataType == CCommon.DF_DATA_PLU_V02)
                                {
                                    // Builds the record for the next number. With nSentCount 4
                                    // this builds record 5, and the send is tagged
                                    // DF_DATA_PLU_V02, so a reply tagged with the same type
                                    // re-enters this case.
                                    strData = MakePLUSampleData_V02(nSentCount + 1);
                                    axCasScale1.SendDataString(e.sIP, (short)CasInfo.CAS_ALL_CLIENT, e.iScaleModel, strFileName, CCommon.DF_ACTION_DOWNLOAD, CCommon.DF_DATA_PLU_V02, strData);
                                }
                                else if (e.iDataType == CCommon.DF_DATA_PLU_V06)
                                {
                                    strData = MakePLUSampleData_V06(nSentCount + 1);
                                    axCasScale1.SendDataString(e.sIP, (short)CasInfo.CAS_ALL_CLIENT, e.iScaleModel, strFileName, CCommon.DF_ACTION_DOWNLOAD, CCommon.DF_DATA_PLU_V06, strData);
                                }
                                else
                                {
                                    // There is no V05 sample record, so a V05 sequence ends here
                                    // rather than wait for a reply that no send will bring.
                                    DisconnectScale(e.sIP, e.shScaleID);
                                    // This break leaves the e.iResult switch directly and skips
                                    // the counter update below, so a V05 count stays as it was.
                                    break;
                                }
                                // The count is stored only after the send call. Trace with
                                // m_iSendLimit 3: a reply seen with count 2 sends record 3 and
                                // stores 3. The next reply reads 3, the test 3 >= 3 holds, and the
                                // IP is disconnected.
                                m_arrSentCount[e.sIP] = nSentCount + 1;
                            }
                            break;
                        case CCommon.DF_RECV_FAIL:
                            // FailProcess logs a Fail line and disconnects, so one failed record
                            // abandons the rest of the sequence. The counter is not touched here.
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                // These PLU key layouts are the first of two steps. Success sends a function key
                // layout instead of disconnecting. A reply tagged with one of the function key
                // types handled further down then logs Completed and disconnects.
                case CCommon.DF_DATA_KEY_STANDARD_PLU:
                case CCommon.DF_DATA_KEY_5200_STANDARD_PLU:
                case CCommon.DF_DATA_KEY_POLE_PLU:
                case CCommon.DF_DATA_KEY_HANGING_PLU:
                case CCommon.DF_DATA_KEY_DOUBLE_PLU:
                case CCommon.DF_DATA_KEY_SELF_PLU_12_IXLATRO:
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            strMessage = "PLU Key";
                            strStatus = strMessage + "- IP:" + e.sIP;
                            ListBoxResult.Items.Add(strStatus);
                            // Function 키 샘플 데이터 보낸다.
                            nKeyType = GetKeyType(CCommon.DF_KEY_STEP_FUNCTION, e.iScaleModel);
                            strData = MakeFunctionKeySampleData(nKeyType);
                            strFileName = ReadVersionFromGrid(e.sIP);
                            // This is sent over the still-open connection. There is no counter
                            // here, so each PLU key success triggers a single function key send.
                            axCasScale1.SendDataString(e.sIP, (short)CasInfo.CAS_ALL_CLIENT, e.iScaleModel, strFileName, CCommon.DF_ACTION_DOWNLOAD, nKeyType, strData);
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                // The 7200 self-service PLU key layout is a single step. Unlike the layouts above,
                // it does not chain into a function key download.
                case CCommon.DF_DATA_KEY_SELF_PLU_7200:
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            strMessage = "PLU Key";
                            strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(strStatus);
                            DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                // The product-number key layout also finishes in one step: success logs Completed
                // and disconnects at once.
                case CCommon.DF_DATA_KEY_SELF_PRODUCTNO:
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            strMessage = "Prodeuc No. Key";
                            strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(strStatus);
                            DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                // Key designs are sent one key at a time, using the same per-IP counter and limit
                // as the PLU records. A sequence started for an IP therefore continues from
                // whatever count is stored for that IP.
                case CCommon.DF_DATA_KEY_SELF_DESIGN:
                case CCommon.DF_DATA_KEY_U_DESIGN:
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            nSentCount = m_arrSentCount[e.sIP];
                            strMessage = "Send Key Design";
                            strStatus = strMessage + "- IP:" + e.sIP + "  Key No:" + Convert.ToString(nSentCount);
                            ListBoxResult.Items.Add(strStatus);
                            // This is the same >= test as in the PLU case, so the key numbered
                            // m_iSendLimit is the last one sent.
                            if (nSentCount >= m_iSendLimit)
                            {
                                strMessage = "Send Key Design";
                                strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                                ListBoxResult.Items.Add(strStatus);
                                DisconnectScale(e.sIP, e.shScaleID);
                            }
                            else
                            {
                                // 샘플데이터 보낼 준비 한다.
                                strFileName = ReadVersionFromGrid(e.sIP);
                                // Only the key number changes between records. Category and layout
                                // come from cbCategoryNo and the rdSelf radio buttons as they
                                // stand when each reply arrives, so changing them mid-sequence
                                // changes the later records.
                                strData = MakeKeyDesignSampleData(nSentCount + 1);
                                // GetKeyType is asked again for every record, and its result
                                // becomes the data type of the send.
                                nKeyType = GetKeyType(CCommon.DF_KEY_STEP_DESIGN, e.iScaleModel);
                                axCasScale1.SendDataString(e.sIP, (short)CasInfo.CAS_ALL_CLIENT, e.iScaleModel, strFileName, CCommon.DF_ACTION_DOWNLOAD, nKeyType, strData);
                                // The count is advanced after SendDataString, as in the PLU case,
                                // so a send that throws leaves the count unchanged.
                                m_arrSentCount[e.sIP] = nSentCount + 1;
                            }
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                // A sale message is a single-record download, like every type below except
                // DF_DATA_INGREDIENT: success logs one Completed line and disconnects, and a
                // failure goes to FailProcess.
                case CCommon.DF_DATA_SALEMSG:
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            strMessage = "Sale Message";
                            strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(strStatus);
                            DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                // Function key replies close the two-step PLU key sequence started in the PLU key
                // cases above.
                case CCommon.DF_DATA_KEY_STANDARD_FUNCTION:
                case CCommon.DF_DATA_KEY_5200_STANDARD_FUNCTION:
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            strMessage = "Function Key";
                            strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(strStatus);
                            DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                // These layouts are handled exactly like the standard function keys above.
                case CCommon.DF_DATA_KEY_POLE_FUNCTION:
                case CCommon.DF_DATA_KEY_HANGING_FUNCTION:
                case CCommon.DF_DATA_KEY_DOUBLE_FUNCTION:
                case CCommon.DF_DATA_KEY_SELF_FUNCTION_12_IXLATRO:
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            strMessage = "Function Key";
                            strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(strStatus);
                            DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                case CCommon.DF_DATA_STORE:
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            strMessage = "Store";
                            strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(strStatus);
                            DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                // Replies for DF_DATA_SECURITY are logged under the label "User".
                case CCommon.DF_DATA_SECURITY:
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            strMessage = "User";
                            strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(strStatus);
                            DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                // Ingredients follow the same counted loop as PLU and key design records. Each
                // reply sends the next ingredient number until m_iSendLimit is reached.
                case CCommon.DF_DATA_INGREDIENT:
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            nSentCount = m_arrSentCount[e.sIP];
                            strMessage = "Send Ingredient";
                            strStatus = strMessage + "- IP:" + e.sIP + "  Ingredient No:" + Convert.ToString(nSentCount);
                            ListBoxResult.Items.Add(strStatus);
                            // 제한 개수까지만 보낸다. 엔드유져가 제한을 넘지 않는 데이터를 보내는 것을 보장한다고 가정
                            if (nSentCount >= m_iSendLimit)
                            {
                                strMessage = "Send Ingredient";
                                strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                                ListBoxResult.Items.Add(strStatus);
                                DisconnectScale(e.sIP, e.shScaleID);
                            }
                            else
                            {
                                // 샘플데이터 보낼 준비 한다.
                                strFileName = ReadVersionFromGrid(e.sIP);
                                // The next number is nSentCount + 1, and the send is tagged
                                // DF_DATA_INGREDIENT so that its reply returns to this case.
                                strData = MakeIngredientSampleData(nSentCount + 1);
                                axCasScale1.SendDataString(e.sIP, (short)CasInfo.CAS_ALL_CLIENT, e.iScaleModel, strFileName, CCommon.DF_ACTION_DOWNLOAD, CCommon.DF_DATA_INGREDIENT, strData);
                                m_arrSentCount[e.sIP] = nSentCount + 1;
                            }
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                case CCommon.DF_DATA_MEATGRADE:
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            strMessage = "Send Grade";
                            strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(strStatus);
                            DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                case CCommon.DF_DATA_SLAUGHTERHOUSE:
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            strMessage = "Send SlaughterHouse";
                            strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(strStatus);
                            DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                case CCommon.DF_DATA_ORIGIN:
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            strMessage = "Send Origin";
                            strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(strStatus);
                            DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                case CCommon.DF_DATA_SCROLLMSG_V03:
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            strMessage = "Scroll Message";
                            strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(strStatus);
                            DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                case CCommon.DF_DATA_DISC_V02:
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            strMessage = "Discount";
                            strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(strStatus);
                            DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                case CCommon.DF_DATA_NUTRIFACT_V02:
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            strMessage = "Nutrition fact";
                            strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(strStatus);
                            DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                case CCommon.DF_DATA_LIVESTOCK_V06:
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            strMessage = "Send Individual";
                            strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(strStatus);
                            DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
            }
            return nResult;
        }

        // 일괄점수 처리 함수
        private int DeleteOneProcess(AxTellaZa._DCasScaleEvents_RecvEventStringEvent e)
        {
            // Like DownloadProcess, this returns 0 on every path; the reply is reported only
            // through ListBoxResult and the disconnect.
            int nResult = 0;
            string strMessage = "";
            string strStatus = "";
            // Only PLU V05/V06 and report deletions are recognised. Any other data type is
            // ignored, with no log line and no disconnect.
            switch (e.iDataType)
            {
                // A single-PLU delete is one request and one reply, so success here is final.
                case CCommon.DF_DATA_PLU_V05:
                case CCommon.DF_DATA_PLU_V06:
                    switch(e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            strMessage = "Delete PLU";
                            strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(strStatus);
                            DisconnectScale(e.sIP,e.shScaleID);
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                case CCommon.DF_DATA_REPORT:
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            strMessage = "Delete Report";
                            strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(strStatus);
                            DisconnectScale(e.sIP,e.shScaleID);
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
            }
            return nResult;
        }

        // 리스트 모두 삭제 처리 함수
        private int DeleteAllProcess(AxTellaZa._DCasScaleEvents_RecvEventStringEvent e)
        {
            int nResult = 0;
            string strMessage = "";
            string strStatus = "";
            // Only PLU V05 and V06 delete-all replies are handled. Any other type is dropped
            // without logging.
            switch (e.iDataType)
            {
                case CCommon.DF_DATA_PLU_V05:
                case CCommon.DF_DATA_PLU_V06:
                    switch (e.iResult)
                    {
                        case CCommon.DF_RECV_SUCCESS:
                            strMessage = "Delete PLU";
                            strStatus = strMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(strStatus);
                            DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        // DF_ERROR_DELETEING is logged without a disconnect, so the session stays
                        // open and can still receive the success or failure reply that this switch
                        // ends on.
                        case CCommon.DF_ERROR_DELETEING:
                            strMessage = "Deleteing PLU";
                            strStatus = strMessage + "- IP:" + e.sIP;
                            ListBoxResult.Items.Add(strStatus);
                            break;
                        case CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
            }

            return nResult;
        }

        private void btnClearState_Click(object sender, System.EventArgs e)
        {
            // Clears only the on-screen log. Counts in m_arrSentCount and any open connections are
            // left as they are.
            ListBoxResult.Items.Clear();
        }

        // FTP 연결
        private int ConnectFTP(string sIP, short nID,int nModel,string strLocalPath, string strRemotePath,string strUserID,string strPW)
        {
            int nResult = 0;

            // The FTP port is fixed to CAS_DEFPORT_FTP. The other arguments are passed through,
            // and the control's return code is returned as-is.
            nResult = axCasScale1.ConnectionFTP(sIP, (int)CasInfo.CAS_DEFPORT_FTP, nID, nModel,strLocalPath, strRemotePath, strUserID, strPW);

            return nResult;
        }

        // FTP  연결 끊는 함수
        private int DisconnectFTP(string sIP, short nID)
        {
            int nResult = 0;
            string strStatus = "";
            // The status line is added whatever DisconnectionFTP returns, so the log shows
            // Disconnected even if the call reported an error code.
            nResult = axCasScale1.DisconnectionFTP(sIP, (short)CasInfo.CAS_ALL_CLIENT);
            strStatus = "FTP Disconnected IP:" + sIP;
            ListBoxResult.Items.Add(strStatus);
            return nResult;
        }

        // FTP 실패 처리 함수
        private int FailFTPProcess(string sIP, short nID)
        {
            int nResult = 0;
            string strStatus = "";
            strStatus = "FTP Fail  IP:" + sIP;
            ListBoxResult.Items.Add(strStatus);
            // The failure is logged first and the session disconnected second, so a failed FTP
            // session shows a Fail line followed by a Disconnected line.
            nResult = DisconnectFTP(sIP, nID);
            return nResult;
        }

        // 연결 하는 함수
        private int ConnectScale(string sIP, short nID, int nModel,string strVersion)
        {
            int nResult = 0;
            // Always connects on CAS_DEFPORT and passes DF_DATA_PLU_V05 as the data-type argument,
            // whatever data is sent on the connection later.
            nResult = axCasScale1.ConnectionEx3(sIP, (int)CasInfo.CAS_DEFPORT, nID, nModel, strVersion, CCommon.DF_DATA_PLU_V05);
            return nResult;
        }

        // 연결 끊는 함수 
        private int DisconnectScale(string sIP, short nID)
        {
            int nResult = 0;
            string strStatus = "";
            // Every sequence end in the reply handlers above comes through here, either directly
            // or via FailProcess. The log line is written regardless of the return code.
            nResult = axCasScale1.DisconnectOneEx(sIP, nID);
            strStatus = "Disconnected  IP:" + sIP;
            ListBoxResult.Items.Add(strStatus);
            return nResult;
        }

        // 실패 처리 함수
        private int FailProcess(string sIP, short nID)
        {
            int nResult = 0;
            string strStatus = "";
            strStatus = "Fail  IP:" + sIP;
            ListBoxResult.Items.Add(strStatus);
            // Logging before the disconnect puts the Fail line ahead of DisconnectScale's own
            // Disconnected line.
            nResult = DisconnectScale(sIP,nID);
            return nResult;
        }

        // version string 에서 language 얻어서 encoding 얻는 함수
        private Encoding GetEncodeFromVersion()
        {
            int nIndex;
            string strVersion;
            int nLanguageCode = 0;            
            Encoding encoding = Encoding.ASCII;

            // SelectedRows[0] throws if no row of dgScaleInfo is selected. The encoding follows
            // the selected row, not the IP a record is being sent to.
            nIndex = dgScaleInfo.SelectedRows[0].Index;
            // Column 3 holds the version string. A null or empty cell falls back to ASCII before
            // any parsing.
            strVersion = (string)dgScaleInfo.Rows[nIndex].Cells[3].Value;
            if (string.IsNullOrEmpty(strVersion))
                return Encoding.ASCII;

            // The last comma-separated field is taken as the country code. For example, "A,B,7"
            // splits into three fields and "7" is parsed; a string with no comma is parsed whole.
            // A non-numeric last field makes Convert.ToInt32 throw.
            string[] strVersionCodes = strVersion.Split(',');
            int nLen = strVersionCodes.Length;
            int nLanguage = Convert.ToInt32(strVersionCodes[nLen - 1]);
            switch(nLanguage)
            {
                // Only the Korean country code maps to a code page, 949. Every other code leaves
                // nLanguageCode at 0.
                case CCountry.DF_SCALE_COUNTRY_KOREA: nLanguageCode = 949; break;     // 한국어
            }
            // A zero code selects ASCII, so text for any other country is measured one byte per
            // character.
            if (nLanguageCode == 0)
            {
                encoding = Encoding.ASCII;
            }
            else
            {
                encoding = Encoding.GetEncoding(nLanguageCode);
            }
            return encoding;
        }


        // version string 에서 language 코드 얻는 함수
        private int GetCountryCodeFromVersion()
        {
            int nIndex = dgScaleInfo.SelectedRows[0].Index;
            // Reads the same cell as GetEncodeFromVersion but has no empty check. A null cell
            // therefore fails at Split, and an empty one fails at Convert.ToInt32.
            string strVersion = (string)dgScaleInfo.Rows[nIndex].Cells[3].Value;

            string[] strVersionCodes = strVersion.Split(',');
            int nLen = strVersionCodes.Length;
            int nLanguage = Convert.ToInt32(strVersionCodes[nLen - 1]);
            return nLanguage;
        }

        // encoding 에 맞게 원하는 사이즈로 만들어 주는 함수
        // 공백으로 채워준다.
        private string GetEcodingBlankString(string strData, int nCount)
        {
            string strTemp = "";
            // The encoding is looked up afresh on every call, so each padded field reads the
            // grid's selected row again.
            Encoding language = GetEncodeFromVersion();
            int nLen;
            
            // Padding is measured in encoded bytes, not characters. Under code page 949 a Korean
            // character takes two bytes and so uses two of nCount.
            byte[] Bytes = language.GetBytes(strData);

            strTemp += strData;
       
            // Appends nCount minus the byte length in spaces. "Clerk1" with nCount 50 under ASCII
            // is 6 bytes and gets 44 spaces. Text already nCount bytes or longer gets none and is
            // not truncated, so an over-long value widens its field.
            for (nLen = 0; nLen < (nCount - Bytes.Length); nLen++)
            {
                strTemp += " ";
            }
            // The returned string reaches nCount bytes only as measured in the chosen encoding;
            // its character count can be smaller.
            return strTemp;
        }

        /// <summary>
        /// This builds one V06 PLU record for iPluNo. It is sent when the confirmed type is
        /// DF_DATA_PLU_V06.
        /// </summary>
        private string MakePLUSampleData_V06 (int iPluNo)
        {
            string strTemp = "";
            string strReturn = "";

            // Fields are joined with no separators, so each one is found by position alone.
            // Changing any width here shifts every later field.
            strReturn = "0001";
            // The PLU number is written as six digits: 7 becomes "000007". A number above 999999
            // prints more digits and moves everything after it.
            strTemp = String.Format("{0:000000}", iPluNo);
            strReturn += strTemp;
            strReturn += "01";    // sin-gu-po
            strReturn += "01";    // sin-gu-po

            strReturn += "0000010000"; // price 소수까지 원단위만 5자리 소수이하 5자리
            strReturn += "0001";      // weight unit: 0000 000.000 3 digits
            strReturn += "0000000000123";      // tare
            strReturn += "0000";      // remain day
            strReturn += "0000000000";      // tare
            strReturn += "000001";      // discount group
            strReturn += "01";      // link
            strReturn += "000060";     // nutrient1
            strReturn += "000070";     // nutrient2
            strReturn += "000040";     // nutrient3
            strReturn += "000050";     // nutrient4
            strReturn += "000030";     // nutrient5
            strReturn += "000001";     // ingredient
            strReturn += "00";     // 0: None, 1: Float, 2:SLink
            strReturn += "000000";     // PackAttach
            strReturn += "000000";     // Label
            strReturn += "0000";     // function
            strReturn += "0004";     // function
            strReturn += "0020";     // function
            strReturn += "0001";     // 0: 상대값,1: 절대값
            strReturn += "0002";     // 60: Time 60: 일반
            strReturn += "0000";     // 60: Time 60: 일반
            strReturn += "0000000900";     // Time
            strReturn += "0000000000";     // Expire Day
            strReturn += "05";     // precision, 가변길이 int type

            //////////////////////////////////////////////////////////////////////////
            // unite name scroll line index
            strReturn += "01";     // SaleUnit
            strReturn += "01";     // WeightUnit Index
            strReturn += "01";     // PrintOption1
            strReturn += "01";     // PrintOption2
            // An empty string padded to 8 gives eight spaces, which leaves a blank fixed-width
            // field.
            strReturn += GetEcodingBlankString("",8);     // wszLotNo
            strReturn += "01";     // DefLotIndex
            strReturn += "01";     // NetWeightIndex
            strReturn += "01";     // NutriFactIndex
            strReturn += "01";     // LabelIndex1
            strReturn += "01";     // LabelIndex2
            strReturn += "01";     // LabelIndex3
            strReturn += "01";     // LabelIndex4
            strReturn += "01";     // LabelIndex5

            //////////////////////////////////////////////////////////////////////////
            // PLU names
            strTemp = String.Format("PLU_{0} name1", iPluNo);
            // Each name is "PLU_<n> nameK" padded to 55 bytes. For PLU 7 the first name is "PLU_7
            // name1", 11 bytes, plus 44 spaces.
            strReturn += GetEcodingBlankString(strTemp,55); // longname
            strTemp = String.Format("PLU_{0} name2", iPluNo);
            strReturn += GetEcodingBlankString(strTemp,55); // shortname
            strTemp = String.Format("PLU_{0} name3", iPluNo);
            strReturn += GetEcodingBlankString(strTemp,55); // reportname
            strTemp = String.Format("PLU_{0} name4", iPluNo);
            strReturn += GetEcodingBlankString(strTemp,55); // todayname
            strTemp = String.Format("PLU_{0} name5", iPluNo);
            strReturn += GetEcodingBlankString(strTemp,55); // salename
            strTemp = String.Format("PLU_{0} name6", iPluNo);
            strReturn += GetEcodingBlankString(strTemp,55); // labelname
            strTemp = String.Format("PLU_{0} name7", iPluNo);
            strReturn += GetEcodingBlankString(strTemp,55); // countryorigin
            strTemp = String.Format("PLU_{0} name8", iPluNo);
            strReturn += GetEcodingBlankString(strTemp,55); // englishname
            
            ///////////////////////////////////////////////////////////////////////////
            strReturn += "01";      // pluName
            // The message is four literal digit runs joined together and then padded to 4096
            // bytes, by far the widest field in the record.
            strTemp = "1234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890";
            strTemp += "2234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890";
            strTemp += "2234567890123456789012345678901234567890123456789012345678901234567890123456789012345678903333333333";
            strTemp += "44444444444444444444444444";
            strReturn += GetEcodingBlankString(strTemp,4096); // message

            // These two short literals are padded to 50 and 10 bytes respectively.
            strReturn += GetEcodingBlankString("123456789012",50);      // expire date string
            strReturn += GetEcodingBlankString("02",10);      // currency type string
            strReturn += "01";      // Image Use
            strReturn += "00002";      // ImageIndex
            strReturn += "00010";      // BlinkInterval
            strReturn += "000010";      // ScrollTimeout
            strReturn += "000020";      // ScrollInterval
            strReturn += "0002";      // GroupIndex
            strReturn += "000003";      // TareIndex
            strReturn += "0004";      // ManagerDiscountIndex
            strReturn += "000005";      // APDIndex
            strReturn += "02";      // Level
            strReturn += "0006";      // IngredientMessageIndex
            strReturn += "000007";      // SalesMessageIndex
            strReturn += "0008";      // MotionImage
            strReturn += "000009";      // IngredientImage
            // The image file name follows the PLU number, for example "test7.jpg" for PLU 7. It is
            // padded to 50 bytes and is the last field of the record.
            strTemp = String.Format( "test{0}.jpg", iPluNo);
            strReturn += GetEcodingBlankString(strTemp,50);      // image file name

            return strReturn;
        }

        /// <summary>
        /// This builds one V02 PLU record for iPluNo. It is sent when the confirmed type is
        /// DF_DATA_PLU_V02.
        /// </summary>
        private string MakePLUSampleData_V02 (int iPluNo)
        {
            string strTemp = "";
            string strReturn = "";

            // Opens with the same header and PLU number as the V06 builder and a similar run of
            // numeric fields, but ends after three name fields and an ingredient text.
            strReturn = "0001";
            strTemp = String.Format("{0:000000}", iPluNo);
            strReturn += strTemp;
            strReturn += "01";    // sin-gu-po
            strReturn += "01";    // sin-gu-po

            strReturn += "0000010000"; // price 소수까지 원단위만 5자리 소수이하 5자리
            strReturn += "0001";      // weight unit: 0000 000.000 3 digits
            strReturn += "0000000000123";      // tare
            strReturn += "0000";      // remain day
            strReturn += "0000000000";      // tare
            strReturn += "000001";      // discount group
            strReturn += "01";      // link
            strReturn += "000001";     // nutrient1
            strReturn += "000001";     // nutrient2
            strReturn += "000001";     // nutrient3
            strReturn += "000001";     // nutrient4
            strReturn += "000001";     // nutrient5
            strReturn += "000001";     // ingredient
            strReturn += "00";     // 0: None, 1: Float, 2:SLink
            strReturn += "000000";     // PackAttach
            strReturn += "000000";     // Label
            strReturn += "0000";     // weight 안정, 풀오프, 역풀오프
            strReturn += "0000";     // function PLU,Dept, NIP
            strReturn += "0000";     // Cup_Combine, Low_Boundary
            strReturn += "0001";     // 0: 상대값,1: 절대값
            strReturn += "0002";     // 0x00: Quantity,0x01: Time 0x02: 일반
            strReturn += "0000";     // Auto modify:
            strReturn += "0000000900";     // Time
            strReturn += "0000000000";     // Expire Day
            strReturn += "00";     // precision, 가변길이 int type
            // An empty string padded to eight spaces sits between the numeric fields and the
            // names.
            strReturn += GetEcodingBlankString("",8);  // slAsProcess

            //////////////////////////////////////////////////////////////////////////
            // PLU names
            strTemp = String.Format("PLU_{0} name1", iPluNo);
            // The name fields here are 40 bytes wide against 55 in V06, so a record from one
            // builder does not fit the other's layout.
            strReturn += GetEcodingBlankString(strTemp,40); // shortname
            strTemp = String.Format("PLU_{0} name2", iPluNo);
            strReturn += GetEcodingBlankString(strTemp,40); // report name
            strTemp = String.Format("PLU_{0} name3", iPluNo);
            strReturn += GetEcodingBlankString(strTemp,40); // today name

            // This text is appended without padding, so it closes the record at whatever length it
            // has.
            strReturn += "Direct Ingredient";      // ingredient message

            return strReturn;
        }

        /// <summary>
        /// Formats an index as a six-digit zero-padded string; for example, 42 gives "000042".
        /// </summary>
        private string MakeGetPLUString(int iIndex)
        {
            string strTemp = "";

            strTemp = String.Format("{0:000000}", iIndex);

            return strTemp;
        }

        /// <summary>
        /// Builds the delete-one request from the two text boxes, as a six-digit PLU number
        /// followed by a four-digit nDept.
        /// </summary>
        private string MakeDeleteOnePLUData()
        {
            string strData = "";
            string strTemp = "";
            int    nPluNo = 1;
            int    nDept = 1;

            // An empty box keeps the default of 1. Non-numeric text makes Convert.ToInt32 throw.
            if (tbDeleteOnePLUNo.Text.Length > 0)
                nPluNo = Convert.ToInt32(tbDeleteOnePLUNo.Text);
            if (tbDeleteOnePLUDept.Text.Length > 0)
                nDept = Convert.ToInt32(tbDeleteOnePLUDept.Text);

            strTemp = String.Format("{0:000000}", nPluNo);
            strData += strTemp;
            // With PLU 25 and nDept 3 the result is "000025" followed by "0003", giving
            // "0000250003".
            strData += String.Format("{0:0000}", nDept);

            return strData;
        }

        /// <summary>
        /// Fills a PLU key layout with PLU numbers in key order, six digits per key.
        /// </summary>
        private string MakePLUKeySampleData(int nKeyType)
        {
            string strData = "";
            int i;
            int nKeyCount = 0;

            // A key type with no case here returns an empty string.
            switch (nKeyType)
            {
                case CCommon.DF_DATA_KEY_STANDARD_PLU://PLU KEY V00
                    // Two pages of 48 keys: page one holds PLUs 1 to 48 and page two holds 49 to
                    // 96, 96 entries or 576 characters.
                    for (i = 1; i <= 48; i++)
                    {
                        strData += String.Format("{0:000000}", i);
                    }
                    for (i = 1; i <= 48; i++)
                    {
                        strData += String.Format("{0:000000}", i + 48);
                    }
                    break;

                case CCommon.DF_DATA_KEY_5200_STANDARD_PLU:
                    // Same pattern with 54 keys per page, covering PLUs 1 to 108.
                    for (i = 1; i <= 54; i++)
                    {
                        strData += String.Format("{0:000000}", i);
                    }
                    for (i = 1; i <= 54; i++)
                    {
                        strData += String.Format("{0:000000}", i + 54);
                    }
                    break;

                case CCommon.DF_DATA_KEY_POLE_PLU://PLU KEY V06
                    // 72 keys per page, covering PLUs 1 to 144. The hanging layout below is filled
                    // identically.
                    for (i = 1; i <= 72; i++)
                    {
                        strData += String.Format("{0:000000}", i);
                    }
                    for (i = 1; i <= 72; i++)
                    {
                        strData += String.Format("{0:000000}", i + 72);
                    }
                    break;

                case CCommon.DF_DATA_KEY_HANGING_PLU:
                    for (i = 1; i <= 72; i++)
                    {
                        strData += String.Format("{0:000000}", i);
                    }
                    for (i = 1; i <= 72; i++)
                    {
                        strData += String.Format("{0:000000}", i + 72);
                    }
                    break;

                case CCommon.DF_DATA_KEY_DOUBLE_PLU:
                    for (i = 1; i <= 72; i++)
                    {
                        strData += String.Format("{0:000000}", i);
                    }
                    for (i = 1; i <= 72; i++)
                    {
                        strData += String.Format("{0:000000}", i + 72);
                    }
                    // The double layout adds four more keys after the two pages, PLUs 145 to 148,
                    // for 148 entries in all.
                    for (i = 1; i <= 4; i++)
                    {
                        strData += String.Format("{0:000000}", i + 144);
                    }
                    break;

                case CCommon.DF_DATA_KEY_SELF_PLU_12_IXLATRO:
                    // Twelve keys per page, covering PLUs 1 to 24.
                    for (i = 1; i <= 12; i++)
                    {
                        strData += String.Format("{0:000000}", i);
                    }
                    for (i = 1; i <= 12; i++)
                    {
                        strData += String.Format("{0:000000}", i + 12);
                    }
                    break;

                case CCommon.DF_DATA_KEY_SELF_PLU_7200: 
                    // cbCategoryNo must hold a number. Its value opens the record as four digits,
                    // ahead of the layout code.
                    strData += String.Format("{0:0000}", Convert.ToInt32(cbCategoryNo.Text));
                    // The checked radio button sets both the layout code and the key count (196,
                    // 200 or 162). With none checked, no layout code is written and the loop adds
                    // no keys, so only the category remains.
                    if (rdSelf_7x4.Checked)
                    {
                        strData += String.Format("{0:0000}", CCommon.DF_SELFKEY_TYPE_7_4);
                        nKeyCount = 196;
                    }
                    else if (rdSelf_8x5.Checked)
                    {
                        strData += String.Format("{0:0000}", CCommon.DF_SELFKEY_TYPE_8_5);
                        nKeyCount = 200;
                    }
                    else if (rdSelf_9x6.Checked)
                    {
                        strData += String.Format("{0:0000}", CCommon.DF_SELFKEY_TYPE_9_6);
                        nKeyCount = 162;
                    }
                    for (i = 1; i <= nKeyCount; i++) 
                    {
                        strData += String.Format("{0:000000}", i);
                    }
                    break;

                case CCommon.DF_DATA_KEY_SELF_PRODUCTNO: 
                    strData += String.Format("{0:0000}", Convert.ToInt32(cbCategoryNo.Text));
                    if (rdSelf_7x4.Checked)
                    {
                        strData += String.Format("{0:0000}", CCommon.DF_SELFKEY_TYPE_7_4);
                        nKeyCount = 196;
                    }
                    else if (rdSelf_8x5.Checked)
                    {
                        strData += String.Format("{0:0000}", CCommon.DF_SELFKEY_TYPE_8_5);
                        nKeyCount = 200;
                    }
                    else if (rdSelf_9x6.Checked)
                    {
                        strData += String.Format("{0:0000}", CCommon.DF_SELFKEY_TYPE_9_6);
                        nKeyCount = 162;
                    }
                    for (i = 1; i <= nKeyCount; i++)
                    {
                        // Same layout handling as the 7200 case, but keys are numbered from 1001,
                        // so key 1 holds "001001".
                        strData += String.Format("{0:000000}", i+1000);
                    }
                    break;

            }
            return strData;
        }

        /// <summary>
        /// Builds the function key layout that DownloadProcess sends after a PLU key layout
        /// succeeds, one six-digit code per slot.
        /// </summary>
        private string MakeFunctionKeySampleData(int nKeyType)
        {
            string strData = "";
            int i;

            // Each layout gets as many slots per page as the PLU key layout of the same size: 48,
            // 54, 72 or 12, plus 4 extra for market. Every slot not given a specific code gets
            // DF_KEY_FUNCTION_SPEEDKEY.
            switch (nKeyType)
            {
                case CCommon.DF_DATA_KEY_STANDARD_FUNCTION://functionKey V00
                    for (i = 1; i <= 48; i++)
                    {
                        // On page one of the standard layout, slot 10 holds code 513 and slot 48
                        // holds code 88; page two is all speed keys.
                        if (i == 10)
                        {
                            strData += String.Format("{0:000000}", 513);
                        }
                        else if (i == 48)
                        {
                            strData += String.Format("{0:000000}", 88);
                        }
                        else
                        {
                            strData += String.Format("{0:000000}", CCommon.DF_KEY_FUNCTION_SPEEDKEY);
                        }
                    }
                    for (i = 1; i <= 48; i++)
                    {
                        strData += String.Format("{0:000000}", CCommon.DF_KEY_FUNCTION_SPEEDKEY);
                    }
                    break;

                case CCommon.DF_DATA_KEY_5200_STANDARD_FUNCTION:
                    for (i = 1; i <= 54; i++)
                    {
                        // On the 5200 layout, only slot 10 on page one differs from the speed-key
                        // code, holding 513.
                        if (i == 10)
                        {
                            strData += String.Format("{0:000000}", 513);
                        }
                        else if (i == 54)
                        {
                            strData += String.Format("{0:000000}", CCommon.DF_KEY_FUNCTION_SPEEDKEY);
                        }
                        else
                        {
                            strData += String.Format("{0:000000}", CCommon.DF_KEY_FUNCTION_SPEEDKEY);
                        }
                    }
                    for (i = 1; i <= 54; i++)
                    {
                        strData += String.Format("{0:000000}", CCommon.DF_KEY_FUNCTION_SPEEDKEY);
                    }
                    break;

                // The pole, hanging and double layouts get speed keys in every slot: 144 for pole
                // and hanging, 148 for double.
                case CCommon.DF_DATA_KEY_POLE_FUNCTION://functionKeyV06
                    for (i = 1; i <= 72; i++)
                    {
                        strData += String.Format("{0:000000}", CCommon.DF_KEY_FUNCTION_SPEEDKEY);
                    }
                    for (i = 1; i <= 72; i++)
                    {
                        strData += String.Format("{0:000000}", CCommon.DF_KEY_FUNCTION_SPEEDKEY);
                    }
                    break;

                case CCommon.DF_DATA_KEY_HANGING_FUNCTION:
                    for (i = 1; i <= 72; i++)
                    {
                        strData += String.Format("{0:000000}", CCommon.DF_KEY_FUNCTION_SPEEDKEY);
                    }
                    for (i = 1; i <= 72; i++)
                    {
                        strData += String.Format("{0:000000}", CCommon.DF_KEY_FUNCTION_SPEEDKEY);
                    }
                    break;

                case CCommon.DF_DATA_KEY_DOUBLE_FUNCTION:
                    for (i = 1; i <= 72; i++)
                    {
                        strData += String.Format("{0:000000}", CCommon.DF_KEY_FUNCTION_SPEEDKEY);
                    }
                    for (i = 1; i <= 72; i++)
                    {
                        strData += String.Format("{0:000000}", CCommon.DF_KEY_FUNCTION_SPEEDKEY);
                    }
                    // These four extra double-layout slots line up with keys 145 to 148 of the PLU
                    // key layout.
                    for (i = 1; i <= 4; i++)
                    {
                        strData += String.Format("{0:000000}", CCommon.DF_KEY_FUNCTION_SPEEDKEY);
                    }
                    break;

                case CCommon.DF_DATA_KEY_SELF_FUNCTION_12_IXLATRO:
                    // The twelve-key layout gets 24 speed keys over its two pages.
                    for (i = 1; i <= 12; i++)
                    {
                        strData += String.Format("{0:000000}", CCommon.DF_KEY_FUNCTION_SPEEDKEY);
                    }
                    for (i = 1; i <= 12; i++)
                    {
                        strData += String.Format("{0:000000}", CCommon.DF_KEY_FUNCTION_SPEEDKEY);
                    }
                    break;

            }

            // A key type with no case returns an empty string, and DownloadProcess sends that as
            // the data unchanged.
            return strData;
        }
        // KeyDesign
        private string MakeKeyDesignSampleData(int nKeyNo)
        {
            // Each call builds one key-design record. Between calls from the key design loop in
            // DownloadProcess, only nKeyNo changes.
            string strData = "";

            // cbCategoryNo must parse as an integer, or Convert.ToInt32 throws.
            strData = String.Format("{0:0000}", Convert.ToInt32(cbCategoryNo.Text));
            if (rdSelf_7x4.Checked)
            {
                strData += String.Format("{0:0000}", CCommon.DF_SELFKEY_TYPE_7_4);
            }
            else if (rdSelf_8x5.Checked)
            {
                strData += String.Format("{0:0000}", CCommon.DF_SELFKEY_TYPE_8_5);
            }
            else if (rdSelf_9x6.Checked)
            {
                strData += String.Format("{0:0000}", CCommon.DF_SELFKEY_TYPE_9_6);
            }
            else
            {
                // With no radio button checked, the layout field is written as "0000" rather than
                // left out, so the record keeps its width; MakePLUKeySampleData omits it instead.
                strData += String.Format("{0:0000}", 0); // no self layout
            }
            // For key 5 in category 2, the record begins "0002", then the layout code, then
            // "0005".
            strData += String.Format("{0:0000}", nKeyNo);
            // The rest is fixed: four four-digit values (13, 1, 1, 1) and two nine-digit zeros,
            // giving 46 characters in all.
            strData += String.Format("{0:0000}", 13);
            strData += String.Format("{0:0000}", 1);
            strData += String.Format("{0:0000}", 1);
            strData += String.Format("{0:0000}", 1);
            strData += String.Format("{0:000000000}", 0);
            strData += String.Format("{0:000000000}", 0);

            return strData;
        }

        // Label msg
        private string MakeLabelMsgSampleData()
        {
            string strData = "";

            // A fixed six-digit index, followed by the message text padded to 100 bytes.
            strData = "000001";
            strData += GetEcodingBlankString("Message sample",100);

            return strData;
        }

        // Scroll msg
        private string MakeScrollMsgSampleData()
        {
            string strData = "";

            // Every numeric field here is zero-padded to a fixed width, so the record layout
            // depends only on the order of these appends.
            strData += String.Format("{0:000000}", 1);  // scroll message index
            strData += String.Format("{0:00}", 1);      // scroll line number
            // The scroll text is padded to 79 bytes.
            strData += GetEcodingBlankString("Message sample", 79);
            strData += String.Format("{0:00}", 1);  // setting day count
            // Seven one-character flags, followed by fixed literals: an eight-digit start day, an
            // eight-digit end day, and six-digit start and end times.
            strData += "1011011";   // setting day
            strData += "20120625";  // start day
            strData += "20120626";  // end day
            strData += "090000";    // start time
            strData += "205959";    // end time
            // The five trailing two-digit values are timing settings, written in the order their
            // comments give.
            strData += String.Format("{0:00}", 1);  // blink interval
            strData += String.Format("{0:00}", 5);  // blink timeout
            strData += String.Format("{0:00}", 3);  // scroll interval
            strData += String.Format("{0:00}", 1);  // scroll count
            strData += String.Format("{0:00}", 5);  // scroll timeout

            return strData;
        }

        // Store
        private string MakeStoreSampleData()
        {
            string strData = "";

            // (storeIndex + storename(50) + phoneNumber(25) + text(50))
            strData += String.Format("{0:000000}", 1);
            // After a six-digit index, the fields are padded to 100, 50 and 100 bytes.
            strData += GetEcodingBlankString("Store name", 100);
            strData += GetEcodingBlankString("000-555-0100", 50);
            strData += GetEcodingBlankString("Text", 100);

            return strData;
        }

        // User
        private string MakeUserSampleData()
        {
            string strData = "";

            // (userIndex + username(50) + password(25) + salesmanID(25) + discountclass)
            strData += String.Format("{0:000000}", 1);
            // After a six-digit index, the fields are padded to 100, 50 and 50 bytes, and an
            // unpadded two-digit literal ends the record.
            strData += GetEcodingBlankString("User name", 100);
            strData += GetEcodingBlankString("Clerk1", 50);
            strData += GetEcodingBlankString("1", 50);
            strData += "01";

            return strData;
        }
    }
}
