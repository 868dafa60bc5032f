namespace CameraS88
{
    partial class ConfigForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent ()
        {
            this.button_Ok = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.pBox_DicImage = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numUpDownBlockThreshold = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numUpDownMatchThreshold = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cBox_RotateType = new System.Windows.Forms.ComboBox();
            this.cBox_Mono = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numUpDown_SkipValue = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.cBox_Cameras = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_DicImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownBlockThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownMatchThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_SkipValue)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Ok
            // 
            this.button_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Ok.Location = new System.Drawing.Point(500, 262);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new System.Drawing.Size(75, 23);
            this.button_Ok.TabIndex = 0;
            this.button_Ok.Text = "Ok";
            this.button_Ok.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(591, 262);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // pBox_DicImage
            // 
            this.pBox_DicImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBox_DicImage.Location = new System.Drawing.Point(12, 12);
            this.pBox_DicImage.Name = "pBox_DicImage";
            this.pBox_DicImage.Size = new System.Drawing.Size(320, 240);
            this.pBox_DicImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBox_DicImage.TabIndex = 2;
            this.pBox_DicImage.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "Block threshold";
            // 
            // numUpDownBlockThreshold
            // 
            this.numUpDownBlockThreshold.Location = new System.Drawing.Point(200, 23);
            this.numUpDownBlockThreshold.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numUpDownBlockThreshold.Name = "numUpDownBlockThreshold";
            this.numUpDownBlockThreshold.Size = new System.Drawing.Size(81, 19);
            this.numUpDownBlockThreshold.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "Match threshold";
            // 
            // numUpDownMatchThreshold
            // 
            this.numUpDownMatchThreshold.Location = new System.Drawing.Point(200, 51);
            this.numUpDownMatchThreshold.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUpDownMatchThreshold.Name = "numUpDownMatchThreshold";
            this.numUpDownMatchThreshold.Size = new System.Drawing.Size(81, 19);
            this.numUpDownMatchThreshold.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "Rotate";
            // 
            // cBox_RotateType
            // 
            this.cBox_RotateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_RotateType.Items.AddRange(new object[] {
            "None",
            "Flip horizontally",
            "Rotate 180",
            "Rotate 180 and flip horizontally"});
            this.cBox_RotateType.Location = new System.Drawing.Point(100, 78);
            this.cBox_RotateType.Name = "cBox_RotateType";
            this.cBox_RotateType.Size = new System.Drawing.Size(181, 20);
            this.cBox_RotateType.TabIndex = 8;
            // 
            // cBox_Mono
            // 
            this.cBox_Mono.AutoSize = true;
            this.cBox_Mono.Location = new System.Drawing.Point(20, 109);
            this.cBox_Mono.Name = "cBox_Mono";
            this.cBox_Mono.Size = new System.Drawing.Size(82, 16);
            this.cBox_Mono.TabIndex = 9;
            this.cBox_Mono.Text = "Monochrome";
            this.cBox_Mono.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 137);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "Skip frames";
            // 
            // numUpDown_SkipValue
            // 
            this.numUpDown_SkipValue.Location = new System.Drawing.Point(200, 135);
            this.numUpDown_SkipValue.Name = "numUpDown_SkipValue";
            this.numUpDown_SkipValue.Size = new System.Drawing.Size(81, 19);
            this.numUpDown_SkipValue.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 165);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "Camera";
            // 
            // cBox_Cameras
            // 
            this.cBox_Cameras.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_Cameras.Location = new System.Drawing.Point(100, 162);
            this.cBox_Cameras.Name = "cBox_Cameras";
            this.cBox_Cameras.Size = new System.Drawing.Size(181, 20);
            this.cBox_Cameras.TabIndex = 13;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numUpDownBlockThreshold);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numUpDownMatchThreshold);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cBox_RotateType);
            this.groupBox1.Controls.Add(this.cBox_Mono);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.numUpDown_SkipValue);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cBox_Cameras);
            this.groupBox1.Location = new System.Drawing.Point(344, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(322, 240);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Config";
            // 
            // ConfigForm
            // 
            this.AcceptButton = this.button_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(678, 295);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pBox_DicImage);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Config";
            ((System.ComponentModel.ISupportInitialize)(this.pBox_DicImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownBlockThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownMatchThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_SkipValue)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_Ok;
        private System.Windows.Forms.Button button_Cancel;
        public System.Windows.Forms.PictureBox pBox_DicImage;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown numUpDownBlockThreshold;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.NumericUpDown numUpDownMatchThreshold;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cBox_RotateType;
        public System.Windows.Forms.CheckBox cBox_Mono;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.NumericUpDown numUpDown_SkipValue;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox cBox_Cameras;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
