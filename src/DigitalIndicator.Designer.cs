namespace DigitalIndicator
{
    partial class DigitalIndicator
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dot1 = new System.Windows.Forms.PictureBox();
            this.dot2 = new System.Windows.Forms.PictureBox();
            this.dot4 = new System.Windows.Forms.PictureBox();
            this.dot3 = new System.Windows.Forms.PictureBox();
            this.clockPanel = new System.Windows.Forms.Panel();
            this.dot6 = new System.Windows.Forms.PictureBox();
            this.dot5 = new System.Windows.Forms.PictureBox();
            this.element1 = new Indicator.Element();
            this.element6 = new Indicator.Element();
            this.element5 = new Indicator.Element();
            this.element2 = new Indicator.Element();
            this.element3 = new Indicator.Element();
            this.element7 = new Indicator.Element();
            this.element8 = new Indicator.Element();
            this.element9 = new Indicator.Element();
            this.element10 = new Indicator.Element();
            this.element4 = new Indicator.Element();
            ((System.ComponentModel.ISupportInitialize)(this.dot1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dot2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dot4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dot3)).BeginInit();
            this.clockPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dot6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dot5)).BeginInit();
            this.SuspendLayout();
            // 
            // dot1
            // 
            this.dot1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.dot1.Location = new System.Drawing.Point(241, 64);
            this.dot1.Name = "dot1";
            this.dot1.Size = new System.Drawing.Size(10, 20);
            this.dot1.TabIndex = 4;
            this.dot1.TabStop = false;
            // 
            // dot2
            // 
            this.dot2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.dot2.Location = new System.Drawing.Point(241, 3);
            this.dot2.Name = "dot2";
            this.dot2.Size = new System.Drawing.Size(10, 20);
            this.dot2.TabIndex = 5;
            this.dot2.TabStop = false;
            // 
            // dot4
            // 
            this.dot4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.dot4.Location = new System.Drawing.Point(423, 64);
            this.dot4.Name = "dot4";
            this.dot4.Size = new System.Drawing.Size(10, 20);
            this.dot4.TabIndex = 9;
            this.dot4.TabStop = false;
            // 
            // dot3
            // 
            this.dot3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.dot3.Location = new System.Drawing.Point(423, 3);
            this.dot3.Name = "dot3";
            this.dot3.Size = new System.Drawing.Size(10, 20);
            this.dot3.TabIndex = 8;
            this.dot3.TabStop = false;
            // 
            // clockPanel
            // 
            this.clockPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.clockPanel.Controls.Add(this.dot6);
            this.clockPanel.Controls.Add(this.dot5);
            this.clockPanel.Controls.Add(this.element1);
            this.clockPanel.Controls.Add(this.element6);
            this.clockPanel.Controls.Add(this.element5);
            this.clockPanel.Controls.Add(this.element2);
            this.clockPanel.Controls.Add(this.element3);
            this.clockPanel.Controls.Add(this.element7);
            this.clockPanel.Controls.Add(this.element8);
            this.clockPanel.Controls.Add(this.element9);
            this.clockPanel.Controls.Add(this.element10);
            this.clockPanel.Controls.Add(this.dot1);
            this.clockPanel.Controls.Add(this.element4);
            this.clockPanel.Controls.Add(this.dot2);
            this.clockPanel.Controls.Add(this.dot4);
            this.clockPanel.Controls.Add(this.dot3);
            this.clockPanel.Location = new System.Drawing.Point(3, 3);
            this.clockPanel.Name = "clockPanel";
            this.clockPanel.Size = new System.Drawing.Size(873, 135);
            this.clockPanel.TabIndex = 16;
            // 
            // dot6
            // 
            this.dot6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.dot6.Location = new System.Drawing.Point(599, 24);
            this.dot6.Name = "dot6";
            this.dot6.Size = new System.Drawing.Size(10, 20);
            this.dot6.TabIndex = 17;
            this.dot6.TabStop = false;
            // 
            // dot5
            // 
            this.dot5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.dot5.Location = new System.Drawing.Point(599, 74);
            this.dot5.Name = "dot5";
            this.dot5.Size = new System.Drawing.Size(10, 20);
            this.dot5.TabIndex = 16;
            this.dot5.TabStop = false;
            // 
            // element1
            // 
            this.element1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.element1.ColorOFF = System.Drawing.Color.AliceBlue;
            this.element1.ColorON = System.Drawing.Color.CornflowerBlue;
            this.element1.Location = new System.Drawing.Point(3, 0);
            this.element1.Name = "element1";
            this.element1.Sign = '0';
            this.element1.Size = new System.Drawing.Size(74, 111);
            this.element1.TabIndex = 14;
            // 
            // element6
            // 
            this.element6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.element6.ColorOFF = System.Drawing.Color.AliceBlue;
            this.element6.ColorON = System.Drawing.Color.CornflowerBlue;
            this.element6.Location = new System.Drawing.Point(519, 0);
            this.element6.Name = "element6";
            this.element6.Sign = '0';
            this.element6.Size = new System.Drawing.Size(74, 111);
            this.element6.TabIndex = 13;
            // 
            // element5
            // 
            this.element5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.element5.ColorOFF = System.Drawing.Color.AliceBlue;
            this.element5.ColorON = System.Drawing.Color.CornflowerBlue;
            this.element5.Location = new System.Drawing.Point(439, 0);
            this.element5.Name = "element5";
            this.element5.Sign = '0';
            this.element5.Size = new System.Drawing.Size(74, 111);
            this.element5.TabIndex = 12;
            // 
            // element2
            // 
            this.element2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.element2.ColorOFF = System.Drawing.Color.AliceBlue;
            this.element2.ColorON = System.Drawing.Color.CornflowerBlue;
            this.element2.Location = new System.Drawing.Point(163, 0);
            this.element2.Name = "element2";
            this.element2.Sign = '0';
            this.element2.Size = new System.Drawing.Size(74, 111);
            this.element2.TabIndex = 15;
            // 
            // element3
            // 
            this.element3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.element3.ColorOFF = System.Drawing.Color.AliceBlue;
            this.element3.ColorON = System.Drawing.Color.CornflowerBlue;
            this.element3.Location = new System.Drawing.Point(263, 0);
            this.element3.Name = "element3";
            this.element3.Sign = '0';
            this.element3.Size = new System.Drawing.Size(74, 111);
            this.element3.TabIndex = 11;
            // 
            // element7
            // 
            this.element7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.element7.ColorOFF = System.Drawing.Color.AliceBlue;
            this.element7.ColorON = System.Drawing.Color.CornflowerBlue;
            this.element7.Location = new System.Drawing.Point(83, 0);
            this.element7.Name = "element7";
            this.element7.Sign = '0';
            this.element7.Size = new System.Drawing.Size(74, 111);
            this.element7.TabIndex = 16;
            // 
            // element8
            // 
            this.element8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.element8.ColorOFF = System.Drawing.Color.AliceBlue;
            this.element8.ColorON = System.Drawing.Color.CornflowerBlue;
            this.element8.Location = new System.Drawing.Point(615, 0);
            this.element8.Name = "element8";
            this.element8.Sign = '0';
            this.element8.Size = new System.Drawing.Size(74, 111);
            this.element8.TabIndex = 17;
            // 
            // element9
            // 
            this.element9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.element9.ColorOFF = System.Drawing.Color.AliceBlue;
            this.element9.ColorON = System.Drawing.Color.CornflowerBlue;
            this.element9.Location = new System.Drawing.Point(695, 0);
            this.element9.Name = "element9";
            this.element9.Sign = '0';
            this.element9.Size = new System.Drawing.Size(74, 111);
            this.element9.TabIndex = 18;
            // 
            // element10
            // 
            this.element10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.element10.ColorOFF = System.Drawing.Color.AliceBlue;
            this.element10.ColorON = System.Drawing.Color.CornflowerBlue;
            this.element10.Location = new System.Drawing.Point(775, 0);
            this.element10.Name = "element10";
            this.element10.Sign = '0';
            this.element10.Size = new System.Drawing.Size(74, 111);
            this.element10.TabIndex = 19;
            // 
            // element4
            // 
            this.element4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.element4.ColorOFF = System.Drawing.Color.AliceBlue;
            this.element4.ColorON = System.Drawing.Color.CornflowerBlue;
            this.element4.Location = new System.Drawing.Point(343, 0);
            this.element4.Name = "element4";
            this.element4.Sign = '0';
            this.element4.Size = new System.Drawing.Size(74, 111);
            this.element4.TabIndex = 10;
            // 
            // DigitalIndicator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.clockPanel);
            this.Name = "DigitalIndicator";
            this.Size = new System.Drawing.Size(879, 219);
            this.Resize += new System.EventHandler(this.Clock_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dot1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dot2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dot4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dot3)).EndInit();
            this.clockPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dot6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dot5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox dot1;
        private System.Windows.Forms.PictureBox dot2;
        private System.Windows.Forms.PictureBox dot4;
        private System.Windows.Forms.PictureBox dot3;
        private Indicator.Element element4;
        private Indicator.Element element3;
        private Indicator.Element element5;
        private Indicator.Element element6;
        private Indicator.Element element1;
        private Indicator.Element element2;
        private Indicator.Element element7;
        private Indicator.Element element8;
        private Indicator.Element element9;
        private Indicator.Element element10;
        private System.Windows.Forms.Panel clockPanel;
        private System.Windows.Forms.PictureBox dot6;
        private System.Windows.Forms.PictureBox dot5;
    }
}
