/*
 * Drives scales through an ActiveX scale control: a grid lists each scale's IP, port, model and
 * version, and a list box logs every connection state and result. Replies arrive through
 * RecvEventString, which hands each one to a handler chosen by transfer type. StateEvent logs
 * socket and FTP states and disconnects on error states. The handlers form request chains: each
 * reply either sends the next request (next PLU index, next report order, next report type, next
 * picture file) or ends with a disconnect. The PLU index and report order are single form fields,
 * not kept per scale, while picture counts are kept per IP.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace OCX_Csharp
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One row per scale. The Get Version reply writes into the row whose IP column matches the
        /// replying IP, and PutProcess reads the version back by IP through ReadVersionFromGrid.
        /// </summary>
        private DataGridView dgScaleInfo;
        private DataGridViewTextBoxColumn IP;
        private DataGridViewTextBoxColumn Port;
        private DataGridViewTextBoxColumn Model;
        private DataGridViewTextBoxColumn Version;
        /// <summary>
        /// Every state and result line from both control events is appended here.
        /// </summary>
        private ListBox ListBoxResult;
        private Button btnClearState;
        private Button btnGetVersion;
        private Button btnSendPLU;
        private Button btnSendKeypad;
        private Button btnSendLabelMsg;
        private Button btnScrollMsg;
        private Button btnSendStore;
        private Button btnSendUser;
        private Button btnSendDiscount;
        private Button btnSendNutri;
        private Button btnGetPLU;
        private Button btnGetKeypad;
        private Button btnDeleteOnePLU;
        private GroupBox gbDeletePLUOne;
        private TextBox tbDeleteOnePLUNo;
        private Label label2;
        private Label label1;
        private TextBox tbDeleteOnePLUDept;
        private Button btnDeleteAllPLU;
        private GroupBox groupBox2;
        private RadioButton rdHanging;
        private RadioButton rdDouble;
        private RadioButton rdPole;
        private RadioButton rdBench;
        private Button btnGetReport;
        private GroupBox groupReportType;
        private CheckBox ckDept;
        private CheckBox ckTax;
        private CheckBox ckClerk;
        private CheckBox ckScale;
        private CheckBox ckTime;
        private CheckBox ckGroup;
        private CheckBox ckPLU;
        private GroupBox groupPeriodType;
        private RadioButton rdX2;
        private RadioButton rdX1;
        private GroupBox groupBox1;
        private Button btnDeleteReport;
        private GroupBox groupBox3;
        private RadioButton rdDeleteAll;
        private RadioButton rdDeleteX2;
        private RadioButton rdDeleteX1;
        private Button btnSendIngredient;
        private RadioButton rdIxlatroSelf;
        private Button btnSendImage;
        /// <summary>
        /// The control raises RecvEventString and StateEvent, which this form handles, and
        /// PutProcess calls its SendFile to push each picture.
        /// </summary>
        private AxTellaZa.AxCasScale axCasScale1;
        private ComboBox cbCategoryNo;
        private Label label3;
        private RadioButton rdSelf_9x6;
        private RadioButton rdSelf_8x5;
        private RadioButton rdSelf_7x4;
        private Button btnSendProductNo;
        private Button btnSendDesign;
        private Button btnGetProductNo;
        private RadioButton rd7200UType;
        private Button btnSendKrSlaughter;
        private Button btnSendKrTraceability;
        private Button btnSendGrade;
        private Button btnSendOrigin;

        /// <summary>
        /// Keyed by scale IP: the number of picture files sent so far in the current FTP session.
        /// PutProcess reads it with the indexer, so an IP must have an entry before its first FTP
        /// completion event arrives.
        /// </summary>
        private Dictionary<string, int> m_arrSentCount = new Dictionary<string, int>();
        /// <summary>
        /// PutProcess ends the FTP session once the sent count for an IP is at or above this value.
        /// With the starting value of 0, the first completion event closes the session without
        /// sending another file.
        /// </summary>
        private int m_iSendLimit = 0;
        /// <summary>
        /// Holds the PLU index for the next request. It keeps its value between events, so each PLU
        /// reply continues from where the previous one stopped.
        /// </summary>
        private int m_nGetIndex = 0;
        private List<int> m_arrCheckedReport = new List<int>();
        private int m_nReportTypeCount = 0;
        /// <summary>
        /// Holds the order of the next record to request within the current report type. Every
        /// branch that continues a chain sets it to the order parsed from the last record plus one.
        /// </summary>
        private int m_nReportOrderInType = 0;
        private List<Define.CKeyData> m_arrKeypad = new List<Define.CKeyData>();

        private IContainer components = null;

        public Form1()
        {
            // InitializeComponent must run before the lines below, because it creates the grid,
            // combo box and radio buttons they use.
            InitializeComponent();
            //open para
            int iRowIndex = 0;

            // Seeds one editable row; the grid keeps a trailing new row, which is why the loops
            // elsewhere stop at Rows.Count - 1.
            dgScaleInfo.Rows.Add();
            // Cells 0 to 3 follow the column fields IP, Port, Model and Version, so this row
            // describes one scale with a preset address, port and model.
            dgScaleInfo.Rows[iRowIndex].Cells[0].Value = "172.16.16.185";
            dgScaleInfo.Rows[iRowIndex].Cells[1].Value = "20304";
            dgScaleInfo.Rows[iRowIndex].Cells[2].Value = "5200";             //Scalemodel을 미리 입력해둔다.
            // The version cell starts empty and is filled by a Get Version reply for the matching
            // IP.
            dgScaleInfo.Rows[iRowIndex].Cells[3].Value = "";

            iRowIndex++;

            // Setting SelectedIndex to 0 throws ArgumentOutOfRangeException if the combo box has
            // no items, so the designer must give it at least one entry.
            cbCategoryNo.SelectedIndex = 0;
            // Selects the pole layout as the default radio option at startup.
            rdPole.Checked = true;
            // Key buttons stay disabled until key data has been read.
            SetKeyButton(false);
        }

        
        #region OCX Event Method
        
        /// <summary>
        /// All control results arrive here and are routed by transfer type; types not listed are
        /// ignored without any log entry.
        /// </summary>
        private void axCasScale1_RecvEventString(object sender, AxTellaZa._DCasScaleEvents_RecvEventStringEvent e)
        {
            // The control's transfer type decides which handler runs. Each handler then switches
            // again on data type or result code.
            switch (e.iTransType)
            {
                case Define.CCommon.DF_ACTION_UPLOAD:
                    UploadProcess(e);
                    break;
                case Define.CCommon.DF_ACTION_DOWNLOAD:
                    DownloadProcess(e);
                    break;
                case Define.CCommon.DF_ACTION_DELETE:
                    DeleteOneProcess(e);
                    break;
                case Define.CCommon.DF_ACTION_DELETEALL:
                    DeleteAllProcess(e);
                    break;
                case Define.CCommon.DF_ACTION_FTP_PUT:
                    PutProcess(e);
                    break;
            }
        }

        /// <summary>
        /// Logs each socket state for the scale's IP. Error, timeout, retry-over and send-fail
        /// states also disconnect that scale, while connect states leave the session open.
        /// </summary>
        private void axCasScale1_StateEvent(object sender, AxTellaZa._DCasScaleEvents_StateEventEvent e)
        {
            
            // Every state line shares this prefix, and the IP is appended so that lines from
            // several scales can be told apart in the log.
            string sResult = "State: ";

            switch (e.iState)
            {
                #region TCP STATE

                    // Connect and already-connected states are only logged, so the session stays
                    // open for the request that follows.
                    case Define.CCommon.DF_STATE_CONNECT:
                        sResult = sResult + "Connected" + "    IP:" + e.sIP;

                        ListBoxResult.Items.Add(sResult);
                        break;
                    case Define.CCommon.DF_STATE_ALREADYCONNECTED:
                        sResult = sResult + "Connected already" + "    IP:" + e.sIP;

                        ListBoxResult.Items.Add(sResult);
                        break;
                    case Define.CCommon.DF_STATE_CONNERROR:
                        sResult = sResult + "Connection error" + "    IP:" + e.sIP;

                        ListBoxResult.Items.Add(sResult);
                        // The scale ID from the event is passed with the IP, so the control can
                        // close that one session.
                        DisconnectScale(e.sIP, e.shScaleID);
                        break;
                    case Define.CCommon.DF_STATE_RECEIVETIMEOVER:
                        sResult = sResult + "Receive Time Over" + "    IP:" + e.sIP;

                        ListBoxResult.Items.Add(sResult);
                        DisconnectScale(e.sIP, e.shScaleID);
                        break;
                    case Define.CCommon.DF_STATE_RETRYOVER:
                        sResult = sResult + "Retry Count Over" + "    IP:" + e.sIP;

                        ListBoxResult.Items.Add(sResult);
                        DisconnectScale(e.sIP, e.shScaleID);
                        break;
                    case Define.CCommon.DF_STATE_SENDFAIL:
                        sResult = sResult + "Send Fail" + "    IP:" + e.sIP;

                        ListBoxResult.Items.Add(sResult);
                        DisconnectScale(e.sIP, e.shScaleID);
                        break;
                #endregion

                #region FTP STATE
                
                    // The FTP states mirror the TCP states above: connect states are only logged
                    // and error states disconnect.
                    case Define.CCommon.DF_STATE_CONNECT_FTP:
                        sResult = sResult + "FTP Connected" + "    IP:" + e.sIP;

                        ListBoxResult.Items.Add(sResult);
                        break;
                    case Define.CCommon.DF_STATE_ALREADYCONNECTED_FTP:
                        sResult = sResult + "FTP Connected already" + "    IP:" + e.sIP;

                        ListBoxResult.Items.Add(sResult);
                        break;
                    case Define.CCommon.DF_STATE_CONNERROR_FTP:
                        sResult = sResult + "FTP Connection error" + "    IP:" + e.sIP;

                        ListBoxResult.Items.Add(sResult);
                        // FTP error states call the same DisconnectScale used for TCP errors. A
                        // transfer that finishes normally in PutProcess calls DisconnectFTP
                        // instead.
                        DisconnectScale(e.sIP, e.shScaleID);
                        break;
                    case Define.CCommon.DF_STATE_RECEIVETIMEOVER_FTP:
                        sResult = sResult + "FTP Receive Time Over" + "    IP:" + e.sIP;

                        ListBoxResult.Items.Add(sResult);
                        DisconnectScale(e.sIP, e.shScaleID);
                        break;
                    case Define.CCommon.DF_STATE_RETRYOVER_FTP:
                        sResult = sResult + "FTP Retry Count Over" + "    IP:" + e.sIP;

                        ListBoxResult.Items.Add(sResult);
                        DisconnectScale(e.sIP, e.shScaleID);
                        break;
                    case Define.CCommon.DF_STATE_SENDFAIL_FTP:
                        sResult = sResult + "FTP Send Fail" + "    IP:" + e.sIP;

                        ListBoxResult.Items.Add(sResult);
                        DisconnectScale(e.sIP, e.shScaleID);
                        break;
                #endregion
            }
        }
        #endregion

        #region Put

        /// <summary>
        /// Handles picture transfer results for one scale: 1011 means a file finished, which either
        /// sends the next numbered picture or ends the session; 1012 means a file failed.
        /// </summary>
        private int PutProcess(AxTellaZa._DCasScaleEvents_RecvEventStringEvent e)
        {
            // The initial NOTHING is returned unchanged unless another picture is actually sent.
            int iRet = Define.CReturn.NOTHING;

            string sMessage = "";
            string sResult = "";
            string sPicVersion = "";

            // Switches on the result code only, not on data type, since every put event belongs to
            // a picture transfer.
            switch (e.iResult)
            {
                //1011 : 픽쳐 파일 다운로드 완료
                //1012 : 픽쳐 파일 다운로드 실패
                case Define.CCommon.DF_RECV_SUCCESS_FTP:

                    // The dictionary indexer throws KeyNotFoundException if this IP was never
                    // seeded before the transfer began, so a completion event for an unknown scale
                    // is not tolerated here.
                    int iCount = m_arrSentCount[e.sIP];

                    //UI에 보낸사진 결과 출력
                    sMessage = "Put file";
                    // Logs the count before it is compared or advanced, so the number shown is how
                    // many files had been sent when this completion arrived.
                    sResult = sMessage + "- IP:" + e.sIP + "  Count:" + Convert.ToString(iCount);
                    ListBoxResult.Items.Add(sResult);

                    //보내는 사진 수를 비교
                    if (iCount >= m_iSendLimit)
                    {
                        //iCount 가 iLimit 에 도달했을경우 작업 종료
                        sMessage = "Put File";
                        sResult = sMessage + "- IP:" + e.sIP + "  Completed";
                        ListBoxResult.Items.Add(sResult);
                        DisconnectFTP(e.sIP, e.shScaleID);
                    }
                    else
                    {
                        //그리드에서 저울 버전을 가져옴.
                        sPicVersion = ReadVersionFromGrid(e.sIP);

                        //보낼파일 명
                        string sSendFileName = string.Format("test{0}.jpg", iCount + 1);

                        //보낼 파일의 경로.
                        string sSendFilePath = string.Format(@"C:\Users\Public\Pictures\Sample Pictures\{0}", sSendFileName);

                        //One개의 파일 보내기
                        iRet = axCasScale1.SendFile(e.sIP, -1, e.iScaleModel, sPicVersion, Define.CCommon.DF_ACTION_FTP_PUT, 0, sSendFilePath, sSendFileName);

                        //보낸 횟수 갱신.
                        m_arrSentCount[e.sIP] = iCount + 1;
                    }
                    
                    break;
                case Define.CCommon.DF_RECV_FAIL_FTP:
                    
                    // A failed picture goes to FailFTPProcess. Neither the count nor the session
                    // is touched here.
                    FailFTPProcess(e.sIP, e.shScaleID);
                    break;
            }

            // Only the SendFile result is returned; a completion that ends the transfer or a
            // failure code reports success.
            return iRet;
        }
        #endregion

        /// <summary>
        /// Handles data read back from a scale, selected by data type. Result 1001 carries one
        /// record, 99 marks the end of a list, and 1002 is a failure. Every branch ends by either
        /// asking for the next record or disconnecting, so each record request waits for the
        /// previous reply.
        /// </summary>
        private int UploadProcess(AxTellaZa._DCasScaleEvents_RecvEventStringEvent e)
        {
            int iRet = Define.CReturn.NOTHING;

            string sMessage = "";
            string sResult = "";
            int i;

            // The data type decides how sData is parsed and which request, if any, follows. Data
            // types not listed are ignored, with no log entry and no disconnect.
            switch (e.iDataType)
            {
                //Get Version
                case Define.CCommon.DF_DATA_VERSION_TYPE1:
                case Define.CCommon.DF_DATA_VERSION_TYPE2:
                    // Both version data types are handled the same way. Only success and failure
                    // are checked, so an end-of-data code for a version request is ignored.
                    switch (e.iResult)
                    {
                        case Define.CCommon.DF_RECV_SUCCESS:
                            sMessage = "Get Version";
                            sResult = sMessage + "- IP:" + e.sIP + "  Verson:" + e.sData;
                            ListBoxResult.Items.Add(sResult);

                            // Every row whose IP matches is updated, so duplicate IP rows all
                            // receive the same version.
                            for (i = 0; i < dgScaleInfo.Rows.Count - 1; i++)
                            {
                                // The cell value is cast to string before the comparison. An empty
                                // cell gives null, which Equals treats as no match, but a
                                // non-string value would throw InvalidCastException.
                                if (e.sIP.Equals((string)dgScaleInfo.Rows[i].Cells[(int)Define.eDGSCALEINFO_COL.IP].Value))
                                {
                                    dgScaleInfo.Rows[i].Cells[(int)Define.eDGSCALEINFO_COL.VERSION].Value = e.sData;
                                }
                            }

                            // A version request is a single round trip, so the session is closed
                            // as soon as the grid is updated.
                            DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case Define.CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;

                case Define.CCommon.DF_DATA_PLU_V02:
                case Define.CCommon.DF_DATA_PLU_V05:
                case Define.CCommon.DF_DATA_PLU_V06:
                    switch (e.iResult)
                    {
                        // Each PLU format shares the same chain logic and differs only in which
                        // writer parses sData.
                        case Define.CCommon.DF_RECV_SUCCESS:
                            sMessage = "Get PLU";
                            sResult = sMessage + "- IP:" + e.sIP;
                            ListBoxResult.Items.Add(sResult);

                            // Type 97 is acknowledged and the next index is still requested, but
                            // no writer is called for it.
                            if (e.iDataType == Define.CCommon.DF_DATA_PLU_V02)
                                WriteGetPLUData_V02(e.sData);
                            else if (e.iDataType == Define.CCommon.DF_DATA_PLU_V06)
                                WriteGetPLUData_V06(e.sData);

                            // The index is advanced before asking again, so PLU records are
                            // fetched one by one until the scale answers with 99.
                            m_nGetIndex++;
                            GetPLU(m_nGetIndex);
                            break;
                        // End of data is the normal way the PLU chain ends, and the scale is
                        // disconnected only here or on failure.
                        case Define.CCommon.DF_ERROR_ENDOFDATA:
                            sMessage = "Get PLU";
                            sResult = sMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(sResult);
                            DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case Define.CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                // These key layouts use a two-step read: key PLU data first, then function key
                // data on the same connection.
                case Define.CCommon.DF_DATA_KEY_STANDARD_PLU:
                case Define.CCommon.DF_DATA_KEY_POLE_PLU:
                case Define.CCommon.DF_DATA_KEY_HANGING_PLU:
                case Define.CCommon.DF_DATA_KEY_DOUBLE_PLU:
                case Define.CCommon.DF_DATA_KEY_5200_STANDARD_PLU:
                    switch (e.iResult)
                    {
                        case Define.CCommon.DF_RECV_SUCCESS:
                            sMessage = "Get KEY_PLU";
                            sResult = sMessage + "- IP:" + e.sIP;
                            ListBoxResult.Items.Add(sResult);

                            // The data type is passed along, so one writer can handle every key
                            // layout in this group, the self layout and the product number type
                            // below.
                            WriteGetKeyPluData(e.iDataType, e.sData);

                            // After key PLU data for these types, the function key data is
                            // requested on the same connection; the connection is closed only when
                            // that reply arrives.
                            GetFunctionKey();  
                            break;
                        case Define.CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                case Define.CCommon.DF_DATA_KEY_SELF_PLU_7200:
                    switch (e.iResult)
                    {
                        case Define.CCommon.DF_RECV_SUCCESS:
                            sMessage = "Get KEY_PLU";
                            sResult = sMessage + "- IP:" + e.sIP;
                            ListBoxResult.Items.Add(sResult);

                            WriteGetKeyPluData(e.iDataType, e.sData);

                            // Type 169 has no function key follow-up, so the connection closes
                            // right after the key PLU data.
                            DisconnectScale(e.sIP, e.shScaleID);  
                            break;
                        case Define.CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                // This reply is the second step of the key read started in the key PLU branch, so
                // it always ends the connection.
                case Define.CCommon.DF_DATA_KEY_STANDARD_FUNCTION:
                case Define.CCommon.DF_DATA_KEY_POLE_FUNCTION:
                case Define.CCommon.DF_DATA_KEY_HANGING_FUNCTION:
                case Define.CCommon.DF_DATA_KEY_DOUBLE_FUNCTION:
                case Define.CCommon.DF_DATA_KEY_5200_STANDARD_FUNCTION:
                    switch (e.iResult)
                    {
                        case Define.CCommon.DF_RECV_SUCCESS:
                            sMessage = "Get KEY Function";
                            sResult = sMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(sResult);

                            // The function key data is written before the disconnect, so the data
                            // is stored even if closing the session raises a state event.
                            WriteGetKeyFunctionData(e.iDataType, e.sData);

                            DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case Define.CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                // Product number data goes through the same key PLU writer, and the session ends
                // after this single reply.
                case Define.CCommon.DF_DATA_KEY_SELF_PRODUCTNO:
                    switch (e.iResult)
                    {
                        case Define.CCommon.DF_RECV_SUCCESS:
                            sMessage = "Get KEY_PRODUCT_NO";
                            sResult = sMessage + "- IP:" + e.sIP;
                            ListBoxResult.Items.Add(sResult);

                            WriteGetKeyPluData(e.iDataType, e.sData);

                            DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case Define.CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                // Each report type below follows the same pattern: write the record, take the next
                // order from the record itself, and either request again or move on to the next
                // checked report type.
                case Define.CCommon.DF_DATA_REPORT_PLU:
                    switch (e.iResult)
                    {
                        case Define.CCommon.DF_RECV_SUCCESS:
                            // This increment is overwritten a few lines below by the order parsed
                            // from the record, so the next request always follows the scale's own
                            // order number.
                            m_nReportOrderInType++;
                            // The record is written before its order field is parsed, so it is
                            // kept even if the parse below throws.
                            WriteGetReportPLUData(e.sData);

                            sMessage = "Report_Plu";
                            sResult = sMessage + "- IP:" + e.sIP;
                            ListBoxResult.Items.Add(sResult);

                            // Reads the order number at a fixed offset and width in the record; a
                            // record too short or not numeric there throws and stops the chain.
                            m_nReportOrderInType = Convert.ToInt32(e.sData.Substring((int)Define.eTASKDATA.ORDER, (int)Define.eSIZE.TASKORDER));
                            m_nReportOrderInType++;

                            // PLU reports have no upper order check here; the chain ends only when
                            // the scale answers 99.
                            GetReportData(m_nReportOrderInType);
                            
                            break;
                        // Because GetNextReport is called on the same open connection, several
                        // checked report types can be read in one session, one type after another.
                        case Define.CCommon.DF_ERROR_ENDOFDATA:
                            sMessage = "Report_Plu";
                            sResult = sMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(sResult);

                            // GetNextReport moves on to the next checked report type; the scale is
                            // disconnected only when it returns NOTHING (no checked type is left),
                            // otherwise the connection stays open for the next type.
                            if (GetNextReport() == Define.CReturn.NOTHING)
                                DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case Define.CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                case Define.CCommon.DF_DATA_REPORT_TAX:
                    switch (e.iResult)
                    {
                        case Define.CCommon.DF_RECV_SUCCESS:
                            m_nReportOrderInType++;
                            WriteGetReportTaxData(e.sData);

                            sMessage = "Report_Tax";
                            sResult = sMessage + "- IP:" + e.sIP;
                            ListBoxResult.Items.Add(sResult);

                            // Same fixed-offset parse as the PLU report. A short or non-numeric
                            // record throws here, and the chain stops without a disconnect.
                            m_nReportOrderInType = Convert.ToInt32(e.sData.Substring((int)Define.eTASKDATA.ORDER, (int)Define.eSIZE.TASKORDER));
                            m_nReportOrderInType++;

                            // The chain stops either when the next order reaches the model's
                            // maximum for this data type or when the scale answers 99, whichever
                            // comes first.
                            if (m_nReportOrderInType >= GetReportMaxOrder(e.iScaleModel, e.iDataType))
                            {
                                sMessage = "Report_Tax";
                                sResult = sMessage + "- IP:" + e.sIP + "  Completed";
                                ListBoxResult.Items.Add(sResult);

                                if (GetNextReport() == Define.CReturn.NOTHING)
                                    DisconnectScale(e.sIP, e.shScaleID);
                            }
                            else
                            {
                                GetReportData(m_nReportOrderInType);
                            }
                            break;
                        case Define.CCommon.DF_ERROR_ENDOFDATA:
                            sMessage = "Report_Tax";
                            sResult = sMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(sResult);

                            // When the scale reports end of data before the maximum order is
                            // reached, it goes through the same move-on-or-disconnect step as
                            // reaching the maximum.
                            if (GetNextReport() == Define.CReturn.NOTHING)
                                DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        // A failure stops the whole report sequence for this scale. Any remaining
                        // checked types are not requested.
                        case Define.CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                case Define.CCommon.DF_DATA_REPORT_CLERK_V02:
                    switch (e.iResult)
                    {
                        case Define.CCommon.DF_RECV_SUCCESS:
                            // The early increment is replaced by the parsed order below, as in the
                            // other report branches.
                            m_nReportOrderInType++;
                            WriteGetReportClerkData_V02(e.sData);

                            sMessage = "Report_Clerk";
                            sResult = sMessage + "- IP:" + e.sIP;
                            ListBoxResult.Items.Add(sResult);

                            m_nReportOrderInType = Convert.ToInt32(e.sData.Substring((int)Define.eTASKDATA.ORDER, (int)Define.eSIZE.TASKORDER));
                            m_nReportOrderInType++;

                            // The maximum depends on both the event's model and data type, so the
                            // same clerk report can stop at different orders on different models.
                            if (m_nReportOrderInType >= GetReportMaxOrder(e.iScaleModel, e.iDataType))
                            {
                                sMessage = "Report_Clerk";
                                sResult = sMessage + "- IP:" + e.sIP + "  Completed";
                                ListBoxResult.Items.Add(sResult);

                                if (GetNextReport() == Define.CReturn.NOTHING)
                                    DisconnectScale(e.sIP, e.shScaleID);
                            }
                            else
                            {
                                GetReportData(m_nReportOrderInType);
                            }
                            break;
                        case Define.CCommon.DF_ERROR_ENDOFDATA:
                            sMessage = "Report_Clerk";
                            sResult = sMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(sResult);

                            if (GetNextReport() == Define.CReturn.NOTHING)
                                DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case Define.CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                // Unlike the other report types, this one does not use GetReportMaxOrder. It
                // relies on CheckScaleMode and the end-of-data code to stop.
                case Define.CCommon.DF_DATA_REPORT_SCALE_V02:
                    switch (e.iResult)
                    {
                        case Define.CCommon.DF_RECV_SUCCESS:
                            m_nReportOrderInType++;
                            WriteGetReportScaleData_V02(e.sData);

                            // Scale reports continue only while CheckScaleMode returns 1 for this
                            // record; any other value ends this report type immediately after
                            // writing the current record.
                            if (CheckScaleMode(e.sData) == 1)
                            {
                                sMessage = "Report_Scale";
                                sResult = sMessage + "- IP:" + e.sIP;
                                ListBoxResult.Items.Add(sResult);

                                // The order field is parsed only when the chain continues. A
                                // record that ends the chain is never parsed for its order, so it
                                // cannot throw there.
                                m_nReportOrderInType = Convert.ToInt32(e.sData.Substring((int)Define.eTASKDATA.ORDER, (int)Define.eSIZE.TASKORDER));
                                m_nReportOrderInType++;

                                GetReportData(m_nReportOrderInType);
                            }
                            else
                            {
                                sMessage = "Report_Scale";
                                sResult = sMessage + "- IP:" + e.sIP + "  Completed";
                                ListBoxResult.Items.Add(sResult);

                                // Ending this type still hands control to GetNextReport, so later
                                // checked types are read on the same connection.
                                if (GetNextReport() == Define.CReturn.NOTHING)
                                    DisconnectScale(e.sIP, e.shScaleID);
                            }

                            break;
                        case Define.CCommon.DF_ERROR_ENDOFDATA:
                            sMessage = "Report_Scale";
                            sResult = sMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(sResult);

                            if (GetNextReport() == Define.CReturn.NOTHING)
                                DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case Define.CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                case Define.CCommon.DF_DATA_REPORT_DEPT_V02:
                    switch (e.iResult)
                    {
                        case Define.CCommon.DF_RECV_SUCCESS:
                            // From here on the department, group and hourly branches repeat the
                            // tax and clerk pattern, differing only in the writer called and the
                            // label logged.
                            m_nReportOrderInType++;
                            WriteGetReportDeptData_V02(e.sData);

                            sMessage = "Report_Dept";
                            sResult = sMessage + "- IP:" + e.sIP;
                            ListBoxResult.Items.Add(sResult);

                            m_nReportOrderInType = Convert.ToInt32(e.sData.Substring((int)Define.eTASKDATA.ORDER, (int)Define.eSIZE.TASKORDER));
                            m_nReportOrderInType++;

                            // Example: if the record's order field is 9, the next order is 10. The
                            // chain stops only when 10 is at or above the maximum for this model
                            // and the department type.
                            if (m_nReportOrderInType >= GetReportMaxOrder(e.iScaleModel, e.iDataType))
                            {
                                sMessage = "Report_Dept";
                                sResult = sMessage + "- IP:" + e.sIP + "  Completed";
                                ListBoxResult.Items.Add(sResult);

                                if (GetNextReport() == Define.CReturn.NOTHING)
                                    DisconnectScale(e.sIP, e.shScaleID);
                            }
                            else
                            {
                                GetReportData(m_nReportOrderInType);
                            }
                            break;
                        case Define.CCommon.DF_ERROR_ENDOFDATA:
                            sMessage = "Report_Dept";
                            sResult = sMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(sResult);

                            if (GetNextReport() == Define.CReturn.NOTHING)
                                DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case Define.CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                case Define.CCommon.DF_DATA_REPORT_GROUP_V02:
                    switch (e.iResult)
                    {
                        case Define.CCommon.DF_RECV_SUCCESS:
                            m_nReportOrderInType++;
                            // Group records are written by their own writer, but the chain uses
                            // the same fixed order offset and width as every other report type.
                            WriteGetReportGroupData_V02(e.sData);

                            sMessage = "Report_Group";
                            sResult = sMessage + "- IP:" + e.sIP;
                            ListBoxResult.Items.Add(sResult);

                            m_nReportOrderInType = Convert.ToInt32(e.sData.Substring((int)Define.eTASKDATA.ORDER, (int)Define.eSIZE.TASKORDER));
                            m_nReportOrderInType++;

                            // Reaching the maximum and receiving end of data both lead to the same
                            // GetNextReport call, so either way the next checked type starts.
                            if (m_nReportOrderInType >= GetReportMaxOrder(e.iScaleModel, e.iDataType))
                            {
                                sMessage = "Report_Group";
                                sResult = sMessage + "- IP:" + e.sIP + "  Completed";
                                ListBoxResult.Items.Add(sResult);

                                if (GetNextReport() == Define.CReturn.NOTHING)
                                    DisconnectScale(e.sIP, e.shScaleID);
                            }
                            else
                            {
                                GetReportData(m_nReportOrderInType);
                            }
                            break;
                        case Define.CCommon.DF_ERROR_ENDOFDATA:
                            sMessage = "Report_Group";
                            sResult = sMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(sResult);

                            if (GetNextReport() == Define.CReturn.NOTHING)
                                DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case Define.CCommon.DF_RECV_FAIL:
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
                case Define.CCommon.DF_DATA_REPORT_HOURLY_V02:
                    switch (e.iResult)
                    {
                        case Define.CCommon.DF_RECV_SUCCESS:
                            m_nReportOrderInType++;
                            // Hourly records are written before the log line and the order parse,
                            // as in the other report branches.
                            WriteGetReportHourlyData_V02(e.sData);

                            sMessage = "Report_Hourly";
                            sResult = sMessage + "- IP:" + e.sIP;
                            ListBoxResult.Items.Add(sResult);

                            m_nReportOrderInType = Convert.ToInt32(e.sData.Substring((int)Define.eTASKDATA.ORDER, (int)Define.eSIZE.TASKORDER));
                            m_nReportOrderInType++;

                            // The maximum comes from GetReportMaxOrder for this model and the
                            // hourly data type. Reaching it ends only the hourly chain, not the
                            // session, unless no checked type is left.
                            if (m_nReportOrderInType >= GetReportMaxOrder(e.iScaleModel, e.iDataType))
                            {
                                sMessage = "Report_Hourly";
                                sResult = sMessage + "- IP:" + e.sIP + "  Completed";
                                ListBoxResult.Items.Add(sResult);

                                if (GetNextReport() == Define.CReturn.NOTHING)
                                    DisconnectScale(e.sIP, e.shScaleID);
                            }
                            else
                            {
                                GetReportData(m_nReportOrderInType);
                            }

                            break;
                        case Define.CCommon.DF_ERROR_ENDOFDATA:
                            sMessage = "Report_Hourly";
                            sResult = sMessage + "- IP:" + e.sIP + "  Completed";
                            ListBoxResult.Items.Add(sResult);

                            if (GetNextReport() == Define.CReturn.NOTHING)
                                DisconnectScale(e.sIP, e.shScaleID);
                            break;
                        case Define.CCommon.DF_RECV_FAIL:
                            // As in every other branch, a failure is passed to FailProcess with
                            // the scale's IP and ID, and the chain stops.
                            FailProcess(e.sIP, e.shScaleID);
                            break;
                    }
                    break;
            }

            // The return value is always NOTHING; failures are handled through FailProcess rather
            // than reported to the caller.
            return iRet;
        }

    }
}
