namespace ClientValidationTool
{
    partial class ValidationForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidationForm));
            this.btnValidate = new System.Windows.Forms.Button();
            this.lblValidationResults = new System.Windows.Forms.GroupBox();
            this.gdvErrors = new System.Windows.Forms.DataGridView();
            this.columErrorSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columRecordID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columErrorCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columErrorDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SourceId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExport = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnChangeLanguage = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsErrorsCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsErrorsCountNumber = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.lblUploadFile = new System.Windows.Forms.Label();
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblValidationResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdvErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnValidate
            // 
            this.btnValidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnValidate.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.btnValidate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnValidate.ForeColor = System.Drawing.Color.White;
            this.btnValidate.Location = new System.Drawing.Point(904, 101);
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Size = new System.Drawing.Size(75, 23);
            this.btnValidate.TabIndex = 2;
            this.btnValidate.Text = "Validate";
            this.btnValidate.UseVisualStyleBackColor = false;
            this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
            // 
            // lblValidationResults
            // 
            this.lblValidationResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValidationResults.Controls.Add(this.gdvErrors);
            this.lblValidationResults.ForeColor = System.Drawing.Color.DimGray;
            this.lblValidationResults.Location = new System.Drawing.Point(0, 128);
            this.lblValidationResults.Name = "lblValidationResults";
            this.lblValidationResults.Size = new System.Drawing.Size(981, 306);
            this.lblValidationResults.TabIndex = 1;
            this.lblValidationResults.TabStop = false;
            this.lblValidationResults.Text = "Validation Results";
            // 
            // gdvErrors
            // 
            this.gdvErrors.AllowUserToAddRows = false;
            this.gdvErrors.AllowUserToDeleteRows = false;
            this.gdvErrors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gdvErrors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columErrorSource,
            this.columRecordID,
            this.columErrorCode,
            this.columErrorDescription,
            this.SourceId});
            this.gdvErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdvErrors.Location = new System.Drawing.Point(3, 16);
            this.gdvErrors.Name = "gdvErrors";
            this.gdvErrors.ReadOnly = true;
            this.gdvErrors.RowHeadersWidth = 10;
            this.gdvErrors.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gdvErrors.Size = new System.Drawing.Size(975, 287);
            this.gdvErrors.TabIndex = 0;
            // 
            // columErrorSource
            // 
            this.columErrorSource.DataPropertyName = "Source";
            this.columErrorSource.HeaderText = "Error Source";
            this.columErrorSource.Name = "columErrorSource";
            this.columErrorSource.ReadOnly = true;
            // 
            // columRecordID
            // 
            this.columRecordID.DataPropertyName = "RecordId";
            this.columRecordID.HeaderText = "Record ID";
            this.columRecordID.Name = "columRecordID";
            this.columRecordID.ReadOnly = true;
            this.columRecordID.Width = 150;
            // 
            // columErrorCode
            // 
            this.columErrorCode.DataPropertyName = "ErrorCode";
            this.columErrorCode.HeaderText = "Error Code";
            this.columErrorCode.Name = "columErrorCode";
            this.columErrorCode.ReadOnly = true;
            // 
            // columErrorDescription
            // 
            this.columErrorDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columErrorDescription.DataPropertyName = "ErrorDescription";
            this.columErrorDescription.HeaderText = "Error Description";
            this.columErrorDescription.Name = "columErrorDescription";
            this.columErrorDescription.ReadOnly = true;
            // 
            // SourceId
            // 
            this.SourceId.DataPropertyName = "SourceId";
            this.SourceId.HeaderText = "SourceId";
            this.SourceId.Name = "SourceId";
            this.SourceId.ReadOnly = true;
            this.SourceId.Visible = false;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.BackColor = System.Drawing.Color.CadetBlue;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Location = new System.Drawing.Point(826, 101);
            this.btnExport.Name = "btnExport";
            this.btnExport.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Visible = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "csv";
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "CSV Files |*.csv";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "CSV files|*.csv";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ClientValidationTool.Properties.Resources.wps_old;
            this.pictureBox1.Location = new System.Drawing.Point(0, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(203, 34);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // btnChangeLanguage
            // 
            this.btnChangeLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeLanguage.BackColor = System.Drawing.Color.SteelBlue;
            this.btnChangeLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChangeLanguage.ForeColor = System.Drawing.Color.White;
            this.btnChangeLanguage.Location = new System.Drawing.Point(922, 2);
            this.btnChangeLanguage.Name = "btnChangeLanguage";
            this.btnChangeLanguage.Size = new System.Drawing.Size(26, 23);
            this.btnChangeLanguage.TabIndex = 3;
            this.btnChangeLanguage.Text = "ع";
            this.btnChangeLanguage.UseVisualStyleBackColor = false;
            this.btnChangeLanguage.Click += new System.EventHandler(this.btnChangeLanguage_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsErrorsCount,
            this.tsErrorsCountNumber});
            this.statusStrip1.Location = new System.Drawing.Point(0, 431);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(981, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsErrorsCount
            // 
            this.tsErrorsCount.Name = "tsErrorsCount";
            this.tsErrorsCount.Size = new System.Drawing.Size(79, 17);
            this.tsErrorsCount.Text = "Errors Count :";
            // 
            // tsErrorsCountNumber
            // 
            this.tsErrorsCountNumber.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsErrorsCountNumber.Name = "tsErrorsCountNumber";
            this.tsErrorsCountNumber.Size = new System.Drawing.Size(14, 17);
            this.tsErrorsCountNumber.Text = "0";
            this.tsErrorsCountNumber.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.CadetBlue;
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.ForeColor = System.Drawing.Color.White;
            this.btnBrowse.Location = new System.Drawing.Point(903, 72);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(16, 73);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(887, 20);
            this.txtFilePath.TabIndex = 5;
            // 
            // lblUploadFile
            // 
            this.lblUploadFile.AutoSize = true;
            this.lblUploadFile.ForeColor = System.Drawing.Color.DimGray;
            this.lblUploadFile.Location = new System.Drawing.Point(19, 53);
            this.lblUploadFile.Name = "lblUploadFile";
            this.lblUploadFile.Size = new System.Drawing.Size(59, 13);
            this.lblUploadFile.TabIndex = 7;
            this.lblUploadFile.Text = "Upload File";
            // 
            // pbLoading
            // 
            this.pbLoading.Image = global::ClientValidationTool.Properties.Resources.loading;
            this.pbLoading.Location = new System.Drawing.Point(425, 12);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(130, 24);
            this.pbLoading.TabIndex = 8;
            this.pbLoading.TabStop = false;
            this.pbLoading.Visible = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = global::ClientValidationTool.Properties.Resources.info;
            this.pictureBox2.Location = new System.Drawing.Point(952, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(25, 23);
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox2, "About");
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // ValidationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(981, 453);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pbLoading);
            this.Controls.Add(this.lblUploadFile);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnValidate);
            this.Controls.Add(this.btnChangeLanguage);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.lblValidationResults);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ValidationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "::: WPS - SIF Validation Tool  :::";
            this.lblValidationResults.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdvErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnValidate;
        private System.Windows.Forms.GroupBox lblValidationResults;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.DataGridView gdvErrors;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnChangeLanguage;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsErrorsCount;
        private System.Windows.Forms.ToolStripStatusLabel tsErrorsCountNumber;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Label lblUploadFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn columErrorSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn columRecordID;
        private System.Windows.Forms.DataGridViewTextBoxColumn columErrorCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn columErrorDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn SourceId;
        private System.Windows.Forms.PictureBox pbLoading;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
