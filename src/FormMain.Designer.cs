namespace velveMex
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb01 = new System.Windows.Forms.GroupBox();
            this.bBrowse = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbNgPath = new System.Windows.Forms.TextBox();
            this.gb02 = new System.Windows.Forms.GroupBox();
            this.tbInsertSql = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbCreateSql = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbConnectionString = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbProvider = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bImport = new System.Windows.Forms.Button();
            this.fbd01 = new System.Windows.Forms.FolderBrowserDialog();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.bShowHideLog = new System.Windows.Forms.Button();
            this.lLastEvent = new System.Windows.Forms.Label();
            this.gb01.SuspendLayout();
            this.gb02.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb01
            // 
            this.gb01.Controls.Add(this.bBrowse);
            this.gb01.Controls.Add(this.label1);
            this.gb01.Controls.Add(this.tbNgPath);
            this.gb01.Location = new System.Drawing.Point(12, 12);
            this.gb01.Name = "gb01";
            this.gb01.Size = new System.Drawing.Size(570, 48);
            this.gb01.TabIndex = 0;
            this.gb01.TabStop = false;
            this.gb01.Text = "Ozeki NG";
            // 
            // bBrowse
            // 
            this.bBrowse.Location = new System.Drawing.Point(528, 17);
            this.bBrowse.Name = "bBrowse";
            this.bBrowse.Size = new System.Drawing.Size(30, 23);
            this.bBrowse.TabIndex = 2;
            this.bBrowse.Text = "...";
            this.bBrowse.UseVisualStyleBackColor = true;
            this.bBrowse.Click += new System.EventHandler(this.bBrowse_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Path:";
            // 
            // tbNgPath
            // 
            this.tbNgPath.Location = new System.Drawing.Point(90, 19);
            this.tbNgPath.Name = "tbNgPath";
            this.tbNgPath.ReadOnly = true;
            this.tbNgPath.Size = new System.Drawing.Size(432, 20);
            this.tbNgPath.TabIndex = 0;
            this.tbNgPath.TextChanged += new System.EventHandler(this.tbNgPath_TextChanged);
            // 
            // gb02
            // 
            this.gb02.Controls.Add(this.tbInsertSql);
            this.gb02.Controls.Add(this.label5);
            this.gb02.Controls.Add(this.tbCreateSql);
            this.gb02.Controls.Add(this.label4);
            this.gb02.Controls.Add(this.tbConnectionString);
            this.gb02.Controls.Add(this.label3);
            this.gb02.Controls.Add(this.cbProvider);
            this.gb02.Controls.Add(this.label2);
            this.gb02.Location = new System.Drawing.Point(12, 66);
            this.gb02.Name = "gb02";
            this.gb02.Size = new System.Drawing.Size(570, 258);
            this.gb02.TabIndex = 1;
            this.gb02.TabStop = false;
            this.gb02.Text = "Database connection";
            // 
            // tbInsertSql
            // 
            this.tbInsertSql.Location = new System.Drawing.Point(36, 201);
            this.tbInsertSql.Multiline = true;
            this.tbInsertSql.Name = "tbInsertSql";
            this.tbInsertSql.Size = new System.Drawing.Size(522, 49);
            this.tbInsertSql.TabIndex = 9;
            this.tbInsertSql.TextChanged += new System.EventHandler(this.tbInsertSql_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 185);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Message Insert sql:";
            // 
            // tbCreateSql
            // 
            this.tbCreateSql.Location = new System.Drawing.Point(36, 133);
            this.tbCreateSql.Multiline = true;
            this.tbCreateSql.Name = "tbCreateSql";
            this.tbCreateSql.Size = new System.Drawing.Size(522, 49);
            this.tbCreateSql.TabIndex = 7;
            this.tbCreateSql.TextChanged += new System.EventHandler(this.tbCreateSql_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Table create sql:";
            // 
            // tbConnectionString
            // 
            this.tbConnectionString.Location = new System.Drawing.Point(36, 65);
            this.tbConnectionString.Multiline = true;
            this.tbConnectionString.Name = "tbConnectionString";
            this.tbConnectionString.Size = new System.Drawing.Size(522, 49);
            this.tbConnectionString.TabIndex = 5;
            this.tbConnectionString.TextChanged += new System.EventHandler(this.tbConnectionString_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Connection string:";
            // 
            // cbProvider
            // 
            this.cbProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProvider.FormattingEnabled = true;
            this.cbProvider.Items.AddRange(new object[] {
            "Odbc",
            "OleDb",
            "Oracle",
            "SQLServer"});
            this.cbProvider.Location = new System.Drawing.Point(161, 19);
            this.cbProvider.Name = "cbProvider";
            this.cbProvider.Size = new System.Drawing.Size(121, 21);
            this.cbProvider.TabIndex = 3;
            this.cbProvider.TextChanged += new System.EventHandler(this.cbProvider_TextChanged);
            this.cbProvider.SelectedIndexChanged += new System.EventHandler(this.cbProvider_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Connection type:";
            // 
            // bImport
            // 
            this.bImport.Location = new System.Drawing.Point(507, 330);
            this.bImport.Name = "bImport";
            this.bImport.Size = new System.Drawing.Size(75, 23);
            this.bImport.TabIndex = 2;
            this.bImport.Text = "Import";
            this.bImport.UseVisualStyleBackColor = true;
            this.bImport.Click += new System.EventHandler(this.bImport_Click);
            // 
            // fbd01
            // 
            this.fbd01.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.fbd01.ShowNewFolderButton = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(114, 330);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(387, 23);
            this.progressBar1.TabIndex = 3;
            // 
            // bShowHideLog
            // 
            this.bShowHideLog.Location = new System.Drawing.Point(12, 330);
            this.bShowHideLog.Name = "bShowHideLog";
            this.bShowHideLog.Size = new System.Drawing.Size(96, 23);
            this.bShowHideLog.TabIndex = 4;
            this.bShowHideLog.Text = "Show / hide log";
            this.bShowHideLog.UseVisualStyleBackColor = true;
            this.bShowHideLog.Click += new System.EventHandler(this.bShowHideLog_Click);
            // 
            // lLastEvent
            // 
            this.lLastEvent.AutoSize = true;
            this.lLastEvent.Location = new System.Drawing.Point(12, 358);
            this.lLastEvent.Name = "lLastEvent";
            this.lLastEvent.Size = new System.Drawing.Size(60, 13);
            this.lLastEvent.TabIndex = 5;
            this.lLastEvent.Text = "Last event:";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 380);
            this.Controls.Add(this.lLastEvent);
            this.Controls.Add(this.bShowHideLog);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.bImport);
            this.Controls.Add(this.gb02);
            this.Controls.Add(this.gb01);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.Text = "Import";
            this.gb01.ResumeLayout(false);
            this.gb01.PerformLayout();
            this.gb02.ResumeLayout(false);
            this.gb02.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gb01;
        private System.Windows.Forms.GroupBox gb02;
        private System.Windows.Forms.Button bImport;
        private System.Windows.Forms.FolderBrowserDialog fbd01;
        private System.Windows.Forms.Button bBrowse;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbNgPath;
        private System.Windows.Forms.TextBox tbConnectionString;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbProvider;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbCreateSql;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbInsertSql;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button bShowHideLog;
        private System.Windows.Forms.Label lLastEvent;
    }
}
