using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AxTellaZa;

namespace OCX_Csharp
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Designer layout; rdPole, rdX1 and rdDeleteX1 start checked, so each group has a default.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.dgScaleInfo = new System.Windows.Forms.DataGridView();
            this.IP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ListBoxResult = new System.Windows.Forms.ListBox();
            this.btnClearState = new System.Windows.Forms.Button();
            this.btnGetVersion = new System.Windows.Forms.Button();
            this.btnSendPLU = new System.Windows.Forms.Button();
            this.btnSendKeypad = new System.Windows.Forms.Button();
            this.btnSendLabelMsg = new System.Windows.Forms.Button();
            this.btnScrollMsg = new System.Windows.Forms.Button();
            this.btnSendStore = new System.Windows.Forms.Button();
            this.btnSendUser = new System.Windows.Forms.Button();
            this.btnSendDiscount = new System.Windows.Forms.Button();
            this.btnSendNutri = new System.Windows.Forms.Button();
            this.btnGetPLU = new System.Windows.Forms.Button();
            this.btnGetKeypad = new System.Windows.Forms.Button();
            this.btnDeleteOnePLU = new System.Windows.Forms.Button();
            this.gbDeletePLUOne = new System.Windows.Forms.GroupBox();
            this.tbDeleteOnePLUDept = new System.Windows.Forms.TextBox();
            this.tbDeleteOnePLUNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDeleteAllPLU = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rd7200UType = new System.Windows.Forms.RadioButton();
            this.btnGetProductNo = new System.Windows.Forms.Button();
            this.btnSendDesign = new System.Windows.Forms.Button();
            this.btnSendProductNo = new System.Windows.Forms.Button();
            this.cbCategoryNo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSendImage = new System.Windows.Forms.Button();
            this.rdIxlatroSelf = new System.Windows.Forms.RadioButton();
            this.rdSelf_9x6 = new System.Windows.Forms.RadioButton();
            this.rdHanging = new System.Windows.Forms.RadioButton();
            this.rdSelf_8x5 = new System.Windows.Forms.RadioButton();
            this.rdDouble = new System.Windows.Forms.RadioButton();
            this.rdSelf_7x4 = new System.Windows.Forms.RadioButton();
            this.rdPole = new System.Windows.Forms.RadioButton();
            this.rdBench = new System.Windows.Forms.RadioButton();
            this.btnGetReport = new System.Windows.Forms.Button();
            this.groupReportType = new System.Windows.Forms.GroupBox();
            this.ckDept = new System.Windows.Forms.CheckBox();
            this.ckTax = new System.Windows.Forms.CheckBox();
            this.ckClerk = new System.Windows.Forms.CheckBox();
            this.ckScale = new System.Windows.Forms.CheckBox();
            this.ckTime = new System.Windows.Forms.CheckBox();
            this.ckGroup = new System.Windows.Forms.CheckBox();
            this.ckPLU = new System.Windows.Forms.CheckBox();
            this.groupPeriodType = new System.Windows.Forms.GroupBox();
            this.rdX2 = new System.Windows.Forms.RadioButton();
            this.rdX1 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDeleteReport = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdDeleteAll = new System.Windows.Forms.RadioButton();
            this.rdDeleteX2 = new System.Windows.Forms.RadioButton();
            this.rdDeleteX1 = new System.Windows.Forms.RadioButton();
            this.btnSendIngredient = new System.Windows.Forms.Button();
            this.axCasScale1 = new AxTellaZa.AxCasScale();
            this.btnSendKrSlaughter = new System.Windows.Forms.Button();
            this.btnSendKrTraceability = new System.Windows.Forms.Button();
            this.btnSendGrade = new System.Windows.Forms.Button();
            this.btnSendOrigin = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgScaleInfo)).BeginInit();
            this.gbDeletePLUOne.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupReportType.SuspendLayout();
            this.groupPeriodType.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axCasScale1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgScaleInfo
            // 
            this.dgScaleInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgScaleInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IP,
            this.Port,
            this.Model,
            this.Version});
            this.dgScaleInfo.Location = new System.Drawing.Point(13, 19);
            this.dgScaleInfo.Name = "dgScaleInfo";
            this.dgScaleInfo.RowTemplate.Height = 23;
            this.dgScaleInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgScaleInfo.Size = new System.Drawing.Size(445, 91);
            this.dgScaleInfo.TabIndex = 0;
            // 
            // IP
            // 
            this.IP.HeaderText = "IP";
            this.IP.Name = "IP";
            // 
            // Port
            // 
            this.Port.HeaderText = "Port";
            this.Port.Name = "Port";
            // 
            // Model
            // 
            this.Model.HeaderText = "Model";
            this.Model.Name = "Model";
            // 
            // Version
            // 
            this.Version.HeaderText = "Version";
            this.Version.Name = "Version";
            // 
            // ListBoxResult
            // 
            this.ListBoxResult.FormattingEnabled = true;
            this.ListBoxResult.ItemHeight = 12;
            this.ListBoxResult.Location = new System.Drawing.Point(13, 171);
            this.ListBoxResult.Name = "ListBoxResult";
            this.ListBoxResult.Size = new System.Drawing.Size(440, 580);
            this.ListBoxResult.TabIndex = 1;
            // 
            // btnClearState
            // 
            this.btnClearState.Location = new System.Drawing.Point(333, 132);
            this.btnClearState.Name = "btnClearState";
            this.btnClearState.Size = new System.Drawing.Size(102, 29);
            this.btnClearState.TabIndex = 2;
            this.btnClearState.Text = "Clear State";
            this.btnClearState.UseVisualStyleBackColor = true;
            this.btnClearState.Click += new System.EventHandler(this.btnClearState_Click);
            // 
            // btnGetVersion
            // 
            this.btnGetVersion.Location = new System.Drawing.Point(479, 12);
            this.btnGetVersion.Name = "btnGetVersion";
            this.btnGetVersion.Size = new System.Drawing.Size(102, 29);
            this.btnGetVersion.TabIndex = 3;
            this.btnGetVersion.Text = "Get Version";
            this.btnGetVersion.UseVisualStyleBackColor = true;
            this.btnGetVersion.Click += new System.EventHandler(this.btnGetVersion_Click);
            // 
            // btnSendPLU
            // 
            this.btnSendPLU.Location = new System.Drawing.Point(479, 62);
            this.btnSendPLU.Name = "btnSendPLU";
            this.btnSendPLU.Size = new System.Drawing.Size(102, 29);
            this.btnSendPLU.TabIndex = 4;
            this.btnSendPLU.Text = "Send PLU";
            this.btnSendPLU.UseVisualStyleBackColor = true;
            this.btnSendPLU.Click += new System.EventHandler(this.btnSendPLU_Click);
            // 
            // btnSendKeypad
            // 
            this.btnSendKeypad.Location = new System.Drawing.Point(130, 42);
            this.btnSendKeypad.Name = "btnSendKeypad";
            this.btnSendKeypad.Size = new System.Drawing.Size(102, 29);
            this.btnSendKeypad.TabIndex = 5;
            this.btnSendKeypad.Text = "Send Keypad";
            this.btnSendKeypad.UseVisualStyleBackColor = true;
            this.btnSendKeypad.Click += new System.EventHandler(this.btnSendKeypad_Click);
            // 
            // btnSendLabelMsg
            // 
            this.btnSendLabelMsg.Location = new System.Drawing.Point(478, 356);
            this.btnSendLabelMsg.Name = "btnSendLabelMsg";
            this.btnSendLabelMsg.Size = new System.Drawing.Size(102, 33);
            this.btnSendLabelMsg.TabIndex = 6;
            this.btnSendLabelMsg.Text = "Send Label Message";
            this.btnSendLabelMsg.UseVisualStyleBackColor = true;
            this.btnSendLabelMsg.Click += new System.EventHandler(this.btnSendLabelMsg_Click);
            // 
            // btnScrollMsg
            // 
            this.btnScrollMsg.Location = new System.Drawing.Point(478, 395);
            this.btnScrollMsg.Name = "btnScrollMsg";
            this.btnScrollMsg.Size = new System.Drawing.Size(102, 33);
            this.btnScrollMsg.TabIndex = 7;
            this.btnScrollMsg.Text = "Send Scroll Message";
            this.btnScrollMsg.UseVisualStyleBackColor = true;
            this.btnScrollMsg.Click += new System.EventHandler(this.btnScrollMsg_Click);
            // 
            // btnSendStore
            // 
            this.btnSendStore.Location = new System.Drawing.Point(478, 434);
            this.btnSendStore.Name = "btnSendStore";
            this.btnSendStore.Size = new System.Drawing.Size(102, 26);
            this.btnSendStore.TabIndex = 8;
            this.btnSendStore.Text = "Send Store";
            this.btnSendStore.UseVisualStyleBackColor = true;
            this.btnSendStore.Click += new System.EventHandler(this.btnSendStore_Click);
            // 
            // btnSendUser
            // 
            this.btnSendUser.Location = new System.Drawing.Point(478, 466);
            this.btnSendUser.Name = "btnSendUser";
            this.btnSendUser.Size = new System.Drawing.Size(102, 26);
            this.btnSendUser.TabIndex = 9;
            this.btnSendUser.Text = "Send User";
            this.btnSendUser.UseVisualStyleBackColor = true;
            this.btnSendUser.Click += new System.EventHandler(this.btnSendUser_Click);
            // 
            // btnSendDiscount
            // 
            this.btnSendDiscount.Location = new System.Drawing.Point(478, 498);
            this.btnSendDiscount.Name = "btnSendDiscount";
            this.btnSendDiscount.Size = new System.Drawing.Size(102, 26);
            this.btnSendDiscount.TabIndex = 10;
            this.btnSendDiscount.Text = "Send Discount";
            this.btnSendDiscount.UseVisualStyleBackColor = true;
            this.btnSendDiscount.Click += new System.EventHandler(this.btnSendDiscount_Click);
            // 
            // btnSendNutri
            // 
            this.btnSendNutri.Location = new System.Drawing.Point(478, 530);
            this.btnSendNutri.Name = "btnSendNutri";
            this.btnSendNutri.Size = new System.Drawing.Size(102, 26);
            this.btnSendNutri.TabIndex = 11;
            this.btnSendNutri.Text = "Send Nutri fact";
            this.btnSendNutri.UseVisualStyleBackColor = true;
            this.btnSendNutri.Click += new System.EventHandler(this.btnSendNutri_Click);
            // 
            // btnGetPLU
            // 
            this.btnGetPLU.Location = new System.Drawing.Point(587, 62);
            this.btnGetPLU.Name = "btnGetPLU";
            this.btnGetPLU.Size = new System.Drawing.Size(102, 29);
            this.btnGetPLU.TabIndex = 12;
            this.btnGetPLU.Text = "Get PLU";
            this.btnGetPLU.UseVisualStyleBackColor = true;
            this.btnGetPLU.Click += new System.EventHandler(this.btnGetPLU_Click);
            // 
            // btnGetKeypad
            // 
            this.btnGetKeypad.Location = new System.Drawing.Point(236, 42);
            this.btnGetKeypad.Name = "btnGetKeypad";
            this.btnGetKeypad.Size = new System.Drawing.Size(102, 29);
            this.btnGetKeypad.TabIndex = 13;
            this.btnGetKeypad.Text = "Get Keypad";
            this.btnGetKeypad.UseVisualStyleBackColor = true;
            this.btnGetKeypad.Click += new System.EventHandler(this.btnGetKeypad_Click);
            // 
            // btnDeleteOnePLU
            // 
            this.btnDeleteOnePLU.Location = new System.Drawing.Point(229, 29);
            this.btnDeleteOnePLU.Name = "btnDeleteOnePLU";
            this.btnDeleteOnePLU.Size = new System.Drawing.Size(102, 28);
            this.btnDeleteOnePLU.TabIndex = 24;
            this.btnDeleteOnePLU.Text = "Delete one PLU";
            this.btnDeleteOnePLU.UseVisualStyleBackColor = true;
            this.btnDeleteOnePLU.Click += new System.EventHandler(this.btnDeleteOnePLU_Click);
            // 
            // gbDeletePLUOne
            // 
            this.gbDeletePLUOne.Controls.Add(this.tbDeleteOnePLUDept);
            this.gbDeletePLUOne.Controls.Add(this.tbDeleteOnePLUNo);
            this.gbDeletePLUOne.Controls.Add(this.label2);
            this.gbDeletePLUOne.Controls.Add(this.label1);
            this.gbDeletePLUOne.Controls.Add(this.btnDeleteOnePLU);
            this.gbDeletePLUOne.Location = new System.Drawing.Point(471, 93);
            this.gbDeletePLUOne.Name = "gbDeletePLUOne";
            this.gbDeletePLUOne.Size = new System.Drawing.Size(350, 76);
            this.gbDeletePLUOne.TabIndex = 26;
            this.gbDeletePLUOne.TabStop = false;
            // 
            // tbDeleteOnePLUDept
            // 
            this.tbDeleteOnePLUDept.Location = new System.Drawing.Point(117, 46);
            this.tbDeleteOnePLUDept.Name = "tbDeleteOnePLUDept";
            this.tbDeleteOnePLUDept.Size = new System.Drawing.Size(67, 21);
            this.tbDeleteOnePLUDept.TabIndex = 28;
            this.tbDeleteOnePLUDept.Text = "1";
            this.tbDeleteOnePLUDept.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbDeleteOnePLUNo
            // 
            this.tbDeleteOnePLUNo.Location = new System.Drawing.Point(117, 19);
            this.tbDeleteOnePLUNo.Name = "tbDeleteOnePLUNo";
            this.tbDeleteOnePLUNo.Size = new System.Drawing.Size(67, 21);
            this.tbDeleteOnePLUNo.TabIndex = 27;
            this.tbDeleteOnePLUNo.Text = "1";
            this.tbDeleteOnePLUNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 26;
            this.label2.Text = "Department No. :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 12);
            this.label1.TabIndex = 25;
            this.label1.Text = "PLU No. :";
            // 
            // btnDeleteAllPLU
            // 
            this.btnDeleteAllPLU.Location = new System.Drawing.Point(700, 63);
            this.btnDeleteAllPLU.Name = "btnDeleteAllPLU";
            this.btnDeleteAllPLU.Size = new System.Drawing.Size(102, 28);
            this.btnDeleteAllPLU.TabIndex = 25;
            this.btnDeleteAllPLU.Text = "Delete all PLU";
            this.btnDeleteAllPLU.UseVisualStyleBackColor = true;
            this.btnDeleteAllPLU.Click += new System.EventHandler(this.btnDeleteAllPLU_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rd7200UType);
            this.groupBox2.Controls.Add(this.btnGetProductNo);
            this.groupBox2.Controls.Add(this.btnSendDesign);
            this.groupBox2.Controls.Add(this.btnSendProductNo);
            this.groupBox2.Controls.Add(this.cbCategoryNo);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.btnSendImage);
            this.groupBox2.Controls.Add(this.rdIxlatroSelf);
            this.groupBox2.Controls.Add(this.rdSelf_9x6);
            this.groupBox2.Controls.Add(this.rdHanging);
            this.groupBox2.Controls.Add(this.rdSelf_8x5);
            this.groupBox2.Controls.Add(this.rdDouble);
            this.groupBox2.Controls.Add(this.rdSelf_7x4);
            this.groupBox2.Controls.Add(this.rdPole);
            this.groupBox2.Controls.Add(this.rdBench);
            this.groupBox2.Controls.Add(this.btnSendKeypad);
            this.groupBox2.Controls.Add(this.btnGetKeypad);
            this.groupBox2.Location = new System.Drawing.Point(471, 175);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(350, 175);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Key Type";
            // 
            // rd7200UType
            // 
            this.rd7200UType.AutoSize = true;
            this.rd7200UType.Location = new System.Drawing.Point(17, 63);
            this.rd7200UType.Name = "rd7200UType";
            this.rd7200UType.Size = new System.Drawing.Size(92, 16);
            this.rd7200UType.TabIndex = 36;
            this.rd7200UType.TabStop = true;
            this.rd7200UType.Text = "7200 U Type";
            this.rd7200UType.UseVisualStyleBackColor = true;
            this.rd7200UType.CheckedChanged += new System.EventHandler(this.rd7200UType_CheckedChanged);
            // 
            // btnGetProductNo
            // 
            this.btnGetProductNo.Location = new System.Drawing.Point(236, 77);
            this.btnGetProductNo.Name = "btnGetProductNo";
            this.btnGetProductNo.Size = new System.Drawing.Size(102, 32);
            this.btnGetProductNo.TabIndex = 35;
            this.btnGetProductNo.Text = "Get Product No.";
            this.btnGetProductNo.UseVisualStyleBackColor = true;
            this.btnGetProductNo.Click += new System.EventHandler(this.btnGetProductNo_Click);
            // 
            // btnSendDesign
            // 
            this.btnSendDesign.Location = new System.Drawing.Point(236, 115);
            this.btnSendDesign.Name = "btnSendDesign";
            this.btnSendDesign.Size = new System.Drawing.Size(102, 32);
            this.btnSendDesign.TabIndex = 34;
            this.btnSendDesign.Text = "Send Design";
            this.btnSendDesign.UseVisualStyleBackColor = true;
            this.btnSendDesign.Click += new System.EventHandler(this.btnSendDesign_Click);
            // 
            // btnSendProductNo
            // 
            this.btnSendProductNo.Location = new System.Drawing.Point(130, 77);
            this.btnSendProductNo.Name = "btnSendProductNo";
            this.btnSendProductNo.Size = new System.Drawing.Size(102, 32);
            this.btnSendProductNo.TabIndex = 33;
            this.btnSendProductNo.Text = "Send Product No.";
            this.btnSendProductNo.UseVisualStyleBackColor = true;
            this.btnSendProductNo.Click += new System.EventHandler(this.btnSendProductNo_Click);
            // 
            // cbCategoryNo
            // 
            this.cbCategoryNo.FormattingEnabled = true;
            this.cbCategoryNo.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cbCategoryNo.Location = new System.Drawing.Point(108, 149);
            this.cbCategoryNo.Name = "cbCategoryNo";
            this.cbCategoryNo.Size = new System.Drawing.Size(34, 20);
            this.cbCategoryNo.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 152);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 12);
            this.label3.TabIndex = 19;
            this.label3.Text = "Category No. :";
            // 
            // btnSendImage
            // 
            this.btnSendImage.Location = new System.Drawing.Point(130, 115);
            this.btnSendImage.Name = "btnSendImage";
            this.btnSendImage.Size = new System.Drawing.Size(102, 32);
            this.btnSendImage.TabIndex = 31;
            this.btnSendImage.Text = "Send Image FTP";
            this.btnSendImage.UseVisualStyleBackColor = true;
            this.btnSendImage.Click += new System.EventHandler(this.btnSendImage_Click);
            // 
            // rdIxlatroSelf
            // 
            this.rdIxlatroSelf.AutoSize = true;
            this.rdIxlatroSelf.Location = new System.Drawing.Point(17, 42);
            this.rdIxlatroSelf.Name = "rdIxlatroSelf";
            this.rdIxlatroSelf.Size = new System.Drawing.Size(97, 16);
            this.rdIxlatroSelf.TabIndex = 14;
            this.rdIxlatroSelf.TabStop = true;
            this.rdIxlatroSelf.Text = "Ixlatro Self 12";
            this.rdIxlatroSelf.UseVisualStyleBackColor = true;
            this.rdIxlatroSelf.Visible = false;
            this.rdIxlatroSelf.CheckedChanged += new System.EventHandler(this.rdIxlatroSelf_CheckedChanged);
            // 
            // rdSelf_9x6
            // 
            this.rdSelf_9x6.AutoSize = true;
            this.rdSelf_9x6.Location = new System.Drawing.Point(17, 126);
            this.rdSelf_9x6.Name = "rdSelf_9x6";
            this.rdSelf_9x6.Size = new System.Drawing.Size(82, 16);
            this.rdSelf_9x6.TabIndex = 17;
            this.rdSelf_9x6.TabStop = true;
            this.rdSelf_9x6.Text = "Self(9 X 6)";
            this.rdSelf_9x6.UseVisualStyleBackColor = true;
            this.rdSelf_9x6.CheckedChanged += new System.EventHandler(this.rdSelf_9x6_CheckedChanged);
            // 
            // rdHanging
            // 
            this.rdHanging.AutoSize = true;
            this.rdHanging.Location = new System.Drawing.Point(148, 20);
            this.rdHanging.Name = "rdHanging";
            this.rdHanging.Size = new System.Drawing.Size(69, 16);
            this.rdHanging.TabIndex = 3;
            this.rdHanging.TabStop = true;
            this.rdHanging.Text = "Hanging";
            this.rdHanging.UseVisualStyleBackColor = true;
            this.rdHanging.CheckedChanged += new System.EventHandler(this.rdHanging_CheckedChanged);
            // 
            // rdSelf_8x5
            // 
            this.rdSelf_8x5.AutoSize = true;
            this.rdSelf_8x5.Location = new System.Drawing.Point(17, 105);
            this.rdSelf_8x5.Name = "rdSelf_8x5";
            this.rdSelf_8x5.Size = new System.Drawing.Size(82, 16);
            this.rdSelf_8x5.TabIndex = 16;
            this.rdSelf_8x5.TabStop = true;
            this.rdSelf_8x5.Text = "Self(8 X 5)";
            this.rdSelf_8x5.UseVisualStyleBackColor = true;
            this.rdSelf_8x5.CheckedChanged += new System.EventHandler(this.rdSelf_8x5_CheckedChanged);
            // 
            // rdDouble
            // 
            this.rdDouble.AutoSize = true;
            this.rdDouble.Location = new System.Drawing.Point(223, 20);
            this.rdDouble.Name = "rdDouble";
            this.rdDouble.Size = new System.Drawing.Size(62, 16);
            this.rdDouble.TabIndex = 2;
            this.rdDouble.TabStop = true;
            this.rdDouble.Text = "Double";
            this.rdDouble.UseVisualStyleBackColor = true;
            this.rdDouble.CheckedChanged += new System.EventHandler(this.rdDouble_CheckedChanged);
            // 
            // rdSelf_7x4
            // 
            this.rdSelf_7x4.AutoSize = true;
            this.rdSelf_7x4.Location = new System.Drawing.Point(17, 85);
            this.rdSelf_7x4.Name = "rdSelf_7x4";
            this.rdSelf_7x4.Size = new System.Drawing.Size(82, 16);
            this.rdSelf_7x4.TabIndex = 15;
            this.rdSelf_7x4.TabStop = true;
            this.rdSelf_7x4.Text = "Self(7 X 4)";
            this.rdSelf_7x4.UseVisualStyleBackColor = true;
            this.rdSelf_7x4.CheckedChanged += new System.EventHandler(this.rdSelf_7x4_CheckedChanged);
            // 
            // rdPole
            // 
            this.rdPole.AutoSize = true;
            this.rdPole.Checked = true;
            this.rdPole.Location = new System.Drawing.Point(94, 20);
            this.rdPole.Name = "rdPole";
            this.rdPole.Size = new System.Drawing.Size(48, 16);
            this.rdPole.TabIndex = 1;
            this.rdPole.TabStop = true;
            this.rdPole.Text = "Pole";
            this.rdPole.UseVisualStyleBackColor = true;
            this.rdPole.CheckedChanged += new System.EventHandler(this.rdPole_CheckedChanged);
            // 
            // rdBench
            // 
            this.rdBench.AutoSize = true;
            this.rdBench.Location = new System.Drawing.Point(17, 20);
            this.rdBench.Name = "rdBench";
            this.rdBench.Size = new System.Drawing.Size(59, 16);
            this.rdBench.TabIndex = 0;
            this.rdBench.TabStop = true;
            this.rdBench.Text = "Bench";
            this.rdBench.UseVisualStyleBackColor = true;
            this.rdBench.CheckedChanged += new System.EventHandler(this.rdBench_CheckedChanged);
            // 
            // btnGetReport
            // 
            this.btnGetReport.Location = new System.Drawing.Point(114, 242);
            this.btnGetReport.Name = "btnGetReport";
            this.btnGetReport.Size = new System.Drawing.Size(102, 29);
            this.btnGetReport.TabIndex = 20;
            this.btnGetReport.Text = "Get Report";
            this.btnGetReport.UseVisualStyleBackColor = true;
            this.btnGetReport.Click += new System.EventHandler(this.btnGetReport_Click);
            // 
            // groupReportType
            // 
            this.groupReportType.Controls.Add(this.ckDept);
            this.groupReportType.Controls.Add(this.ckTax);
            this.groupReportType.Controls.Add(this.ckClerk);
            this.groupReportType.Controls.Add(this.ckScale);
            this.groupReportType.Controls.Add(this.ckTime);
            this.groupReportType.Controls.Add(this.ckGroup);
            this.groupReportType.Controls.Add(this.ckPLU);
            this.groupReportType.Location = new System.Drawing.Point(11, 13);
            this.groupReportType.Name = "groupReportType";
            this.groupReportType.Size = new System.Drawing.Size(204, 176);
            this.groupReportType.TabIndex = 21;
            this.groupReportType.TabStop = false;
            this.groupReportType.Text = "Report type";
            // 
            // ckDept
            // 
            this.ckDept.AutoSize = true;
            this.ckDept.Location = new System.Drawing.Point(15, 65);
            this.ckDept.Name = "ckDept";
            this.ckDept.Size = new System.Drawing.Size(124, 16);
            this.ckDept.TabIndex = 6;
            this.ckDept.Text = "Department report";
            this.ckDept.UseVisualStyleBackColor = true;
            // 
            // ckTax
            // 
            this.ckTax.AutoSize = true;
            this.ckTax.Location = new System.Drawing.Point(15, 153);
            this.ckTax.Name = "ckTax";
            this.ckTax.Size = new System.Drawing.Size(103, 16);
            this.ckTax.TabIndex = 5;
            this.ckTax.Text = "Taxrate report";
            this.ckTax.UseVisualStyleBackColor = true;
            // 
            // ckClerk
            // 
            this.ckClerk.AutoSize = true;
            this.ckClerk.Location = new System.Drawing.Point(15, 131);
            this.ckClerk.Name = "ckClerk";
            this.ckClerk.Size = new System.Drawing.Size(89, 16);
            this.ckClerk.TabIndex = 4;
            this.ckClerk.Text = "Clerk report";
            this.ckClerk.UseVisualStyleBackColor = true;
            // 
            // ckScale
            // 
            this.ckScale.AutoSize = true;
            this.ckScale.Location = new System.Drawing.Point(15, 20);
            this.ckScale.Name = "ckScale";
            this.ckScale.Size = new System.Drawing.Size(92, 16);
            this.ckScale.TabIndex = 3;
            this.ckScale.Text = "Scale report";
            this.ckScale.UseVisualStyleBackColor = true;
            // 
            // ckTime
            // 
            this.ckTime.AutoSize = true;
            this.ckTime.Location = new System.Drawing.Point(15, 109);
            this.ckTime.Name = "ckTime";
            this.ckTime.Size = new System.Drawing.Size(96, 16);
            this.ckTime.TabIndex = 2;
            this.ckTime.Text = "Hourly report";
            this.ckTime.UseVisualStyleBackColor = true;
            // 
            // ckGroup
            // 
            this.ckGroup.AutoSize = true;
            this.ckGroup.Location = new System.Drawing.Point(15, 87);
            this.ckGroup.Name = "ckGroup";
            this.ckGroup.Size = new System.Drawing.Size(94, 16);
            this.ckGroup.TabIndex = 1;
            this.ckGroup.Text = "Group report";
            this.ckGroup.UseVisualStyleBackColor = true;
            // 
            // ckPLU
            // 
            this.ckPLU.AutoSize = true;
            this.ckPLU.Location = new System.Drawing.Point(15, 42);
            this.ckPLU.Name = "ckPLU";
            this.ckPLU.Size = new System.Drawing.Size(83, 16);
            this.ckPLU.TabIndex = 0;
            this.ckPLU.Text = "PLU report";
            this.ckPLU.UseVisualStyleBackColor = true;
            // 
            // groupPeriodType
            // 
            this.groupPeriodType.Controls.Add(this.rdX2);
            this.groupPeriodType.Controls.Add(this.rdX1);
            this.groupPeriodType.Location = new System.Drawing.Point(11, 198);
            this.groupPeriodType.Name = "groupPeriodType";
            this.groupPeriodType.Size = new System.Drawing.Size(203, 38);
            this.groupPeriodType.TabIndex = 23;
            this.groupPeriodType.TabStop = false;
            this.groupPeriodType.Text = "Report Period";
            // 
            // rdX2
            // 
            this.rdX2.AutoSize = true;
            this.rdX2.Location = new System.Drawing.Point(119, 19);
            this.rdX2.Name = "rdX2";
            this.rdX2.Size = new System.Drawing.Size(37, 16);
            this.rdX2.TabIndex = 1;
            this.rdX2.Text = "X2";
            this.rdX2.UseVisualStyleBackColor = true;
            // 
            // rdX1
            // 
            this.rdX1.AutoSize = true;
            this.rdX1.Checked = true;
            this.rdX1.Location = new System.Drawing.Point(17, 19);
            this.rdX1.Name = "rdX1";
            this.rdX1.Size = new System.Drawing.Size(37, 16);
            this.rdX1.TabIndex = 0;
            this.rdX1.TabStop = true;
            this.rdX1.Text = "X1";
            this.rdX1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupPeriodType);
            this.groupBox1.Controls.Add(this.groupReportType);
            this.groupBox1.Controls.Add(this.btnGetReport);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(588, 350);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(233, 280);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            // 
            // btnDeleteReport
            // 
            this.btnDeleteReport.Location = new System.Drawing.Point(114, 49);
            this.btnDeleteReport.Name = "btnDeleteReport";
            this.btnDeleteReport.Size = new System.Drawing.Size(102, 29);
            this.btnDeleteReport.TabIndex = 24;
            this.btnDeleteReport.Text = "Delete Report";
            this.btnDeleteReport.UseVisualStyleBackColor = true;
            this.btnDeleteReport.Click += new System.EventHandler(this.btnDeleteReport_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdDeleteAll);
            this.groupBox3.Controls.Add(this.rdDeleteX2);
            this.groupBox3.Controls.Add(this.btnDeleteReport);
            this.groupBox3.Controls.Add(this.rdDeleteX1);
            this.groupBox3.Location = new System.Drawing.Point(588, 638);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(233, 84);
            this.groupBox3.TabIndex = 24;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Delete Report ";
            // 
            // rdDeleteAll
            // 
            this.rdDeleteAll.AutoSize = true;
            this.rdDeleteAll.Location = new System.Drawing.Point(151, 18);
            this.rdDeleteAll.Name = "rdDeleteAll";
            this.rdDeleteAll.Size = new System.Drawing.Size(37, 16);
            this.rdDeleteAll.TabIndex = 25;
            this.rdDeleteAll.Text = "All";
            this.rdDeleteAll.UseVisualStyleBackColor = true;
            // 
            // rdDeleteX2
            // 
            this.rdDeleteX2.AutoSize = true;
            this.rdDeleteX2.Location = new System.Drawing.Point(86, 19);
            this.rdDeleteX2.Name = "rdDeleteX2";
            this.rdDeleteX2.Size = new System.Drawing.Size(37, 16);
            this.rdDeleteX2.TabIndex = 1;
            this.rdDeleteX2.Text = "X2";
            this.rdDeleteX2.UseVisualStyleBackColor = true;
            // 
            // rdDeleteX1
            // 
            this.rdDeleteX1.AutoSize = true;
            this.rdDeleteX1.Checked = true;
            this.rdDeleteX1.Location = new System.Drawing.Point(17, 19);
            this.rdDeleteX1.Name = "rdDeleteX1";
            this.rdDeleteX1.Size = new System.Drawing.Size(37, 16);
            this.rdDeleteX1.TabIndex = 0;
            this.rdDeleteX1.TabStop = true;
            this.rdDeleteX1.Text = "X1";
            this.rdDeleteX1.UseVisualStyleBackColor = true;
            // 
            // btnSendIngredient
            // 
            this.btnSendIngredient.Location = new System.Drawing.Point(478, 562);
            this.btnSendIngredient.Name = "btnSendIngredient";
            this.btnSendIngredient.Size = new System.Drawing.Size(102, 26);
            this.btnSendIngredient.TabIndex = 30;
            this.btnSendIngredient.Text = "Send Ingredient";
            this.btnSendIngredient.UseVisualStyleBackColor = true;
            this.btnSendIngredient.Click += new System.EventHandler(this.btnSendIngredient_Click);
            // 
            // axCasScale1
            // 
            this.axCasScale1.Enabled = true;
            this.axCasScale1.Location = new System.Drawing.Point(237, 129);
            this.axCasScale1.Name = "axCasScale1";
            this.axCasScale1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCasScale1.OcxState")));
            this.axCasScale1.Size = new System.Drawing.Size(65, 30);
            this.axCasScale1.TabIndex = 32;
            this.axCasScale1.RecvEventString += new AxTellaZa._DCasScaleEvents_RecvEventStringEventHandler(this.axCasScale1_RecvEventString);
            this.axCasScale1.StateEvent += new AxTellaZa._DCasScaleEvents_StateEventEventHandler(this.axCasScale1_StateEvent);
            // 
            // btnSendKrSlaughter
            // 
            this.btnSendKrSlaughter.Location = new System.Drawing.Point(478, 594);
            this.btnSendKrSlaughter.Name = "btnSendKrSlaughter";
            this.btnSendKrSlaughter.Size = new System.Drawing.Size(102, 33);
            this.btnSendKrSlaughter.TabIndex = 33;
            this.btnSendKrSlaughter.Text = "Send KrSlaughter";
            this.btnSendKrSlaughter.UseVisualStyleBackColor = true;
            this.btnSendKrSlaughter.Click += new System.EventHandler(this.btnKrSlaughter_Click);
            // 
            // btnSendKrTraceability
            // 
            this.btnSendKrTraceability.Location = new System.Drawing.Point(478, 633);
            this.btnSendKrTraceability.Name = "btnSendKrTraceability";
            this.btnSendKrTraceability.Size = new System.Drawing.Size(102, 33);
            this.btnSendKrTraceability.TabIndex = 34;
            this.btnSendKrTraceability.Text = "Send KrTraceability";
            this.btnSendKrTraceability.UseVisualStyleBackColor = true;
            this.btnSendKrTraceability.Click += new System.EventHandler(this.btnSendKrTraceability_Click);
            // 
            // btnSendGrade
            // 
            this.btnSendGrade.Location = new System.Drawing.Point(478, 672);
            this.btnSendGrade.Name = "btnSendGrade";
            this.btnSendGrade.Size = new System.Drawing.Size(102, 26);
            this.btnSendGrade.TabIndex = 35;
            this.btnSendGrade.Text = "Send Grade";
            this.btnSendGrade.UseVisualStyleBackColor = true;
            this.btnSendGrade.Click += new System.EventHandler(this.btnSendGrade_Click);
            // 
            // btnSendOrigin
            // 
            this.btnSendOrigin.Location = new System.Drawing.Point(478, 704);
            this.btnSendOrigin.Name = "btnSendOrigin";
            this.btnSendOrigin.Size = new System.Drawing.Size(102, 26);
            this.btnSendOrigin.TabIndex = 36;
            this.btnSendOrigin.Text = "Send Origin";
            this.btnSendOrigin.UseVisualStyleBackColor = true;
            this.btnSendOrigin.Click += new System.EventHandler(this.btnSendOrigin_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(842, 798);
            this.Controls.Add(this.btnSendOrigin);
            this.Controls.Add(this.btnSendGrade);
            this.Controls.Add(this.btnSendKrTraceability);
            this.Controls.Add(this.btnSendKrSlaughter);
            this.Controls.Add(this.axCasScale1);
            this.Controls.Add(this.btnSendIngredient);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbDeletePLUOne);
            this.Controls.Add(this.btnDeleteAllPLU);
            this.Controls.Add(this.btnGetPLU);
            this.Controls.Add(this.btnSendNutri);
            this.Controls.Add(this.btnSendDiscount);
            this.Controls.Add(this.btnSendUser);
            this.Controls.Add(this.btnSendStore);
            this.Controls.Add(this.btnScrollMsg);
            this.Controls.Add(this.btnSendLabelMsg);
            this.Controls.Add(this.btnSendPLU);
            this.Controls.Add(this.btnGetVersion);
            this.Controls.Add(this.btnClearState);
            this.Controls.Add(this.ListBoxResult);
            this.Controls.Add(this.dgScaleInfo);
            this.Name = "Form1";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.dgScaleInfo)).EndInit();
            this.gbDeletePLUOne.ResumeLayout(false);
            this.gbDeletePLUOne.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupReportType.ResumeLayout(false);
            this.groupReportType.PerformLayout();
            this.groupPeriodType.ResumeLayout(false);
            this.groupPeriodType.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axCasScale1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
