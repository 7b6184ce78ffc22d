/*
 * Builds the value of a DHCP User Class option from text the user enters as separate data
 * instances. Each added instance is kept in the list view as its length and text. It is also
 * mirrored in the read-only raw box as one hex line: a length byte, then one byte per character.
 * The total shown in the length box is recomputed from those hex lines after every add and delete,
 * and deleting rebuilds the hex lines from the remaining list items. On OK the code, total length
 * and every instance are packed into one string of byte-valued characters, which the caller reads
 * with GetDataForDHCPOption after the dialog closes.
 */
using System;
using System.Windows.Forms;
using System.Text;

namespace BellaNia
{
	public class BRIBERIO_UserClassOptionForDHCPForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays empty unless OK is pressed with at least one instance in the list; then it holds
		/// the code char, the total length char and the instances, each char standing for one byte.
		/// </summary>
		private string DataForDHCPOption = "";
		private System.Windows.Forms.Label RawDataLabel;
		private System.Windows.Forms.TextBox RawDataTextBox;
		private System.Windows.Forms.Label CodeLabel;
		private System.Windows.Forms.Label DataLengthLabel;
		private System.Windows.Forms.Label DataLabel;
		private System.Windows.Forms.TextBox CodeTextBox;
		private System.Windows.Forms.TextBox DataLengthTextBox;
		private System.Windows.Forms.RichTextBox DataRichTextBox;
		private System.Windows.Forms.Label SpecialCharacterLabel;
		private System.Windows.Forms.ComboBox SpecialCharacterComboBox;
		private System.Windows.Forms.Button InsertSpecialCharacterButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button AddUserDataInstanceButton;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button DeleteButton;
		private System.Windows.Forms.ListView UserClassDataInstanceListView;
		private System.Windows.Forms.ColumnHeader LengthColumnHeader;
		private System.Windows.Forms.ColumnHeader UserClassDataColumnHeader;
		private System.Windows.Forms.Label UserClassDataLenLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ToolTip UserClassOptionToolTip;

		/// <summary>
		/// Return data configured to this form for DHCP option "User Class".
		/// </summary>
		/// <returns>Configured data for DHCP option "User Class"</returns>
		public string GetDataForDHCPOption()
		{
			// Returns the empty string if the dialog was cancelled or closed with an empty list.
			return DataForDHCPOption;
		}
		public BRIBERIO_UserClassOptionForDHCPForm()
		{
			InitializeComponent();
			// Set default DHCP option code value of Data instances.
			CodeTextBox.Text = "77";

			// Set default length value of user data instance.
			DataLengthTextBox.Text = "0";	// 0 bytes

			// Clear raw data
			RawDataTextBox.Clear();

			// Highlight the user class data text box to facilitate typing
			DataRichTextBox.Focus();
			// Selecting the whole initial text lets the first keystroke replace the hint text the
			// designer placed in the box.
			DataRichTextBox.SelectAll();

			PopulateSpecialCharsToControl();

			// Set Tool Tips text
			UserClassOptionToolTip.SetToolTip(InsertSpecialCharacterButton, BRIBERIO.GetTextFromResource("BRIBERIO_DHCP_OPTION_INSERT_CHARACTER"));
			// These resource texts replace the tooltips InitializeComponent already set for the
			// same buttons.
			UserClassOptionToolTip.SetToolTip(DeleteButton, BRIBERIO.GetTextFromResource("BRIBERIO_DHCP_OPTION_REMOVE_USER_CLASS_DATA"));
			UserClassOptionToolTip.SetToolTip(AddUserDataInstanceButton, BRIBERIO.GetTextFromResource("BRIBERIO_DHCP_OPTION_ADD_USER_CLASS_DATA"));
		}
		/// <summary>
		/// Poppulate special characters to Special Characters combo box control.
		/// </summary>
		private void PopulateSpecialCharsToControl()
		{
			string charString;

			// Start from control character
			for (int charCode = 1; charCode < 32; ++charCode)
			{
				// Code 0 is skipped; this loop covers control characters 1 through 31.
				char charValue = Convert.ToChar(charCode);
				// The character itself comes first because InsertSpecialCharacterButton_Click
				// takes the first character of the entry; code 9, for example, gives the tab
				// character followed by "  (009 - 0x9)".
				charString = String.Format("{1:G}  ({0:D3} - 0x{0:X})", charCode, charValue);
				SpecialCharacterComboBox.Items.Add(charString);			
			}
			
			// Extended ASCII code 128-255
			for (int charCode = 128; charCode <= 255; ++charCode)
			{
				// Characters 128 to 255 each fit in one byte, so
				// AddRawDataForUserClassDataInstance writes them as two hex digits like the
				// others.
				char charValue = Convert.ToChar(charCode);
				charString = String.Format("{1:G}  ({0:D3} - 0x{0:X})", charCode, charValue);
				SpecialCharacterComboBox.Items.Add(charString);			
			}

			// Preselecting the first entry keeps the combo text non-empty before the first Insert.
			SpecialCharacterComboBox.SelectedIndex = 0;
		}
		private void DataRichTextBox_TextChanged(object sender, System.EventArgs e)
		{
			RichTextBox sourceTextControl = sender as RichTextBox;
			// Counts characters, each taken as one byte, matching how the raw hex line encodes
			// them.
			UserClassDataLenLabel.Text = String.Format("{0} bytes", sourceTextControl.TextLength.ToString());
		}

		private void InsertSpecialCharacterButton_Click(object sender, System.EventArgs e)
		{
			string specialCharString = SpecialCharacterComboBox.Text.Substring(0, 1);
			// AppendText adds at the end of the text, not at the caret, and raises TextChanged so
			// the byte count updates.
			DataRichTextBox.AppendText(specialCharString);
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			// Convert.ToByte throws for text that is not a base-10 number in 0-255, such as a
			// total length above 255 from many instances; the user is told and the dialog stays.
			if (UserClassDataInstanceListView.Items.Count > 0)
			{
				// Populate DHCP option data
				// Option code
				char optionCode;

				// User Class Data length
				char dataLength;
				try
				{
					// Parsed as base 10; CodeTextBox defaults to "77" and accepts at most three
					// digits.
					optionCode = Convert.ToChar(Convert.ToByte(CodeTextBox.Text, 10));
					dataLength = Convert.ToChar(Convert.ToByte(DataLengthTextBox.Text, 10));
				}
				catch (Exception ex)
				{
					// Only parse errors are shown to the user; any other exception is rethrown
					// unchanged.
					if (!(ex is FormatException || ex is OverflowException || ex is ArgumentException))
					{
						throw;
					}
					MessageBox.Show(@"The code must be a number from 0 to 255, and the total length of all User Class Data instances must not exceed 255 bytes.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				// User Class Data
				StringBuilder dataInstancesSB = new StringBuilder();
				foreach (ListViewItem item in UserClassDataInstanceListView.Items)
				{
					// SubItems[0] holds the instance length written by
					// AddUserDataInstanceButton_Click, and SubItems[1] holds the text.
					char instanceLength = Convert.ToChar(Convert.ToByte(item.SubItems[0].Text, 10));
					dataInstancesSB.Append(instanceLength);
					dataInstancesSB.Append(item.SubItems[1].Text);
				}

				// For one instance "abc" with code 77, the result is the char with value 77, the
				// char with value 4 (one length byte plus three data bytes), the char with value
				// 3, then "abc".
				this.DataForDHCPOption = String.Format("{0:G}{1:G}{2:G}", optionCode, dataLength, dataInstancesSB.ToString());
				// Setting OK here is what lets the caller tell this path from closing with an
				// empty list.
				this.DialogResult = DialogResult.OK;
			}
			Close();
		}

		private void AddRawDataForUserClassDataInstance(string payload)
		{
			// Append data length of user class data instance
			StringBuilder dataInstanceSB = new StringBuilder();

			// The length goes out as two hex digits, so "abc" starts its line with "03".
			dataInstanceSB.Append(String.Format("{0:X2}", payload.Length));

			foreach (char chr in payload)
			{
				// Casting to byte keeps the low eight bits of the character, so "abc" continues
				// the line with "616263".
				byte btChar = (byte)chr;
				dataInstanceSB.Append(String.Format("{0:X2}", btChar));
			}
			// Update raw data display
			RawDataTextBox.AppendText(dataInstanceSB.ToString() + "\n");
		}
		private void AddUserDataInstanceButton_Click(object sender, System.EventArgs e)
		{
			// An empty box adds nothing, so every listed instance has at least one byte.
			if (DataRichTextBox.Text.Length > 0)
			{
				// Update user class data instance list
				string[] subItems = new string[] { DataRichTextBox.Text.Length.ToString(), DataRichTextBox.Text };
				// Column order matters: OKButton_Click reads the length from the first subitem and
				// the text from the second.
				UserClassDataInstanceListView.Items.Add(new ListViewItem(subItems));

				// Add raw data for user class data instance
				AddRawDataForUserClassDataInstance(DataRichTextBox.Text);

				// Update user class data length
				DataLengthTextBox.Text = GetUserClassDataInstancesLength().ToString();

				// Clear DataRichTextBox and set focus for convenience of data input.
				DataRichTextBox.Clear();
				DataRichTextBox.Focus();
				// Clearing and reselecting readies the box for the next instance.
				DataRichTextBox.SelectAll();
			}
		}
		/// <summary>
		///  Calculate the length of all User Class Data Instances by parsing the raw data.
		/// </summary>
		/// <returns>Length of all instances</returns>
		private int GetUserClassDataInstancesLength()
		{
			int dataLength = 0;
			foreach (string strLine in RawDataTextBox.Lines)
			{
				// Each byte is two hex digits, so "03616263" adds 4, and the empty line after the
				// last newline adds 0.
				dataLength += strLine.Length / 2;
			}
			return dataLength;
		}
		private void DeleteButton_Click(object sender, System.EventArgs e)
		{
			// Verify there is data to be deleted
			if (UserClassDataInstanceListView.SelectedItems.Count == 0)
			{
				// No data has been seleted.
				MessageBox.Show(@"Please select one or more User Class Data instances to be deleted.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			else
			{
				// Delete seleted data
				foreach (ListViewItem item in UserClassDataInstanceListView.SelectedItems)
				{
					UserClassDataInstanceListView.Items.Remove(item);
				}

				// Clear raw data to be updated to avoid the conflict operation of appending and deleting.
				RawDataTextBox.Clear();

				// Clear length of user data.
				DataLengthTextBox.Text = (0).ToString();
				// Add raw data instance by instance.
				foreach (ListViewItem item in UserClassDataInstanceListView.Items)
				{
					// Re-encoding walks the remaining items in list order, so the raw lines stay
					// aligned with the list.
					AddRawDataForUserClassDataInstance(item.SubItems[1].Text);
				}

				// Update user class data length
				DataLengthTextBox.Text = GetUserClassDataInstancesLength().ToString();
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRIBERIO_UserClassOptionForDHCPForm));
			this.RawDataLabel = new System.Windows.Forms.Label();
			this.RawDataTextBox = new System.Windows.Forms.TextBox();
			this.CodeLabel = new System.Windows.Forms.Label();
			this.DataLengthLabel = new System.Windows.Forms.Label();
			this.DataLabel = new System.Windows.Forms.Label();
			this.CodeTextBox = new System.Windows.Forms.TextBox();
			this.DataLengthTextBox = new System.Windows.Forms.TextBox();
			this.DataRichTextBox = new System.Windows.Forms.RichTextBox();
			this.SpecialCharacterLabel = new System.Windows.Forms.Label();
			this.SpecialCharacterComboBox = new System.Windows.Forms.ComboBox();
			this.InsertSpecialCharacterButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.UserClassDataInstanceListView = new System.Windows.Forms.ListView();
			this.LengthColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.UserClassDataColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.DeleteButton = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.UserClassDataLenLabel = new System.Windows.Forms.Label();
			this.AddUserDataInstanceButton = new System.Windows.Forms.Button();
			this.UserClassOptionToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			//
			// RawDataLabel
			//
			this.RawDataLabel.AutoSize = true;
			this.RawDataLabel.Location = new System.Drawing.Point(108, 19);
			this.RawDataLabel.Name = "RawDataLabel";
			this.RawDataLabel.Size = new System.Drawing.Size(272, 13);
			this.RawDataLabel.TabIndex = 6;
			this.RawDataLabel.Text = "Value: User Class Data Instances (READONLY - in Hex)";
			//
			// RawDataTextBox
			//
			this.RawDataTextBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.RawDataTextBox.Location = new System.Drawing.Point(108, 36);
			this.RawDataTextBox.Multiline = true;
			this.RawDataTextBox.Name = "RawDataTextBox";
			this.RawDataTextBox.ReadOnly = true;
			this.RawDataTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.RawDataTextBox.Size = new System.Drawing.Size(375, 137);
			this.RawDataTextBox.TabIndex = 7;
			//
			// CodeLabel
			//
			this.CodeLabel.AutoSize = true;
			this.CodeLabel.Location = new System.Drawing.Point(12, 19);
			this.CodeLabel.Name = "CodeLabel";
			this.CodeLabel.Size = new System.Drawing.Size(32, 13);
			this.CodeLabel.TabIndex = 9;
			this.CodeLabel.Text = "Code";
			//
			// DataLengthLabel
			//
			this.DataLengthLabel.AutoSize = true;
			this.DataLengthLabel.Location = new System.Drawing.Point(61, 19);
			this.DataLengthLabel.Name = "DataLengthLabel";
			this.DataLengthLabel.Size = new System.Drawing.Size(40, 13);
			this.DataLengthLabel.TabIndex = 10;
			this.DataLengthLabel.Text = "Length";
			//
			// DataLabel
			//
			this.DataLabel.AutoSize = true;
			this.DataLabel.Location = new System.Drawing.Point(5, 26);
			this.DataLabel.Name = "DataLabel";
			this.DataLabel.Size = new System.Drawing.Size(40, 13);
			this.DataLabel.TabIndex = 11;
			this.DataLabel.Text = "Length";
			//
			// CodeTextBox
			//
			this.CodeTextBox.Location = new System.Drawing.Point(15, 35);
			this.CodeTextBox.MaxLength = 3;
			this.CodeTextBox.Name = "CodeTextBox";
			this.CodeTextBox.Size = new System.Drawing.Size(38, 20);
			this.CodeTextBox.TabIndex = 1;
			//
			// DataLengthTextBox
			//
			this.DataLengthTextBox.Location = new System.Drawing.Point(64, 35);
			this.DataLengthTextBox.MaxLength = 3;
			this.DataLengthTextBox.Name = "DataLengthTextBox";
			this.DataLengthTextBox.ReadOnly = true;
			this.DataLengthTextBox.Size = new System.Drawing.Size(38, 20);
			this.DataLengthTextBox.TabIndex = 12;
			//
			// DataRichTextBox
			//
			this.DataRichTextBox.Anchor = (((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.DataRichTextBox.Location = new System.Drawing.Point(60, 26);
			this.DataRichTextBox.MaxLength = 251;
			this.DataRichTextBox.Name = "DataRichTextBox";
			this.DataRichTextBox.Size = new System.Drawing.Size(322, 112);
			this.DataRichTextBox.TabIndex = 0;
			this.DataRichTextBox.Text = BRIBERIOResource.BRIBERIO_HINT_BLANK;
			this.DataRichTextBox.TextChanged += new System.EventHandler(this.DataRichTextBox_TextChanged);
			//
			// SpecialCharacterLabel
			//
			this.SpecialCharacterLabel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.SpecialCharacterLabel.AutoSize = true;
			this.SpecialCharacterLabel.Location = new System.Drawing.Point(81, 147);
			this.SpecialCharacterLabel.Name = "SpecialCharacterLabel";
			this.SpecialCharacterLabel.Size = new System.Drawing.Size(173, 13);
			this.SpecialCharacterLabel.TabIndex = 8;
			this.SpecialCharacterLabel.Text = "Select a special character to insert:";
			//
			// SpecialCharacterComboBox
			//
			this.SpecialCharacterComboBox.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.SpecialCharacterComboBox.FormattingEnabled = true;
			this.SpecialCharacterComboBox.Location = new System.Drawing.Point(260, 144);
			this.SpecialCharacterComboBox.Name = "SpecialCharacterComboBox";
			this.SpecialCharacterComboBox.Size = new System.Drawing.Size(121, 21);
			this.SpecialCharacterComboBox.TabIndex = 2;
			//
			// InsertSpecialCharacterButton
			//
			this.InsertSpecialCharacterButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.InsertSpecialCharacterButton.Location = new System.Drawing.Point(387, 144);
			this.InsertSpecialCharacterButton.Name = "InsertSpecialCharacterButton";
			this.InsertSpecialCharacterButton.Size = new System.Drawing.Size(75, 23);
			this.InsertSpecialCharacterButton.TabIndex = 3;
			this.InsertSpecialCharacterButton.Text = "Insert";
			this.UserClassOptionToolTip.SetToolTip(this.InsertSpecialCharacterButton, "Insert a special character to the User Class Data instance,");
			this.InsertSpecialCharacterButton.UseVisualStyleBackColor = true;
			this.InsertSpecialCharacterButton.Click += new System.EventHandler(this.InsertSpecialCharacterButton_Click);
			//
			// cancelButton
			//
			this.cancelButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Image = BellaNia.Properties.Resources.cancel;
			this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cancelButton.Location = new System.Drawing.Point(534, 59);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			//
			// OKButton
			//
			this.OKButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.OKButton.Image = BellaNia.Properties.Resources.accept;
			this.OKButton.Location = new System.Drawing.Point(534, 30);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 4;
			this.OKButton.Text = "OK";
			this.OKButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.OKButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.OKButton.UseVisualStyleBackColor = true;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			//
			// groupBox1
			//
			this.groupBox1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupBox1.Controls.Add(this.CodeTextBox);
			this.groupBox1.Controls.Add(this.CodeLabel);
			this.groupBox1.Controls.Add(this.DataLengthLabel);
			this.groupBox1.Controls.Add(this.DataLengthTextBox);
			this.groupBox1.Controls.Add(this.RawDataTextBox);
			this.groupBox1.Controls.Add(this.RawDataLabel);
			this.groupBox1.Location = new System.Drawing.Point(13, 13);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(501, 190);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "User Class Option Data Summary";
			//
			// groupBox2
			//
			this.groupBox2.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupBox2.Controls.Add(this.UserClassDataInstanceListView);
			this.groupBox2.Controls.Add(this.DeleteButton);
			this.groupBox2.Controls.Add(this.groupBox3);
			this.groupBox2.Location = new System.Drawing.Point(13, 210);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(503, 356);
			this.groupBox2.TabIndex = 14;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "List of User Class Data Instances";
			//
			// UserClassDataInstanceListView
			//
			this.UserClassDataInstanceListView.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.UserClassDataInstanceListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																											this.LengthColumnHeader,
																											this.UserClassDataColumnHeader});
			this.UserClassDataInstanceListView.FullRowSelect = true;
			this.UserClassDataInstanceListView.GridLines = true;
			this.UserClassDataInstanceListView.Location = new System.Drawing.Point(15, 20);
			this.UserClassDataInstanceListView.Name = "UserClassDataInstanceListView";
			this.UserClassDataInstanceListView.Size = new System.Drawing.Size(382, 139);
			this.UserClassDataInstanceListView.TabIndex = 6;
			this.UserClassDataInstanceListView.UseCompatibleStateImageBehavior = false;
			this.UserClassDataInstanceListView.View = System.Windows.Forms.View.Details;
			//
			// LengthColumnHeader
			//
			this.LengthColumnHeader.Text = "Length";
			this.LengthColumnHeader.Width = 50;
			//
			// UserClassDataColumnHeader
			//
			this.UserClassDataColumnHeader.Text = "User Class Data";
			this.UserClassDataColumnHeader.Width = 350;
			//
			// DeleteButton
			//
			this.DeleteButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.DeleteButton.Image = BellaNia.Properties.Resources.delete;
			this.DeleteButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.DeleteButton.Location = new System.Drawing.Point(408, 20);
			this.DeleteButton.Name = "DeleteButton";
			this.DeleteButton.Size = new System.Drawing.Size(75, 23);
			this.DeleteButton.TabIndex = 4;
			this.DeleteButton.Text = "Delete";
			this.UserClassOptionToolTip.SetToolTip(this.DeleteButton, "Remove selected User Class Data isntance(s).");
			this.DeleteButton.UseVisualStyleBackColor = true;
			this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
			//
			// groupBox3
			//
			this.groupBox3.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupBox3.Controls.Add(this.UserClassDataLenLabel);
			this.groupBox3.Controls.Add(this.DataRichTextBox);
			this.groupBox3.Controls.Add(this.DataLabel);
			this.groupBox3.Controls.Add(this.AddUserDataInstanceButton);
			this.groupBox3.Controls.Add(this.InsertSpecialCharacterButton);
			this.groupBox3.Controls.Add(this.SpecialCharacterLabel);
			this.groupBox3.Controls.Add(this.SpecialCharacterComboBox);
			this.groupBox3.Location = new System.Drawing.Point(15, 165);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(468, 173);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Add/Update a User Class Data Instance";
			//
			// UserClassDataLenLabel
			//
			this.UserClassDataLenLabel.AutoSize = true;
			this.UserClassDataLenLabel.Location = new System.Drawing.Point(6, 42);
			this.UserClassDataLenLabel.Name = "UserClassDataLenLabel";
			this.UserClassDataLenLabel.Size = new System.Drawing.Size(13, 13);
			this.UserClassDataLenLabel.TabIndex = 12;
			this.UserClassDataLenLabel.Text = "0";
			//
			// AddUserDataInstanceButton
			//
			this.AddUserDataInstanceButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.AddUserDataInstanceButton.Image = BellaNia.Properties.Resources.@add;
			this.AddUserDataInstanceButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.AddUserDataInstanceButton.Location = new System.Drawing.Point(388, 26);
			this.AddUserDataInstanceButton.Name = "AddUserDataInstanceButton";
			this.AddUserDataInstanceButton.Size = new System.Drawing.Size(75, 23);
			this.AddUserDataInstanceButton.TabIndex = 1;
			this.AddUserDataInstanceButton.Text = "Add";
			this.UserClassOptionToolTip.SetToolTip(this.AddUserDataInstanceButton, "Add a User Class Data instance to the User Class Option for DHCP.");
			this.AddUserDataInstanceButton.UseVisualStyleBackColor = true;
			this.AddUserDataInstanceButton.Click += new System.EventHandler(this.AddUserDataInstanceButton_Click);
			//
			// UserClassOptionToolTip
			//
			this.UserClassOptionToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			//
			// BRIBERIO_UserClassOptionForDHCPForm
			//
			this.AcceptButton = this.OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(622, 580);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(638, 616);
			this.Name = "BRIBERIO_UserClassOptionForDHCPForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Configure User Class Option for DHCP";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
		} 
		#endregion
	}
}
