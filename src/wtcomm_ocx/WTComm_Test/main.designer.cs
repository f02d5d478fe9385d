namespace WTComm_Test {
    partial class MAIN {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MAIN));
            this.axWTComm = new AxWTComm_OCX.AxWTComm();
            this.pictureBoxALNEREX = new System.Windows.Forms.PictureBox();
            this.buttonScaleClosed = new System.Windows.Forms.Button();
            this.buttonScaleOpen = new System.Windows.Forms.Button();
            this.grpSerialSettings = new System.Windows.Forms.GroupBox();
            this.lstStopBits = new System.Windows.Forms.ComboBox();
            this.lstBaudRate = new System.Windows.Forms.ComboBox();
            this.lstParityBit = new System.Windows.Forms.ComboBox();
            this.lstDataBits = new System.Windows.Forms.ComboBox();
            this.lblStopBits = new System.Windows.Forms.Label();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.lblParityBit = new System.Windows.Forms.Label();
            this.lblDataBits = new System.Windows.Forms.Label();
            this.lstPort = new System.Windows.Forms.ComboBox();
            this.lblSerialPort = new System.Windows.Forms.Label();
            this.grpScaleData = new System.Windows.Forms.GroupBox();
            this.lblZero = new System.Windows.Forms.Label();
            this.btnZero = new System.Windows.Forms.Button();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.grpScaleStatus = new System.Windows.Forms.GroupBox();
            this.txtStatus = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.axWTComm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxALNEREX)).BeginInit();
            this.grpSerialSettings.SuspendLayout();
            this.grpScaleData.SuspendLayout();
            this.grpScaleStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // axWTComm
            // 
            this.axWTComm.Enabled = true;
            this.axWTComm.Location = new System.Drawing.Point(0, 0);
            this.axWTComm.Name = "axWTComm";
            this.axWTComm.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWTComm.OcxState")));
            this.axWTComm.Size = new System.Drawing.Size(36, 33);
            this.axWTComm.TabIndex = 0;
            this.axWTComm.OnScaleComm += new System.EventHandler(this.axWTComm_OnScaleComm);
            // 
            // pictureBoxALNEREX
            // 
            this.pictureBoxALNEREX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxALNEREX.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxALNEREX.Image")));
            this.pictureBoxALNEREX.Location = new System.Drawing.Point(40, 277);
            this.pictureBoxALNEREX.Name = "pictureBoxALNEREX";
            this.pictureBoxALNEREX.Size = new System.Drawing.Size(95, 22);
            this.pictureBoxALNEREX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxALNEREX.TabIndex = 11;
            this.pictureBoxALNEREX.TabStop = false;
            // 
            // buttonScaleClosed
            // 
            this.buttonScaleClosed.Location = new System.Drawing.Point(393, 276);
            this.buttonScaleClosed.Name = "buttonScaleClosed";
            this.buttonScaleClosed.Size = new System.Drawing.Size(79, 23);
            this.buttonScaleClosed.TabIndex = 13;
            this.buttonScaleClosed.Text = "Scale Closed";
            this.buttonScaleClosed.UseVisualStyleBackColor = true;
            this.buttonScaleClosed.Click += new System.EventHandler(this.buttonScaleClosed_Click);
            // 
            // buttonScaleOpen
            // 
            this.buttonScaleOpen.Location = new System.Drawing.Point(308, 276);
            this.buttonScaleOpen.Name = "buttonScaleOpen";
            this.buttonScaleOpen.Size = new System.Drawing.Size(79, 23);
            this.buttonScaleOpen.TabIndex = 12;
            this.buttonScaleOpen.Text = "Scale Open";
            this.buttonScaleOpen.UseVisualStyleBackColor = true;
            this.buttonScaleOpen.Click += new System.EventHandler(this.buttonScaleOpen_Click);
            // 
            // grpSerialSettings
            // 
            this.grpSerialSettings.Controls.Add(this.lstStopBits);
            this.grpSerialSettings.Controls.Add(this.lstBaudRate);
            this.grpSerialSettings.Controls.Add(this.lstParityBit);
            this.grpSerialSettings.Controls.Add(this.lstDataBits);
            this.grpSerialSettings.Controls.Add(this.lblStopBits);
            this.grpSerialSettings.Controls.Add(this.lblBaudRate);
            this.grpSerialSettings.Controls.Add(this.lblParityBit);
            this.grpSerialSettings.Controls.Add(this.lblDataBits);
            this.grpSerialSettings.Controls.Add(this.lstPort);
            this.grpSerialSettings.Controls.Add(this.lblSerialPort);
            this.grpSerialSettings.Location = new System.Drawing.Point(272, 37);
            this.grpSerialSettings.Name = "grpSerialSettings";
            this.grpSerialSettings.Size = new System.Drawing.Size(201, 201);
            this.grpSerialSettings.TabIndex = 15;
            this.grpSerialSettings.TabStop = false;
            this.grpSerialSettings.Text = "Serial Port Settings";
            // 
            // lstStopBits
            // 
            this.lstStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstStopBits.FormattingEnabled = true;
            this.lstStopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.lstStopBits.Location = new System.Drawing.Point(109, 150);
            this.lstStopBits.Name = "lstStopBits";
            this.lstStopBits.Size = new System.Drawing.Size(66, 21);
            this.lstStopBits.TabIndex = 18;
            // 
            // lstBaudRate
            // 
            this.lstBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstBaudRate.FormattingEnabled = true;
            this.lstBaudRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200"});
            this.lstBaudRate.Location = new System.Drawing.Point(27, 101);
            this.lstBaudRate.Name = "lstBaudRate";
            this.lstBaudRate.Size = new System.Drawing.Size(66, 21);
            this.lstBaudRate.TabIndex = 17;
            // 
            // lstParityBit
            // 
            this.lstParityBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstParityBit.FormattingEnabled = true;
            this.lstParityBit.Items.AddRange(new object[] {
            "N",
            "O",
            "E"});
            this.lstParityBit.Location = new System.Drawing.Point(27, 150);
            this.lstParityBit.Name = "lstParityBit";
            this.lstParityBit.Size = new System.Drawing.Size(66, 21);
            this.lstParityBit.TabIndex = 16;
            // 
            // lstDataBits
            // 
            this.lstDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstDataBits.FormattingEnabled = true;
            this.lstDataBits.Items.AddRange(new object[] {
            "7",
            "8"});
            this.lstDataBits.Location = new System.Drawing.Point(109, 101);
            this.lstDataBits.Name = "lstDataBits";
            this.lstDataBits.Size = new System.Drawing.Size(66, 21);
            this.lstDataBits.TabIndex = 15;
            // 
            // lblStopBits
            // 
            this.lblStopBits.AutoSize = true;
            this.lblStopBits.Location = new System.Drawing.Point(106, 134);
            this.lblStopBits.Name = "lblStopBits";
            this.lblStopBits.Size = new System.Drawing.Size(52, 13);
            this.lblStopBits.TabIndex = 14;
            this.lblStopBits.Text = "Stop Bits:";
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.Location = new System.Drawing.Point(24, 85);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(61, 13);
            this.lblBaudRate.TabIndex = 13;
            this.lblBaudRate.Text = "Baud Rate:";
            // 
            // lblParityBit
            // 
            this.lblParityBit.AutoSize = true;
            this.lblParityBit.Location = new System.Drawing.Point(24, 134);
            this.lblParityBit.Name = "lblParityBit";
            this.lblParityBit.Size = new System.Drawing.Size(51, 13);
            this.lblParityBit.TabIndex = 12;
            this.lblParityBit.Text = "Parity Bit:";
            // 
            // lblDataBits
            // 
            this.lblDataBits.AutoSize = true;
            this.lblDataBits.Location = new System.Drawing.Point(108, 85);
            this.lblDataBits.Name = "lblDataBits";
            this.lblDataBits.Size = new System.Drawing.Size(53, 13);
            this.lblDataBits.TabIndex = 11;
            this.lblDataBits.Text = "Data Bits:";
            // 
            // lstPort
            // 
            this.lstPort.DisplayMember = "1";
            this.lstPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstPort.FormattingEnabled = true;
            this.lstPort.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.lstPort.Location = new System.Drawing.Point(27, 47);
            this.lstPort.Name = "lstPort";
            this.lstPort.Size = new System.Drawing.Size(148, 21);
            this.lstPort.TabIndex = 10;
            // 
            // lblSerialPort
            // 
            this.lblSerialPort.AutoSize = true;
            this.lblSerialPort.Location = new System.Drawing.Point(24, 31);
            this.lblSerialPort.Name = "lblSerialPort";
            this.lblSerialPort.Size = new System.Drawing.Size(58, 13);
            this.lblSerialPort.TabIndex = 6;
            this.lblSerialPort.Text = "Serial Port:";
            // 
            // grpScaleData
            // 
            this.grpScaleData.Controls.Add(this.lblZero);
            this.grpScaleData.Controls.Add(this.btnZero);
            this.grpScaleData.Controls.Add(this.txtWeight);
            this.grpScaleData.Location = new System.Drawing.Point(40, 37);
            this.grpScaleData.Name = "grpScaleData";
            this.grpScaleData.Size = new System.Drawing.Size(220, 112);
            this.grpScaleData.TabIndex = 16;
            this.grpScaleData.TabStop = false;
            this.grpScaleData.Text = "Scale Data";
            // 
            // lblZero
            // 
            this.lblZero.AutoSize = true;
            this.lblZero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZero.ForeColor = System.Drawing.Color.Red;
            this.lblZero.Location = new System.Drawing.Point(23, 36);
            this.lblZero.Name = "lblZero";
            this.lblZero.Size = new System.Drawing.Size(28, 13);
            this.lblZero.TabIndex = 13;
            this.lblZero.Text = ">0<";
            this.lblZero.Visible = false;
            // 
            // btnZero
            // 
            this.btnZero.AutoSize = true;
            this.btnZero.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnZero.Location = new System.Drawing.Point(150, 63);
            this.btnZero.Name = "btnZero";
            this.btnZero.Size = new System.Drawing.Size(47, 23);
            this.btnZero.TabIndex = 1;
            this.btnZero.Text = "ZERO";
            this.btnZero.UseVisualStyleBackColor = true;
            this.btnZero.Click += new System.EventHandler(this.btnZero_Click);
            // 
            // txtWeight
            // 
            this.txtWeight.BackColor = System.Drawing.SystemColors.Window;
            this.txtWeight.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWeight.Location = new System.Drawing.Point(55, 31);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.ReadOnly = true;
            this.txtWeight.Size = new System.Drawing.Size(142, 26);
            this.txtWeight.TabIndex = 0;
            this.txtWeight.Text = "X.XX";
            this.txtWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpScaleStatus
            // 
            this.grpScaleStatus.Controls.Add(this.txtStatus);
            this.grpScaleStatus.Location = new System.Drawing.Point(40, 155);
            this.grpScaleStatus.Name = "grpScaleStatus";
            this.grpScaleStatus.Size = new System.Drawing.Size(220, 83);
            this.grpScaleStatus.TabIndex = 17;
            this.grpScaleStatus.TabStop = false;
            this.grpScaleStatus.Text = "Scale Status";
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(32, 32);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(165, 20);
            this.txtStatus.TabIndex = 1;
            // 
            // MAIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 327);
            this.Controls.Add(this.grpScaleStatus);
            this.Controls.Add(this.grpScaleData);
            this.Controls.Add(this.grpSerialSettings);
            this.Controls.Add(this.buttonScaleClosed);
            this.Controls.Add(this.buttonScaleOpen);
            this.Controls.Add(this.pictureBoxALNEREX);
            this.Controls.Add(this.axWTComm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "MAIN";
            this.Text = "WTComm Test";
            this.Load += new System.EventHandler(this.MAIN_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MAIN_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.axWTComm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxALNEREX)).EndInit();
            this.grpSerialSettings.ResumeLayout(false);
            this.grpSerialSettings.PerformLayout();
            this.grpScaleData.ResumeLayout(false);
            this.grpScaleData.PerformLayout();
            this.grpScaleStatus.ResumeLayout(false);
            this.grpScaleStatus.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AxWTComm_OCX.AxWTComm axWTComm;
        private System.Windows.Forms.PictureBox pictureBoxALNEREX;
        private System.Windows.Forms.Button buttonScaleClosed;
        private System.Windows.Forms.Button buttonScaleOpen;
        private System.Windows.Forms.GroupBox grpSerialSettings;
        private System.Windows.Forms.Label lblSerialPort;
        private System.Windows.Forms.ComboBox lstPort;
        private System.Windows.Forms.ComboBox lstStopBits;
        private System.Windows.Forms.ComboBox lstBaudRate;
        private System.Windows.Forms.ComboBox lstParityBit;
        private System.Windows.Forms.ComboBox lstDataBits;
        private System.Windows.Forms.Label lblStopBits;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.Label lblParityBit;
        private System.Windows.Forms.Label lblDataBits;
        private System.Windows.Forms.GroupBox grpScaleData;
        private System.Windows.Forms.TextBox txtWeight;
        private System.Windows.Forms.GroupBox grpScaleStatus;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Button btnZero;
        private System.Windows.Forms.Label lblZero;
    }
}
