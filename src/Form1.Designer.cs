namespace Dalveria.LogClientApp
{
    partial class Form1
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.privateKeySrcTxt = new System.Windows.Forms.TextBox();
            this.destinationFolderTxt = new System.Windows.Forms.TextBox();
            this.privateKeySrcBtn = new System.Windows.Forms.Button();
            this.destinationFolderBtn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.typeTextRadioBtn = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.headertext = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.exitlbl = new System.Windows.Forms.Label();
            this.extractnowBtn = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.status_label = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.statustext = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.password = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.username = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.checkLogFile = new System.Windows.Forms.Button();
            this.datepicker = new System.Windows.Forms.DateTimePicker();
            this.returnmsg = new System.Windows.Forms.TextBox();
            this.verifyuser = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.verifyresult = new System.Windows.Forms.TextBox();
            this.devices = new System.Windows.Forms.ComboBox();
            this.progressresult = new System.Windows.Forms.TextBox();
            this.loadingpic = new System.Windows.Forms.PictureBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.loadingpic2 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadingpic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadingpic2)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft PhagsPa", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label2.Location = new System.Drawing.Point(44, 440);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "Özel Anahtar : ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft PhagsPa", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label3.Location = new System.Drawing.Point(44, 492);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "Hedef Dizin : ";
            // 
            // privateKeySrcTxt
            // 
            this.privateKeySrcTxt.BackColor = System.Drawing.SystemColors.ControlLight;
            this.privateKeySrcTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.privateKeySrcTxt.Location = new System.Drawing.Point(193, 443);
            this.privateKeySrcTxt.Name = "privateKeySrcTxt";
            this.privateKeySrcTxt.Size = new System.Drawing.Size(396, 20);
            this.privateKeySrcTxt.TabIndex = 7;
            // 
            // destinationFolderTxt
            // 
            this.destinationFolderTxt.BackColor = System.Drawing.SystemColors.ControlLight;
            this.destinationFolderTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.destinationFolderTxt.Location = new System.Drawing.Point(193, 494);
            this.destinationFolderTxt.Name = "destinationFolderTxt";
            this.destinationFolderTxt.Size = new System.Drawing.Size(396, 20);
            this.destinationFolderTxt.TabIndex = 9;
            // 
            // privateKeySrcBtn
            // 
            this.privateKeySrcBtn.BackColor = System.Drawing.Color.DarkSlateGray;
            this.privateKeySrcBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.privateKeySrcBtn.FlatAppearance.BorderSize = 0;
            this.privateKeySrcBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.privateKeySrcBtn.ForeColor = System.Drawing.Color.White;
            this.privateKeySrcBtn.Location = new System.Drawing.Point(606, 438);
            this.privateKeySrcBtn.Name = "privateKeySrcBtn";
            this.privateKeySrcBtn.Size = new System.Drawing.Size(118, 27);
            this.privateKeySrcBtn.TabIndex = 8;
            this.privateKeySrcBtn.Text = "Anahtar Seç";
            this.privateKeySrcBtn.UseVisualStyleBackColor = false;
            this.privateKeySrcBtn.Click += new System.EventHandler(this.privateKeySrcBtn_Click);
            // 
            // destinationFolderBtn
            // 
            this.destinationFolderBtn.BackColor = System.Drawing.Color.DarkSlateGray;
            this.destinationFolderBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.destinationFolderBtn.FlatAppearance.BorderSize = 0;
            this.destinationFolderBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.destinationFolderBtn.ForeColor = System.Drawing.Color.White;
            this.destinationFolderBtn.Location = new System.Drawing.Point(606, 490);
            this.destinationFolderBtn.Name = "destinationFolderBtn";
            this.destinationFolderBtn.Size = new System.Drawing.Size(118, 27);
            this.destinationFolderBtn.TabIndex = 10;
            this.destinationFolderBtn.Text = "Klasör Seç";
            this.destinationFolderBtn.UseVisualStyleBackColor = false;
            this.destinationFolderBtn.Click += new System.EventHandler(this.destinationFolderBtn_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.typeTextRadioBtn);
            this.panel1.Location = new System.Drawing.Point(1, 23);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.panel1.Size = new System.Drawing.Size(392, 51);
            this.panel1.TabIndex = 13;
            // 
            // typeTextRadioBtn
            // 
            this.typeTextRadioBtn.AutoSize = true;
            this.typeTextRadioBtn.Checked = true;
            this.typeTextRadioBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.typeTextRadioBtn.Location = new System.Drawing.Point(30, 0);
            this.typeTextRadioBtn.Name = "typeTextRadioBtn";
            this.typeTextRadioBtn.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.typeTextRadioBtn.Size = new System.Drawing.Size(61, 51);
            this.typeTextRadioBtn.TabIndex = 14;
            this.typeTextRadioBtn.TabStop = true;
            this.typeTextRadioBtn.Text = "Text";
            this.typeTextRadioBtn.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DimGray;
            this.panel2.Controls.Add(this.headertext);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.exitlbl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(735, 31);
            this.panel2.TabIndex = 14;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            // 
            // headertext
            // 
            this.headertext.AutoSize = true;
            this.headertext.Font = new System.Drawing.Font("Microsoft PhagsPa", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.headertext.ForeColor = System.Drawing.Color.White;
            this.headertext.Location = new System.Drawing.Point(11, 4);
            this.headertext.Name = "headertext";
            this.headertext.Size = new System.Drawing.Size(0, 20);
            this.headertext.TabIndex = 44;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(8, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0, 20);
            this.label6.TabIndex = 1;
            // 
            // exitlbl
            // 
            this.exitlbl.AutoSize = true;
            this.exitlbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.exitlbl.Dock = System.Windows.Forms.DockStyle.Right;
            this.exitlbl.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.exitlbl.Location = new System.Drawing.Point(711, 0);
            this.exitlbl.Margin = new System.Windows.Forms.Padding(3, 0, 6, 0);
            this.exitlbl.Name = "exitlbl";
            this.exitlbl.Padding = new System.Windows.Forms.Padding(0, 4, 6, 0);
            this.exitlbl.Size = new System.Drawing.Size(24, 24);
            this.exitlbl.TabIndex = 0;
            this.exitlbl.Text = "X";
            this.exitlbl.Click += new System.EventHandler(this.exitlbl_Click);
            // 
            // extractnowBtn
            // 
            this.extractnowBtn.BackColor = System.Drawing.Color.SeaGreen;
            this.extractnowBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.extractnowBtn.FlatAppearance.BorderSize = 0;
            this.extractnowBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.extractnowBtn.Font = new System.Drawing.Font("Microsoft PhagsPa", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.extractnowBtn.ForeColor = System.Drawing.Color.White;
            this.extractnowBtn.Location = new System.Drawing.Point(193, 646);
            this.extractnowBtn.Name = "extractnowBtn";
            this.extractnowBtn.Size = new System.Drawing.Size(396, 34);
            this.extractnowBtn.TabIndex = 11;
            this.extractnowBtn.Text = "Çıkar";
            this.extractnowBtn.UseVisualStyleBackColor = false;
            this.extractnowBtn.Visible = false;
            this.extractnowBtn.Click += new System.EventHandler(this.extractnowBtn_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(252, 696);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(336, 23);
            this.progressBar1.TabIndex = 16;
            this.progressBar1.Visible = false;
            // 
            // status_label
            // 
            this.status_label.AutoSize = true;
            this.status_label.Font = new System.Drawing.Font("Microsoft PhagsPa", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.status_label.Location = new System.Drawing.Point(192, 696);
            this.status_label.Name = "status_label";
            this.status_label.Size = new System.Drawing.Size(54, 20);
            this.status_label.TabIndex = 17;
            this.status_label.Text = "Durum";
            this.status_label.Visible = false;
            this.status_label.Click += new System.EventHandler(this.status_label_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Silver;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 31);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1, 787);
            this.panel3.TabIndex = 18;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Silver;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(734, 31);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1, 787);
            this.panel4.TabIndex = 19;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Silver;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(1, 817);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(733, 1);
            this.panel5.TabIndex = 20;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(192, 538);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(396, 85);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Format";
            // 
            // statustext
            // 
            this.statustext.AutoSize = true;
            this.statustext.Location = new System.Drawing.Point(192, 592);
            this.statustext.Name = "statustext";
            this.statustext.Size = new System.Drawing.Size(0, 20);
            this.statustext.TabIndex = 22;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft PhagsPa", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label4.Location = new System.Drawing.Point(43, 315);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 20);
            this.label4.TabIndex = 24;
            this.label4.Text = "Tarih :";
            // 
            // password
            // 
            this.password.BackColor = System.Drawing.SystemColors.ControlLight;
            this.password.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.password.Location = new System.Drawing.Point(193, 119);
            this.password.Name = "password";
            this.password.Size = new System.Drawing.Size(396, 20);
            this.password.TabIndex = 2;
            this.password.TextChanged += new System.EventHandler(this.password_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft PhagsPa", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label5.Location = new System.Drawing.Point(44, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 20);
            this.label5.TabIndex = 27;
            this.label5.Text = "Şifre :";
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // username
            // 
            this.username.BackColor = System.Drawing.SystemColors.ControlLight;
            this.username.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.username.Location = new System.Drawing.Point(193, 73);
            this.username.Name = "username";
            this.username.Size = new System.Drawing.Size(396, 20);
            this.username.TabIndex = 1;
            this.username.TextChanged += new System.EventHandler(this.username_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft PhagsPa", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label7.Location = new System.Drawing.Point(44, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(99, 20);
            this.label7.TabIndex = 30;
            this.label7.Text = "Kullanıcı Adı :";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // checkLogFile
            // 
            this.checkLogFile.BackColor = System.Drawing.Color.SeaGreen;
            this.checkLogFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkLogFile.FlatAppearance.BorderSize = 0;
            this.checkLogFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkLogFile.Font = new System.Drawing.Font("Microsoft PhagsPa", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.checkLogFile.ForeColor = System.Drawing.Color.White;
            this.checkLogFile.Location = new System.Drawing.Point(192, 358);
            this.checkLogFile.Name = "checkLogFile";
            this.checkLogFile.Size = new System.Drawing.Size(396, 34);
            this.checkLogFile.TabIndex = 6;
            this.checkLogFile.Text = "Ara";
            this.checkLogFile.UseVisualStyleBackColor = false;
            this.checkLogFile.Visible = false;
            this.checkLogFile.Click += new System.EventHandler(this.checkLogFile_Click);
            // 
            // datepicker
            // 
            this.datepicker.Location = new System.Drawing.Point(192, 308);
            this.datepicker.Name = "datepicker";
            this.datepicker.Size = new System.Drawing.Size(397, 27);
            this.datepicker.TabIndex = 5;
            this.datepicker.ValueChanged += new System.EventHandler(this.datepicker_ValueChanged);
            // 
            // returnmsg
            // 
            this.returnmsg.Location = new System.Drawing.Point(192, 398);
            this.returnmsg.Name = "returnmsg";
            this.returnmsg.Size = new System.Drawing.Size(396, 27);
            this.returnmsg.TabIndex = 36;
            this.returnmsg.Visible = false;
            // 
            // verifyuser
            // 
            this.verifyuser.BackColor = System.Drawing.Color.SeaGreen;
            this.verifyuser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.verifyuser.FlatAppearance.BorderSize = 0;
            this.verifyuser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.verifyuser.Font = new System.Drawing.Font("Microsoft PhagsPa", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.verifyuser.ForeColor = System.Drawing.Color.White;
            this.verifyuser.Location = new System.Drawing.Point(193, 160);
            this.verifyuser.Name = "verifyuser";
            this.verifyuser.Size = new System.Drawing.Size(396, 34);
            this.verifyuser.TabIndex = 3;
            this.verifyuser.Text = "Doğrula";
            this.verifyuser.UseVisualStyleBackColor = false;
            this.verifyuser.Click += new System.EventHandler(this.verifyuser_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft PhagsPa", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label1.Location = new System.Drawing.Point(44, 266);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 20);
            this.label1.TabIndex = 38;
            this.label1.Text = "Cihazlar : ";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // verifyresult
            // 
            this.verifyresult.Location = new System.Drawing.Point(193, 200);
            this.verifyresult.Name = "verifyresult";
            this.verifyresult.Size = new System.Drawing.Size(396, 27);
            this.verifyresult.TabIndex = 39;
            this.verifyresult.Visible = false;
            // 
            // devices
            // 
            this.devices.FormattingEnabled = true;
            this.devices.Location = new System.Drawing.Point(192, 258);
            this.devices.Name = "devices";
            this.devices.Size = new System.Drawing.Size(397, 28);
            this.devices.TabIndex = 4;
            // 
            // progressresult
            // 
            this.progressresult.Location = new System.Drawing.Point(193, 741);
            this.progressresult.Name = "progressresult";
            this.progressresult.Size = new System.Drawing.Size(396, 27);
            this.progressresult.TabIndex = 41;
            this.progressresult.Visible = false;
            // 
            // loadingpic
            // 
            this.loadingpic.Image = ((System.Drawing.Image)(resources.GetObject("loadingpic.Image")));
            this.loadingpic.Location = new System.Drawing.Point(367, 200);
            this.loadingpic.Name = "loadingpic";
            this.loadingpic.Size = new System.Drawing.Size(46, 34);
            this.loadingpic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.loadingpic.TabIndex = 42;
            this.loadingpic.TabStop = false;
            this.loadingpic.Visible = false;
            // 
            // loadingpic2
            // 
            this.loadingpic2.Image = ((System.Drawing.Image)(resources.GetObject("loadingpic2.Image")));
            this.loadingpic2.Location = new System.Drawing.Point(367, 398);
            this.loadingpic2.Name = "loadingpic2";
            this.loadingpic2.Size = new System.Drawing.Size(46, 34);
            this.loadingpic2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.loadingpic2.TabIndex = 43;
            this.loadingpic2.TabStop = false;
            this.loadingpic2.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(735, 818);
            this.Controls.Add(this.loadingpic2);
            this.Controls.Add(this.loadingpic);
            this.Controls.Add(this.progressresult);
            this.Controls.Add(this.devices);
            this.Controls.Add(this.verifyresult);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.verifyuser);
            this.Controls.Add(this.returnmsg);
            this.Controls.Add(this.datepicker);
            this.Controls.Add(this.checkLogFile);
            this.Controls.Add(this.username);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.password);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.statustext);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.status_label);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.extractnowBtn);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.destinationFolderBtn);
            this.Controls.Add(this.privateKeySrcBtn);
            this.Controls.Add(this.destinationFolderTxt);
            this.Controls.Add(this.privateKeySrcTxt);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Microsoft PhagsPa", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadingpic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadingpic2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox privateKeySrcTxt;
        private System.Windows.Forms.TextBox destinationFolderTxt;
        private System.Windows.Forms.Button privateKeySrcBtn;
        private System.Windows.Forms.Button destinationFolderBtn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton typeTextRadioBtn;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label exitlbl;
        private System.Windows.Forms.Button extractnowBtn;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label status_label;
        private System.Windows.Forms.Label statustext;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox password;
        private System.Windows.Forms.TextBox username;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button checkLogFile;
        private System.Windows.Forms.DateTimePicker datepicker;
        private System.Windows.Forms.TextBox returnmsg;
        private System.Windows.Forms.Button verifyuser;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox verifyresult;
        private System.Windows.Forms.ComboBox devices;
        private System.Windows.Forms.TextBox progressresult;
        private System.Windows.Forms.PictureBox loadingpic;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.PictureBox loadingpic2;
        private System.Windows.Forms.Label headertext;
    }
}
