namespace ValleVo.DO_RS232
{
	partial class DO_RS232ConfigForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.PortNameComboBox = new System.Windows.Forms.ComboBox();
			this.BaudRateComboBox = new System.Windows.Forms.ComboBox();
			this.ParityComboBox = new System.Windows.Forms.ComboBox();
			this.DataBitsComboBox = new System.Windows.Forms.ComboBox();
			this.StopBitsComboBox = new System.Windows.Forms.ComboBox();
			this.HandshakeComboBox = new System.Windows.Forms.ComboBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelButton1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "Port:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 42);
			this.label2.Name = "label2";
			this.label2.Text = "Baud rate:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 69);
			this.label3.Name = "label3";
			this.label3.Text = "Parity:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 96);
			this.label4.Name = "label4";
			this.label4.Text = "Data bits:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 123);
			this.label5.Name = "label5";
			this.label5.Text = "Stop bits:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 150);
			this.label6.Name = "label6";
			this.label6.Text = "Handshake:";
			// 
			// PortNameComboBox
			// 
			this.PortNameComboBox.Location = new System.Drawing.Point(90, 12);
			this.PortNameComboBox.Name = "PortNameComboBox";
			this.PortNameComboBox.Size = new System.Drawing.Size(140, 21);
			this.PortNameComboBox.TabIndex = 0;
			// 
			// BaudRateComboBox
			// 
			this.BaudRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.BaudRateComboBox.Location = new System.Drawing.Point(90, 39);
			this.BaudRateComboBox.Name = "BaudRateComboBox";
			this.BaudRateComboBox.Size = new System.Drawing.Size(140, 21);
			this.BaudRateComboBox.TabIndex = 1;
			// 
			// ParityComboBox
			// 
			this.ParityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ParityComboBox.Location = new System.Drawing.Point(90, 66);
			this.ParityComboBox.Name = "ParityComboBox";
			this.ParityComboBox.Size = new System.Drawing.Size(140, 21);
			this.ParityComboBox.TabIndex = 2;
			// 
			// DataBitsComboBox
			// 
			this.DataBitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DataBitsComboBox.Location = new System.Drawing.Point(90, 93);
			this.DataBitsComboBox.Name = "DataBitsComboBox";
			this.DataBitsComboBox.Size = new System.Drawing.Size(140, 21);
			this.DataBitsComboBox.TabIndex = 3;
			// 
			// StopBitsComboBox
			// 
			this.StopBitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.StopBitsComboBox.Location = new System.Drawing.Point(90, 120);
			this.StopBitsComboBox.Name = "StopBitsComboBox";
			this.StopBitsComboBox.Size = new System.Drawing.Size(140, 21);
			this.StopBitsComboBox.TabIndex = 4;
			// 
			// HandshakeComboBox
			// 
			this.HandshakeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.HandshakeComboBox.Location = new System.Drawing.Point(90, 147);
			this.HandshakeComboBox.Name = "HandshakeComboBox";
			this.HandshakeComboBox.Size = new System.Drawing.Size(140, 21);
			this.HandshakeComboBox.TabIndex = 5;
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(74, 184);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 6;
			this.OKButton.Text = "OK";
			this.OKButton.UseVisualStyleBackColor = true;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// CancelButton1
			// 
			this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton1.Location = new System.Drawing.Point(155, 184);
			this.CancelButton1.Name = "CancelButton1";
			this.CancelButton1.Size = new System.Drawing.Size(75, 23);
			this.CancelButton1.TabIndex = 7;
			this.CancelButton1.Text = "Cancel";
			this.CancelButton1.UseVisualStyleBackColor = true;
			// 
			// DO_RS232ConfigForm
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelButton1;
			this.ClientSize = new System.Drawing.Size(244, 219);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.PortNameComboBox);
			this.Controls.Add(this.BaudRateComboBox);
			this.Controls.Add(this.ParityComboBox);
			this.Controls.Add(this.DataBitsComboBox);
			this.Controls.Add(this.StopBitsComboBox);
			this.Controls.Add(this.HandshakeComboBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CancelButton1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DO_RS232ConfigForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "RS232 Settings";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox PortNameComboBox;
		private System.Windows.Forms.ComboBox BaudRateComboBox;
		private System.Windows.Forms.ComboBox ParityComboBox;
		private System.Windows.Forms.ComboBox DataBitsComboBox;
		private System.Windows.Forms.ComboBox StopBitsComboBox;
		private System.Windows.Forms.ComboBox HandshakeComboBox;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelButton1;
	}
}
