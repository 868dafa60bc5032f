namespace CameraS88
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLabel_Bottom = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.SButton_Close = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.SButton_Start = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.SButton_Dic = new System.Windows.Forms.ToolStripButton();
            this.SButton_saveimage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.CBox_CameraList = new System.Windows.Forms.ToolStripComboBox();
            this.SButton_Config = new System.Windows.Forms.ToolStripButton();
            this.timerInterval = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Location = new System.Drawing.Point(0, 37);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(664, 482);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            this.pictureBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDoubleClick);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel_Bottom});
            this.statusStrip1.Location = new System.Drawing.Point(0, 522);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(664, 23);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusLabel_Bottom
            // 
            this.StatusLabel_Bottom.Name = "StatusLabel_Bottom";
            this.StatusLabel_Bottom.Size = new System.Drawing.Size(198, 18);
            this.StatusLabel_Bottom.Text = "Camera S88 for Desktop Station";
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SButton_Close,
            this.toolStripSeparator1,
            this.SButton_Start,
            this.toolStripSeparator2,
            this.SButton_Dic,
            this.SButton_saveimage,
            this.toolStripSeparator3,
            this.CBox_CameraList,
            this.SButton_Config});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(664, 34);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // SButton_Close
            // 
            this.SButton_Close.AutoSize = false;
            this.SButton_Close.Image = ((System.Drawing.Image)(resources.GetObject("SButton_Close.Image")));
            this.SButton_Close.ImageTransparentColor = System.Drawing.Color.Lime;
            this.SButton_Close.Name = "SButton_Close";
            this.SButton_Close.Size = new System.Drawing.Size(59, 32);
            this.SButton_Close.Text = "Close";
            this.SButton_Close.Click += new System.EventHandler(this.SButton_Close_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AutoSize = false;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 33);
            // 
            // SButton_Start
            // 
            this.SButton_Start.AutoSize = false;
            this.SButton_Start.Image = ((System.Drawing.Image)(resources.GetObject("SButton_Start.Image")));
            this.SButton_Start.ImageTransparentColor = System.Drawing.Color.Lime;
            this.SButton_Start.Name = "SButton_Start";
            this.SButton_Start.Size = new System.Drawing.Size(58, 32);
            this.SButton_Start.Text = "Start";
            this.SButton_Start.Click += new System.EventHandler(this.SButton_Start_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AutoSize = false;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 33);
            // 
            // SButton_Dic
            // 
            this.SButton_Dic.AutoSize = false;
            this.SButton_Dic.Image = ((System.Drawing.Image)(resources.GetObject("SButton_Dic.Image")));
            this.SButton_Dic.ImageTransparentColor = System.Drawing.Color.Lime;
            this.SButton_Dic.Name = "SButton_Dic";
            this.SButton_Dic.Size = new System.Drawing.Size(76, 32);
            this.SButton_Dic.Text = "Register";
            this.SButton_Dic.Click += new System.EventHandler(this.SButton_Dic_Click);
            // 
            // SButton_saveimage
            // 
            this.SButton_saveimage.AutoSize = false;
            this.SButton_saveimage.Image = ((System.Drawing.Image)(resources.GetObject("SButton_saveimage.Image")));
            this.SButton_saveimage.ImageTransparentColor = System.Drawing.Color.Lime;
            this.SButton_saveimage.Name = "SButton_saveimage";
            this.SButton_saveimage.Size = new System.Drawing.Size(58, 32);
            this.SButton_saveimage.Text = "Save";
            this.SButton_saveimage.Click += new System.EventHandler(this.SButton_saveimage_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AutoSize = false;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 33);
            // 
            // CBox_CameraList
            // 
            this.CBox_CameraList.AutoSize = false;
            this.CBox_CameraList.Name = "CBox_CameraList";
            this.CBox_CameraList.Size = new System.Drawing.Size(200, 26);
            this.CBox_CameraList.Visible = false;
            // 
            // SButton_Config
            // 
            this.SButton_Config.AutoSize = false;
            this.SButton_Config.Image = ((System.Drawing.Image)(resources.GetObject("SButton_Config.Image")));
            this.SButton_Config.ImageTransparentColor = System.Drawing.Color.Lime;
            this.SButton_Config.Name = "SButton_Config";
            this.SButton_Config.Size = new System.Drawing.Size(72, 32);
            this.SButton_Config.Text = "Config";
            this.SButton_Config.Click += new System.EventHandler(this.SButton_Config_Click);
            // 
            // timerInterval
            // 
            this.timerInterval.Enabled = true;
            this.timerInterval.Interval = 500;
            this.timerInterval.Tick += new System.EventHandler(this.timerInterval_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 545);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Form1";
            this.Text = "Camera S88";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel_Bottom;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton SButton_Close;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton SButton_Config;
        private System.Windows.Forms.ToolStripButton SButton_Start;
        private System.Windows.Forms.ToolStripComboBox CBox_CameraList;
        private System.Windows.Forms.Timer timerInterval;
        private System.Windows.Forms.ToolStripButton SButton_Dic;
        private System.Windows.Forms.ToolStripButton SButton_saveimage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

    }
}
