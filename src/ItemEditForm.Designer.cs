namespace CameraS88
{
    partial class ItemEditForm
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
            this.tBox_ItemName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numUpDownS88Addr = new System.Windows.Forms.NumericUpDown();
            this.numUpDownX = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numUpDownY = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numUpDownH = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numUpDownW = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownS88Addr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownW)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Ok
            // 
            this.button_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Ok.Location = new System.Drawing.Point(94, 221);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new System.Drawing.Size(75, 23);
            this.button_Ok.TabIndex = 0;
            this.button_Ok.Text = "Ok";
            this.button_Ok.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(185, 221);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // tBox_ItemName
            // 
            this.tBox_ItemName.Location = new System.Drawing.Point(100, 50);
            this.tBox_ItemName.Name = "tBox_ItemName";
            this.tBox_ItemName.Size = new System.Drawing.Size(128, 19);
            this.tBox_ItemName.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "S88 address";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "Area name";
            // 
            // numUpDownS88Addr
            // 
            this.numUpDownS88Addr.Location = new System.Drawing.Point(100, 23);
            this.numUpDownS88Addr.Name = "numUpDownS88Addr";
            this.numUpDownS88Addr.Size = new System.Drawing.Size(81, 19);
            this.numUpDownS88Addr.TabIndex = 5;
            // 
            // numUpDownX
            // 
            this.numUpDownX.Location = new System.Drawing.Point(100, 90);
            this.numUpDownX.Maximum = new decimal(new int[] {
            1920,
            0,
            0,
            0});
            this.numUpDownX.Name = "numUpDownX";
            this.numUpDownX.Size = new System.Drawing.Size(81, 19);
            this.numUpDownX.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "Position X";
            // 
            // numUpDownY
            // 
            this.numUpDownY.Location = new System.Drawing.Point(100, 115);
            this.numUpDownY.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.numUpDownY.Name = "numUpDownY";
            this.numUpDownY.Size = new System.Drawing.Size(81, 19);
            this.numUpDownY.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "Position Y";
            // 
            // numUpDownH
            // 
            this.numUpDownH.Location = new System.Drawing.Point(100, 166);
            this.numUpDownH.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.numUpDownH.Name = "numUpDownH";
            this.numUpDownH.Size = new System.Drawing.Size(81, 19);
            this.numUpDownH.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 168);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "Position H";
            // 
            // numUpDownW
            // 
            this.numUpDownW.Location = new System.Drawing.Point(100, 141);
            this.numUpDownW.Maximum = new decimal(new int[] {
            1920,
            0,
            0,
            0});
            this.numUpDownW.Name = "numUpDownW";
            this.numUpDownW.Size = new System.Drawing.Size(81, 19);
            this.numUpDownW.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 143);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "Position W";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numUpDownH);
            this.groupBox1.Controls.Add(this.tBox_ItemName);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numUpDownW);
            this.groupBox1.Controls.Add(this.numUpDownS88Addr);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.numUpDownY);
            this.groupBox1.Controls.Add(this.numUpDownX);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(248, 196);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "S88 Item";
            // 
            // ItemEditForm
            // 
            this.AcceptButton = this.button_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(273, 251);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItemEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit S88 area";
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownS88Addr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownW)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_Ok;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.NumericUpDown numUpDownS88Addr;
        public System.Windows.Forms.NumericUpDown numUpDownX;
        public System.Windows.Forms.TextBox tBox_ItemName;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.NumericUpDown numUpDownY;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.NumericUpDown numUpDownH;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.NumericUpDown numUpDownW;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
