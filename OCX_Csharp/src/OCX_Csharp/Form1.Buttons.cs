/*
 * Sends sample data to, deletes data on, and reads data back from the scales selected in
 * dgScaleInfo, and switches the self-service key controls by scale type. Each button handler reads
 * IP, model and version from the selected rows and connects through ConnectScale. Only on a
 * positive result does it pass a record built by a Make method to axCasScale1.SendDataString, with
 * an action and a data kind. Replies arrive as receive events handled by DownloadProcess,
 * DeleteOneProcess and DeleteAllProcess, which disconnect on completion or failure for the kinds
 * they list. The key-design and ingredient sends share m_arrSentCount and m_iSendLimit with
 * DownloadProcess, which sends the later batches.
 */
using Define;
using AxTellaZa;
using System;
using System.Windows.Forms;
using System.IO;

namespace OCX_Csharp
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            // components is disposed only on an explicit Dispose call, not during finalization.
            if (disposing && (components != null)) {
                components.Dispose();
            }

            // base.Dispose runs whether or not components exists, so the form's own resources are
            // released even when the designer created no container.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads the product-number key assignments back from one scale. The scale's reply is
        /// written to GetData/KeyProductData.txt, which this handler clears beforehand.
        /// </summary>
        private void btnGetProductNo_Click(object sender, EventArgs e)
        {
            // nRtn first holds the connection result and then the send result. Only the connection
            // result is checked.
            int nRtn = 0;
            int iRow;
            string strIP = "";
            string strVersion = "";
            int nModel = 0;
            int iSelectRow;
            int iKeyType = 0;
            // m_arrKeypad is emptied on every click, even when no scale is selected or the
            // connection then fails.
            m_arrKeypad.Clear();
            // The key assignment file is deleted before the read starts, so nothing from an
            // earlier request remains in it once new data arrives.
            string strFilePull = String.Format(@"{0}/{1}", "GetData", "KeyProductData.txt");
            // The path is relative, so the GetData folder is resolved against the process's
            // current directory.
            FileInfo fi = new FileInfo(strFilePull);
            // When the GetData folder itself is missing, Exists is false and nothing is deleted.
            if (fi.Exists)
            {
                fi.Delete();
            }

            // The read-back writes to a single file, so it is meant for exactly one scale. With
            // two or more rows selected a message is shown, and only the first selected row is
            // read, as in Get PLU.
            iSelectRow = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);

            if (iSelectRow > 1)
            {
                MessageBox.Show("Select only one IP for upload");
                // Forcing the count to 1 makes the loop read only SelectedRows[0], which is the
                // first entry of the grid's selection collection and not necessarily the topmost
                // row.
                iSelectRow = 1;
            }
            else if (iSelectRow == 0) MessageBox.Show("Select Scale");

            // In every handler, cell 0 of a row holds the IP, cell 2 the model and cell 3 the
            // version string passed through to the control.
            for (int i = 0; i < iSelectRow; i++)
            {
                // Index maps the selected row back into dgScaleInfo.Rows, so the cells can then be
                // read by column position.
                iRow = dgScaleInfo.SelectedRows[i].Index;
                // An empty (null) model cell converts to 0. Text that is not a number makes
                // Convert.ToInt32 throw FormatException, which ends the loop for the remaining
                // rows.
                nModel = Convert.ToInt32(dgScaleInfo.Rows[iRow].Cells[2].Value);
                // These are direct casts, so the IP and version cells must hold strings or null.
                // Any other value type throws InvalidCastException.
                strIP = (string)dgScaleInfo.Rows[iRow].Cells[0].Value;
                strVersion = (string)dgScaleInfo.Rows[iRow].Cells[3].Value;

                /////////////////////////////////////////////////
                // Communication connect
                nRtn = ConnectScale(strIP, -1, nModel, strVersion);
                // ConnectScale returns the ConnectionEx3 result. Only a positive value counts as
                // connected, so both zero and negative results take the failure branch.
                if (nRtn > 0)
                {
                    // DF_KEY_STEP_PRODUCT asks GetKeyType for the key type used for product-number
                    // keys. DF_KEY_STEP_DESIGN is used instead when sending a key design.
                    iKeyType = GetKeyType(CCommon.DF_KEY_STEP_PRODUCT, nModel);
                    // Mode 2 is the mode this form uses to read data back. The data string is
                    // empty because nothing is uploaded.
                    nRtn = axCasScale1.SendDataString(strIP, -1, nModel, strVersion,
                             CCommon.DF_ACTION_UPLOAD, iKeyType, "");
                }
                else
                {
                    // The failure line names the IP, so that with several rows selected the log
                    // shows which scale was not reached. The loop then moves on to the next row.
                    string strMsg = "State: Connection Fail    IP:" + strIP;
                    ListBoxResult.Items.Add(strMsg);
                }
            }
        }

        /// <summary>
        /// Starts a key-design sequence on each connected scale. Batch 1 is sent here. Each later
        /// batch is sent by DownloadProcess when the scale confirms the previous one, until that
        /// IP's count reaches m_iSendLimit.
        /// </summary>
        private void btnSendDesign_Click(object sender, EventArgs e)
        {
            int nRtn = 0;
            string strData = "";
            int iRow;
            string strIP = "";
            string strVersion = "";
            int nModel = 0;
            // This handler and the other send handlers accept any number of selected rows and show
            // no message when none is selected. With zero rows the loop does not run.
            int iSelectRow = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);
            int iKeyType;
            // The per-IP sent counts are cleared so that counts from an earlier send do not carry
            // into this run.
            if (m_arrSentCount.Count > 0)
                m_arrSentCount.Clear();

            for (int i = 0; i < iSelectRow; i++)
            {
                iRow = dgScaleInfo.SelectedRows[i].Index;
                nModel = Convert.ToInt32(dgScaleInfo.Rows[iRow].Cells[2].Value);
                strIP = (string)dgScaleInfo.Rows[iRow].Cells[0].Value;
                strVersion = (string)dgScaleInfo.Rows[iRow].Cells[3].Value;

                nRtn = ConnectScale(strIP, -1, nModel, strVersion);
                if (nRtn > 0)
                {
                    // The key type follows the model. DownloadProcess looks it up again the same
                    // way for every later batch, so a sequence keeps one key type.
                    iKeyType = GetKeyType(CCommon.DF_KEY_STEP_DESIGN, nModel);
                    // For key designs the limit comes from GetSelfKeyLimit. The ingredient send
                    // sets a fixed limit of 10 instead.
                    m_iSendLimit = GetSelfKeyLimit();

                    // Only the first batch is built here, and the call records one batch sent for
                    // this IP.
                    strData = MakeKeyDesignSampleData(1);
                    // m_iSendLimit is a single form field and is set again for each connected
                    // scale. Every sequence still running in DownloadProcess therefore compares
                    // against the value set last.
                    nRtn = axCasScale1.SendDataString(strIP, -1, nModel, strVersion,
                        CCommon.DF_ACTION_DOWNLOAD, iKeyType, strData);
                    // One entry is kept per IP, holding the number of batches sent so far. It
                    // starts at 1 because batch 1 was just sent.
                    m_arrSentCount.Add(strIP, 1);
                }
                else
                {
                    string strMsg = "State: Connection Fail    IP:" + strIP;
                    ListBoxResult.Items.Add(strMsg);
                    // A failed connection adds no count entry, so that IP is simply left out of
                    // the sent-count bookkeeping.
                    continue;
                }
            }
        }

        /// <summary>
        /// Sends one label-message record per connected scale under the sale-message kind.
        /// DownloadProcess logs Completed and disconnects for that kind, so each session ends after
        /// this single record.
        /// </summary>
        private void btnSendLabelMsg_Click(object sender, EventArgs e)
        {
            int nRtn = 0;
            string strData = "";
            int iRow;
            string strIP = "";
            string strVersion = "";
            int nModel = 0;
            int iSelectRow = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);

            for (int i = 0; i < iSelectRow; i++)
            {
                iRow = dgScaleInfo.SelectedRows[i].Index;
                nModel = Convert.ToInt32(dgScaleInfo.Rows[iRow].Cells[2].Value);
                strIP = (string)dgScaleInfo.Rows[iRow].Cells[0].Value;
                strVersion = (string)dgScaleInfo.Rows[iRow].Cells[3].Value;

                nRtn = ConnectScale(strIP, -1, nModel, strVersion);
                if (nRtn > 0)
                {
                    // The record is rebuilt on every pass, but its padding always follows the
                    // version in the grid's SelectedRows[0]. Scales with another language code
                    // therefore still receive that row's encoding.
                    strData = MakeLabelMsgSampleData();
                    nRtn = axCasScale1.SendDataString(strIP, -1, nModel, strVersion,
                        CCommon.DF_ACTION_DOWNLOAD, CCommon.DF_DATA_SALEMSG, strData);
                }
                else
                {
                    string strMsg = "State: Connection Fail    IP:" + strIP;
                    ListBoxResult.Items.Add(strMsg);
                }
            }
        }

        /// <summary>
        /// Sends the sample scroll message under the V03 scroll-message kind. Its schedule dates
        /// and times are fixed literals, so they do not follow the current date. The matching
        /// branch of DownloadProcess ends the session on either reply.
        /// </summary>
        private void btnScrollMsg_Click(object sender, EventArgs e)
        {
            int nRtn = 0;
            string strData = "";
            int iRow;
            string strIP = "";
            string strVersion = "";
            int nModel = 0;
            int iSelectRow = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);

            for (int i = 0; i < iSelectRow; i++)
            {
                iRow = dgScaleInfo.SelectedRows[i].Index;
                nModel = Convert.ToInt32(dgScaleInfo.Rows[iRow].Cells[2].Value);
                strIP = (string)dgScaleInfo.Rows[iRow].Cells[0].Value;
                strVersion = (string)dgScaleInfo.Rows[iRow].Cells[3].Value;

                nRtn = ConnectScale(strIP, -1, nModel, strVersion);
                if (nRtn > 0)
                {
                    strData = MakeScrollMsgSampleData();
                    nRtn = axCasScale1.SendDataString(strIP, -1, nModel, strVersion,
                        CCommon.DF_ACTION_DOWNLOAD, CCommon.DF_DATA_SCROLLMSG_V03, strData);
                }
                else
                {
                    string strMsg = "State: Connection Fail    IP:" + strIP;
                    ListBoxResult.Items.Add(strMsg);
                }
            }
        }

        /// <summary>
        /// Sends one store record under the store data kind to each connected scale. A FAIL reply
        /// goes through FailProcess, which logs the IP and disconnects.
        /// </summary>
        private void btnSendStore_Click(object sender, EventArgs e)
        {
            int nRtn = 0;
            string strData = "";
            int iRow;
            string strIP = "";
            string strVersion = "";
            int nModel = 0;
            int iSelectRow = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);

            for (int i = 0; i < iSelectRow; i++)
            {
                iRow = dgScaleInfo.SelectedRows[i].Index;
                nModel = Convert.ToInt32(dgScaleInfo.Rows[iRow].Cells[2].Value);
                strIP = (string)dgScaleInfo.Rows[iRow].Cells[0].Value;
                strVersion = (string)dgScaleInfo.Rows[iRow].Cells[3].Value;

                nRtn = ConnectScale(strIP, -1, nModel, strVersion);
                if (nRtn > 0)
                {
                    strData = MakeStoreSampleData();
                    nRtn = axCasScale1.SendDataString(strIP, -1, nModel, strVersion,
                        CCommon.DF_ACTION_DOWNLOAD, CCommon.DF_DATA_STORE, strData);
                }
                else
                {
                    string strMsg = "State: Connection Fail    IP:" + strIP;
                    ListBoxResult.Items.Add(strMsg);
                }
            }
        }

        /// <summary>
        /// Sends one user record under the security data kind. DownloadProcess reports the reply as
        /// User before disconnecting.
        /// </summary>
        private void btnSendUser_Click(object sender, EventArgs e)
        {
            int nRtn = 0;
            string strData = "";
            int iRow;
            string strIP = "";
            string strVersion = "";
            int nModel = 0;
            int iSelectRow = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);

            for (int i = 0; i < iSelectRow; i++)
            {
                iRow = dgScaleInfo.SelectedRows[i].Index;
                nModel = Convert.ToInt32(dgScaleInfo.Rows[iRow].Cells[2].Value);
                strIP = (string)dgScaleInfo.Rows[iRow].Cells[0].Value;
                strVersion = (string)dgScaleInfo.Rows[iRow].Cells[3].Value;

                nRtn = ConnectScale(strIP, -1, nModel, strVersion);
                if (nRtn > 0)
                {
                    strData = MakeUserSampleData();
                    nRtn = axCasScale1.SendDataString(strIP, -1, nModel, strVersion,
                        CCommon.DF_ACTION_DOWNLOAD, CCommon.DF_DATA_SECURITY, strData);
                }
                else
                {
                    string strMsg = "State: Connection Fail    IP:" + strIP;
                    ListBoxResult.Items.Add(strMsg);
                }
            }
        }

        /// <summary>
        /// Sends the discount sample under the V02 discount kind. Both completion and failure end
        /// the session in DownloadProcess.
        /// </summary>
        private void btnSendDiscount_Click(object sender, EventArgs e)
        {
            int nRtn = 0;
            string strData = "";
            int iRow;
            string strIP = "";
            string strVersion = "";
            int nModel = 0;
            int iSelectRow = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);

            for (int i = 0; i < iSelectRow; i++)
            {
                iRow = dgScaleInfo.SelectedRows[i].Index;
                nModel = Convert.ToInt32(dgScaleInfo.Rows[iRow].Cells[2].Value);
                strIP = (string)dgScaleInfo.Rows[iRow].Cells[0].Value;
                strVersion = (string)dgScaleInfo.Rows[iRow].Cells[3].Value;

                nRtn = ConnectScale(strIP, -1, nModel, strVersion);
                if (nRtn > 0)
                {
                    strData = MakeDiscountSampleData();
                    nRtn = axCasScale1.SendDataString(strIP, -1, nModel, strVersion,
                        CCommon.DF_ACTION_DOWNLOAD, CCommon.DF_DATA_DISC_V02, strData);
                }
                else
                {
                    string strMsg = "State: Connection Fail    IP:" + strIP;
                    ListBoxResult.Items.Add(strMsg);
                }
            }
        }

        /// <summary>
        /// Sends the nutrition-fact sample under the V02 nutrition kind, with one session per
        /// connected scale that closes on its first COMPLETE or FAIL reply.
        /// </summary>
        private void btnSendNutri_Click(object sender, EventArgs e)
        {
            int nRtn = 0;
            string strData = "";
            int iRow;
            string strIP = "";
            string strVersion = "";
            int nModel = 0;
            int iSelectRow = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);

            for (int i = 0; i < iSelectRow; i++)
            {
                iRow = dgScaleInfo.SelectedRows[i].Index;
                nModel = Convert.ToInt32(dgScaleInfo.Rows[iRow].Cells[2].Value);
                strIP = (string)dgScaleInfo.Rows[iRow].Cells[0].Value;
                strVersion = (string)dgScaleInfo.Rows[iRow].Cells[3].Value;

                nRtn = ConnectScale(strIP, -1, nModel, strVersion);
                if (nRtn > 0)
                {
                    strData = MakeNutrifactSampleData();
                    nRtn = axCasScale1.SendDataString(strIP, -1, nModel, strVersion,
                        CCommon.DF_ACTION_DOWNLOAD, CCommon.DF_DATA_NUTRIFACT_V02, strData);
                }
                else
                {
                    string strMsg = "State: Connection Fail    IP:" + strIP;
                    ListBoxResult.Items.Add(strMsg);
                }
            }
        }

        /// <summary>
        /// Starts an ingredient sequence on each connected scale. Batch 1 goes out here, and
        /// DownloadProcess sends batch n+1 on each confirmation. Example: the count becomes 2 after
        /// the first confirmation, and the confirmation that finds a count of 10 logs Completed and
        /// disconnects, so ten batches are sent per scale.
        /// </summary>
        private void btnSendIngredient_Click(object sender, EventArgs e)
        {
            int nRtn = 0;
            string strData = "";
            int iRow;
            string strIP = "";
            string strVersion = "";
            int nModel = 0;
            int iSelectRow = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);
            // The ingredient send uses a fixed limit of 10, set here before any scale is
            // contacted.
            m_iSendLimit = 10;

            // The per-IP counts are reset for the same reason as in the key-design send.
            if (m_arrSentCount.Count > 0)
                m_arrSentCount.Clear();

            for (int i = 0; i < iSelectRow; i++)
            {
                iRow = dgScaleInfo.SelectedRows[i].Index;
                nModel = Convert.ToInt32(dgScaleInfo.Rows[iRow].Cells[2].Value);
                strIP = (string)dgScaleInfo.Rows[iRow].Cells[0].Value;
                strVersion = (string)dgScaleInfo.Rows[iRow].Cells[3].Value;

                nRtn = ConnectScale(strIP, -1, nModel, strVersion);
                if (nRtn > 0)
                {
                    // This builds batch 1, and one batch is recorded for this IP.
                    strData = MakeIngredientSampleData(1);
                    nRtn = axCasScale1.SendDataString(strIP, -1, nModel, strVersion,
                        CCommon.DF_ACTION_DOWNLOAD, CCommon.DF_DATA_INGREDIENT, strData);
                    // This entry is what the ingredient branch of DownloadProcess reads and
                    // increments, so a scale whose connection failed never enters the sequence.
                    m_arrSentCount.Add(strIP, 1);
                }
                else
                {
                    string strMsg = "State: Connection Fail    IP:" + strIP;
                    ListBoxResult.Items.Add(strMsg);
                    continue;
                }
            }
        }

        /// <summary>
        /// Sends the slaughterhouse sample under its data kind. The reply is logged as Send
        /// SlaughterHouse and the scale is disconnected.
        /// </summary>
        private void btnKrSlaughter_Click(object sender, EventArgs e)
        {
            int nRtn = 0;
            string strData = "";
            int iRow;
            string strIP = "";
            string strVersion = "";
            int nModel = 0;
            int iSelectRow = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);

            for (int i = 0; i < iSelectRow; i++)
            {
                iRow = dgScaleInfo.SelectedRows[i].Index;
                nModel = Convert.ToInt32(dgScaleInfo.Rows[iRow].Cells[2].Value);
                strIP = (string)dgScaleInfo.Rows[iRow].Cells[0].Value;
                strVersion = (string)dgScaleInfo.Rows[iRow].Cells[3].Value;

                nRtn = ConnectScale(strIP, -1, nModel, strVersion);
                if (nRtn > 0)
                {
                    strData = MakeKrSlaughterSampleData();
                    nRtn = axCasScale1.SendDataString(strIP, -1, nModel, strVersion,
                        CCommon.DF_ACTION_DOWNLOAD, CCommon.DF_DATA_SLAUGHTERHOUSE, strData);
                }
                else
                {
                    string strMsg = "State: Connection Fail    IP:" + strIP;
                    ListBoxResult.Items.Add(strMsg);
                }
            }
        }

        /// <summary>
        /// Sends the traceability sample under the V06 livestock kind, which DownloadProcess
        /// reports as Send Individual.
        /// </summary>
        private void btnSendKrTraceability_Click(object sender, EventArgs e)
        {
            int nRtn = 0;
            string strData = "";
            int iRow;
            string strIP = "";
            string strVersion = "";
            int nModel = 0;
            int iSelectRow = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);

            for (int i = 0; i < iSelectRow; i++)
            {
                iRow = dgScaleInfo.SelectedRows[i].Index;
                nModel = Convert.ToInt32(dgScaleInfo.Rows[iRow].Cells[2].Value);
                strIP = (string)dgScaleInfo.Rows[iRow].Cells[0].Value;
                strVersion = (string)dgScaleInfo.Rows[iRow].Cells[3].Value;

                nRtn = ConnectScale(strIP, -1, nModel, strVersion);
                if (nRtn > 0)
                {
                    strData = MakeKrTraceabilitySampleData();
                    nRtn = axCasScale1.SendDataString(strIP, -1, nModel, strVersion,
                        CCommon.DF_ACTION_DOWNLOAD, CCommon.DF_DATA_LIVESTOCK_V06, strData);
                }
                else
                {
                    string strMsg = "State: Connection Fail    IP:" + strIP;
                    ListBoxResult.Items.Add(strMsg);
                }
            }
        }

        /// <summary>
        /// Sends the meat-grade sample. The reply branch logs Send Grade and disconnects, or runs
        /// FailProcess on failure.
        /// </summary>
        private void btnSendGrade_Click(object sender, EventArgs e)
        {
            int nRtn = 0;
            string strData = "";
            int iRow;
            string strIP = "";
            string strVersion = "";
            int nModel = 0;
            int iSelectRow = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);

            for (int i = 0; i < iSelectRow; i++)
            {
                iRow = dgScaleInfo.SelectedRows[i].Index;
                nModel = Convert.ToInt32(dgScaleInfo.Rows[iRow].Cells[2].Value);
                strIP = (string)dgScaleInfo.Rows[iRow].Cells[0].Value;
                strVersion = (string)dgScaleInfo.Rows[iRow].Cells[3].Value;

                nRtn = ConnectScale(strIP, -1, nModel, strVersion);
                if (nRtn > 0)
                {
                    strData = MakeGradeSampleData();
                    nRtn = axCasScale1.SendDataString(strIP, -1, nModel, strVersion,
                        CCommon.DF_ACTION_DOWNLOAD, CCommon.DF_DATA_MEATGRADE, strData);
                }
                else
                {
                    string strMsg = "State: Connection Fail    IP:" + strIP;
                    ListBoxResult.Items.Add(strMsg);
                }
            }
        }

        /// <summary>
        /// Sends the origin sample under the origin data kind. The session closes on either reply.
        /// </summary>
        private void btnSendOrigin_Click(object sender, EventArgs e)
        {
            int nRtn = 0;
            string strData = "";
            int iRow;
            string strIP = "";
            string strVersion = "";
            int nModel = 0;
            int iSelectRow = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);

            for (int i = 0; i < iSelectRow; i++)
            {
                iRow = dgScaleInfo.SelectedRows[i].Index;
                nModel = Convert.ToInt32(dgScaleInfo.Rows[iRow].Cells[2].Value);
                strIP = (string)dgScaleInfo.Rows[iRow].Cells[0].Value;
                strVersion = (string)dgScaleInfo.Rows[iRow].Cells[3].Value;

                nRtn = ConnectScale(strIP, -1, nModel, strVersion);
                if (nRtn > 0)
                {
                    strData = MakeOriginSampleData();
                    nRtn = axCasScale1.SendDataString(strIP, -1, nModel, strVersion,
                        CCommon.DF_ACTION_DOWNLOAD, CCommon.DF_DATA_ORIGIN, strData);
                }
                else
                {
                    string strMsg = "State: Connection Fail    IP:" + strIP;
                    ListBoxResult.Items.Add(strMsg);
                }
            }
        }
        

        /// <summary>
        /// Collects the checked report types into m_arrCheckedReport and starts the request chain
        /// with GetReportData. No scale is chosen or connected in this handler itself.
        /// </summary>
        private void btnGetReport_Click(object sender, EventArgs e)
        {
            // The report list and both counters are reset, so that GetReportData starts again from
            // the first checked report.
            m_arrCheckedReport.Clear();
            m_nReportOrderInType = 0;
            m_nReportTypeCount = 0;

            // The same variable is reused for each checked report's file name under GetData, and
            // only the latest value is kept.
            string strFilePull = "";

            // The order of these checks sets the order of the codes in m_arrCheckedReport, and
            // that is the order in which reports are requested. For example, with Scale, PLU and
            // Tax checked, the list is 215, 45, 49.
            if (ckScale.Checked)
            {
                m_arrCheckedReport.Add(CCommon.DF_DATA_REPORT_SCALE_V02);
                strFilePull = String.Format(@"{0}/{1}", "GetData", "Report_Scale.txt");
                // Each checked report's old file is deleted first, so no data from an earlier
                // request remains in it.
                FileInfo fi = new FileInfo(strFilePull);
                if (fi.Exists)
                {
                    fi.Delete();
                }
            }
            // The checks are independent of one another, so any combination of the seven reports
            // can be requested in one click, each at most once.
            if (ckPLU.Checked)
            {
                m_arrCheckedReport.Add(CCommon.DF_DATA_REPORT_PLU);
                strFilePull = String.Format(@"{0}/{1}", "GetData", "Report_PLU.txt");
                FileInfo fi = new FileInfo(strFilePull);
                if (fi.Exists)
                {
                    fi.Delete();
                }
            }
            if (ckDept.Checked)
            {
                m_arrCheckedReport.Add(CCommon.DF_DATA_REPORT_DEPT_V02);
                strFilePull = String.Format(@"{0}/{1}", "GetData", "Report_Dept.txt");
                FileInfo fi = new FileInfo(strFilePull);
                if (fi.Exists)
                {
                    fi.Delete();
                }
            }
            if (ckGroup.Checked)
            {
                m_arrCheckedReport.Add(CCommon.DF_DATA_REPORT_GROUP_V02);
                strFilePull = String.Format(@"{0}/{1}", "GetData", "Report_Group.txt");
                FileInfo fi = new FileInfo(strFilePull);
                if (fi.Exists)
                {
                    fi.Delete();
                }
            }
            if (ckTime.Checked)
            {
                m_arrCheckedReport.Add(CCommon.DF_DATA_REPORT_HOURLY_V02);
                strFilePull = String.Format(@"{0}/{1}", "GetData", "Report_Hourly.txt");
                FileInfo fi = new FileInfo(strFilePull);
                if (fi.Exists)
                {
                    fi.Delete();
                }
            }
            if (ckClerk.Checked)
            {
                m_arrCheckedReport.Add(CCommon.DF_DATA_REPORT_CLERK_V02);
                strFilePull = String.Format(@"{0}/{1}", "GetData", "Report_Clerk.txt");
                FileInfo fi = new FileInfo(strFilePull);
                if (fi.Exists)
                {
                    fi.Delete();
                }
            }
            if (ckTax.Checked)
            {
                m_arrCheckedReport.Add(CCommon.DF_DATA_REPORT_TAX);
                strFilePull = String.Format(@"{0}/{1}", "GetData", "Report_Tax.txt");
                FileInfo fi = new FileInfo(strFilePull);
                if (fi.Exists)
                {
                    fi.Delete();
                }
            }

            // If no report is checked, nothing is requested. The old files of unchecked reports
            // are left untouched.
            if (m_arrCheckedReport.Count == 0)
            {
               ListBoxResult.Items.Add("Select reports");
                return;
            }

            // The request starts at index 0. Later reports are requested through GetReportData
            // using the list built above.
            GetReportData(m_nReportOrderInType);
        }

        /// <summary>
        /// Deletes one product, with the same PLU and department, from each connected scale.
        /// DeleteOneProcess handles the reply for the V05 and V06 PLU kinds and disconnects on
        /// completion or failure.
        /// </summary>
        private void btnDeleteOnePLU_Click(object sender, EventArgs e)
        {
            int nRtn = 0;
            string strData = "";
            int iRow;
            string strIP = "";
            string strVersion = "";
            int nModel = 0;
            int iSelectRow = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);

            for (int i = 0; i < iSelectRow; i++)
            {
                iRow = dgScaleInfo.SelectedRows[i].Index;
                nModel = Convert.ToInt32(dgScaleInfo.Rows[iRow].Cells[2].Value);
                strIP = (string)dgScaleInfo.Rows[iRow].Cells[0].Value;
                strVersion = (string)dgScaleInfo.Rows[iRow].Cells[3].Value;

                nRtn = ConnectScale(strIP, -1, nModel, strVersion);
                if (nRtn > 0)
                {
                    // The text boxes are read again on every pass. A bad number throws here, after
                    // earlier rows have already been sent their delete and the current scale is
                    // already connected.
                    strData = MakeDeleteOnePLUData();
                    // Mode 4 with data kind 98 deletes the product or products given in the data
                    // string.
                    nRtn = axCasScale1.SendDataString(strIP, -1, nModel, strVersion,
                        CCommon.DF_ACTION_DELETE, CCommon.DF_DATA_PLU_V06, strData);
                }
                else
                {
                    string strMsg = "State: Connection Fail    IP:" + strIP;
                    ListBoxResult.Items.Add(strMsg);
                }
            }
        }

        /// <summary>
        /// Asks each connected scale to delete all its products. DeleteAllProcess logs the
        /// deleting-in-progress result without disconnecting, and ends the session only on COMPLETE
        /// or FAIL.
        /// </summary>
        private void btnDeleteAllPLU_Click(object sender, EventArgs e)
        {
            int nRtn = 0;
            int iRow;
            string strIP = "";
            string strVersion = "";
            int nModel = 0;
            int iSelectRow = dgScaleInfo.Rows.GetRowCount(DataGridViewElementStates.Selected);

            for (int i = 0; i < iSelectRow; i++)
            {
                iRow = dgScaleInfo.SelectedRows[i].Index;
                nModel = Convert.ToInt32(dgScaleInfo.Rows[iRow].Cells[2].Value);
                strIP = (string)dgScaleInfo.Rows[iRow].Cells[0].Value;
                strVersion = (string)dgScaleInfo.Rows[iRow].Cells[3].Value;

                nRtn = ConnectScale(strIP, -1, nModel, strVersion);
                if (nRtn > 0)
                {
                    // Mode 5 with data kind 98 and an empty data string is the form's call for
                    // deleting all products on that scale.
                    nRtn = axCasScale1.SendDataString(strIP, -1, nModel, strVersion,
                    CCommon.DF_ACTION_DELETEALL, CCommon.DF_DATA_PLU_V06, "");
                }
                else
                {
                    string strMsg = "State: Connection Fail    IP:" + strIP;
                    ListBoxResult.Items.Add(strMsg);
                }
            }
        }

        /// <summary>
        /// Sends a report delete to a single scale. DeleteOneProcess handles the reply under the
        /// report data kind and disconnects on completion or failure.
        /// </summary>
        private void btnDeleteReport_Click(object sender, EventArgs e)
        {
            int nRtn = 0;
            string strData = "";
            string strIP = "";
            string strVersion = "";
            int nModel = 0;

            // Without a selected row there is no scale to address, so the handler stops here.
            if (dgScaleInfo.SelectedRows.Count == 0)
            {
                MessageBox.Show("Select Scale");
                return;
            }

            // Only the first selected row is used, so a report delete reaches just one scale even
            // when several rows are selected.
            int iSelectRow = dgScaleInfo.SelectedRows[0].Index;

            // Like the other handlers, this reads the model from column 2, the IP from column 0
            // and the version from column 3 of the chosen row.
            nModel = Convert.ToInt32(dgScaleInfo.Rows[iSelectRow].Cells[2].Value);
            strIP = (string)dgScaleInfo.Rows[iSelectRow].Cells[0].Value;
            strVersion = (string)dgScaleInfo.Rows[iSelectRow].Cells[3].Value;

            nRtn = ConnectScale(strIP, -1, nModel, strVersion);
            // The delete data is built before the connection result is checked. It is only sent
            // when the connection succeeds.
            strData = MakeDeleteReportString();
            if (nRtn > 0)
            {
                // Mode 4 with data kind 30 sends the report delete request.
                nRtn = axCasScale1.SendDataString(strIP, -1, nModel, strVersion,
                    CCommon.DF_ACTION_DELETE, CCommon.DF_DATA_REPORT, strData);
            }
            else
            {
                string strMsg = "State: Connection Fail    IP:" + strIP;
                ListBoxResult.Items.Add(strMsg);
            }
        }

        /// <summary>
        /// The image, product-number and key-design controls, and the category selector, are
        /// enabled only for the self-service scale types. The bench, pole, hanging and double types
        /// disable them.
        /// </summary>
        private void SetKeyButton(bool isSelf)
        {
            // The two branches set the same five controls to opposite values, so any control added
            // to one branch must also be added to the other.
            if (isSelf != true)
            {
                btnSendImage.Enabled = false;
                btnSendProductNo.Enabled = false;
                btnGetProductNo.Enabled = false;
                
                btnSendDesign.Enabled = false;
                cbCategoryNo.Enabled = false;
            }
            else
            {
                btnSendImage.Enabled = true;
                btnSendProductNo.Enabled = true;
                btnGetProductNo.Enabled = true;
                
                btnSendDesign.Enabled = true;
                cbCategoryNo.Enabled = true;
            }
        }

        /// <summary>
        /// Each of the non-self-service types turns the self-service key controls off.
        /// </summary>
        private void rdBench_CheckedChanged(object sender, EventArgs e)
        {
            // These handlers ignore the Checked value and also run when their button is unchecked.
            // When the selection moves from one type to another, the state is decided by whichever
            // handler runs last.
            SetKeyButton(false);
        }

        private void rdPole_CheckedChanged(object sender, EventArgs e)
        {
            SetKeyButton(false);
        }

        private void rdHanging_CheckedChanged(object sender, EventArgs e)
        {
            SetKeyButton(false);
        }

        private void rdDouble_CheckedChanged(object sender, EventArgs e)
        {
            SetKeyButton(false);
        }

        /// <summary>
        /// Each of the self-service types, including the 7200U type, turns the self-service key
        /// controls on.
        /// </summary>
        private void rdIxlatroSelf_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling here does not pick a size. With none of the 7x4, 8x5 or 9x6 buttons
            // checked, MakeKeyDesignSampleData writes layout code 0 and the 7200 key builders send
            // the category alone.
            SetKeyButton(true);
        }

        private void rdSelf_7x4_CheckedChanged(object sender, EventArgs e)
        {
            SetKeyButton(true);
        }

        private void rdSelf_8x5_CheckedChanged(object sender, EventArgs e)
        {
            SetKeyButton(true);
        }

        private void rdSelf_9x6_CheckedChanged(object sender, EventArgs e)
        {
            SetKeyButton(true);
        }

        /// <summary>
        /// The 7200U type enables the same controls. The size buttons then decide the layout code
        /// and key count used by the key builders.
        /// </summary>
        private void rd7200UType_CheckedChanged(object sender, EventArgs e)
        {
            SetKeyButton(true);
        }
    }
}
