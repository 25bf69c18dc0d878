namespace SerialIO
{
    partial class SerialIOform
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.StartButton = new System.Windows.Forms.Button();
            this.InputsGroupBox = new System.Windows.Forms.GroupBox();
            this.DSRbeepCheckBox = new System.Windows.Forms.CheckBox();
            this.DCDbeepCheckBox = new System.Windows.Forms.CheckBox();
            this.DSRcheckBox = new System.Windows.Forms.CheckBox();
            this.DCDcheckBox = new System.Windows.Forms.CheckBox();
            this.OutputsGroupBox = new System.Windows.Forms.GroupBox();
            this.RTSblinkCheckBox = new System.Windows.Forms.CheckBox();
            this.DTRblinkCheckBox = new System.Windows.Forms.CheckBox();
            this.RTScheckBox = new System.Windows.Forms.CheckBox();
            this.DTRcheckBox = new System.Windows.Forms.CheckBox();
            this.SerialPortComboBox = new System.Windows.Forms.ComboBox();
            this.CancelButton = new System.Windows.Forms.Button();
            this.programBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.PortLabel = new System.Windows.Forms.Label();
            this.MessagesLabel = new System.Windows.Forms.Label();
            this.InputsGroupBox.SuspendLayout();
            this.OutputsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // StartButton
            // 
            this.StartButton.Location = new System.Drawing.Point(125, 25);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(75, 23);
            this.StartButton.TabIndex = 0;
            this.StartButton.Text = "Start";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // InputsGroupBox
            // 
            this.InputsGroupBox.Controls.Add(this.DSRbeepCheckBox);
            this.InputsGroupBox.Controls.Add(this.DCDbeepCheckBox);
            this.InputsGroupBox.Controls.Add(this.DSRcheckBox);
            this.InputsGroupBox.Controls.Add(this.DCDcheckBox);
            this.InputsGroupBox.Location = new System.Drawing.Point(23, 69);
            this.InputsGroupBox.Name = "InputsGroupBox";
            this.InputsGroupBox.Size = new System.Drawing.Size(188, 97);
            this.InputsGroupBox.TabIndex = 1;
            this.InputsGroupBox.TabStop = false;
            this.InputsGroupBox.Text = "Inputs";
            // 
            // DSRbeepCheckBox
            // 
            this.DSRbeepCheckBox.AutoSize = true;
            this.DSRbeepCheckBox.Location = new System.Drawing.Point(102, 62);
            this.DSRbeepCheckBox.Name = "DSRbeepCheckBox";
            this.DSRbeepCheckBox.Size = new System.Drawing.Size(51, 17);
            this.DSRbeepCheckBox.TabIndex = 3;
            this.DSRbeepCheckBox.Text = "Beep";
            this.DSRbeepCheckBox.UseVisualStyleBackColor = true;
            this.DSRbeepCheckBox.CheckedChanged += new System.EventHandler(this.DSRbeepCheckBox_CheckedChanged);
            // 
            // DCDbeepCheckBox
            // 
            this.DCDbeepCheckBox.AutoSize = true;
            this.DCDbeepCheckBox.Location = new System.Drawing.Point(102, 28);
            this.DCDbeepCheckBox.Name = "DCDbeepCheckBox";
            this.DCDbeepCheckBox.Size = new System.Drawing.Size(51, 17);
            this.DCDbeepCheckBox.TabIndex = 2;
            this.DCDbeepCheckBox.Text = "Beep";
            this.DCDbeepCheckBox.UseVisualStyleBackColor = true;
            this.DCDbeepCheckBox.CheckedChanged += new System.EventHandler(this.DCDbeepCheckBox_CheckedChanged);
            // 
            // DSRcheckBox
            // 
            this.DSRcheckBox.AutoSize = true;
            this.DSRcheckBox.Location = new System.Drawing.Point(21, 62);
            this.DSRcheckBox.Name = "DSRcheckBox";
            this.DSRcheckBox.Size = new System.Drawing.Size(49, 17);
            this.DSRcheckBox.TabIndex = 1;
            this.DSRcheckBox.Text = "DSR";
            this.DSRcheckBox.UseVisualStyleBackColor = true;
            // 
            // DCDcheckBox
            // 
            this.DCDcheckBox.AutoSize = true;
            this.DCDcheckBox.Location = new System.Drawing.Point(21, 28);
            this.DCDcheckBox.Name = "DCDcheckBox";
            this.DCDcheckBox.Size = new System.Drawing.Size(49, 17);
            this.DCDcheckBox.TabIndex = 0;
            this.DCDcheckBox.Text = "DCD";
            this.DCDcheckBox.UseVisualStyleBackColor = true;
            // 
            // OutputsGroupBox
            // 
            this.OutputsGroupBox.Controls.Add(this.RTSblinkCheckBox);
            this.OutputsGroupBox.Controls.Add(this.DTRblinkCheckBox);
            this.OutputsGroupBox.Controls.Add(this.RTScheckBox);
            this.OutputsGroupBox.Controls.Add(this.DTRcheckBox);
            this.OutputsGroupBox.Location = new System.Drawing.Point(23, 168);
            this.OutputsGroupBox.Name = "OutputsGroupBox";
            this.OutputsGroupBox.Size = new System.Drawing.Size(188, 97);
            this.OutputsGroupBox.TabIndex = 2;
            this.OutputsGroupBox.TabStop = false;
            this.OutputsGroupBox.Text = "Outputs";
            // 
            // RTSblinkCheckBox
            // 
            this.RTSblinkCheckBox.AutoSize = true;
            this.RTSblinkCheckBox.Location = new System.Drawing.Point(102, 59);
            this.RTSblinkCheckBox.Name = "RTSblinkCheckBox";
            this.RTSblinkCheckBox.Size = new System.Drawing.Size(49, 17);
            this.RTSblinkCheckBox.TabIndex = 3;
            this.RTSblinkCheckBox.Text = "Blink";
            this.RTSblinkCheckBox.UseVisualStyleBackColor = true;
            // 
            // DTRblinkCheckBox
            // 
            this.DTRblinkCheckBox.AutoSize = true;
            this.DTRblinkCheckBox.Location = new System.Drawing.Point(102, 28);
            this.DTRblinkCheckBox.Name = "DTRblinkCheckBox";
            this.DTRblinkCheckBox.Size = new System.Drawing.Size(49, 17);
            this.DTRblinkCheckBox.TabIndex = 2;
            this.DTRblinkCheckBox.Text = "Blink";
            this.DTRblinkCheckBox.UseVisualStyleBackColor = true;
            this.DTRblinkCheckBox.CheckedChanged += new System.EventHandler(this.DTRBlinkCheckBox_CheckedChanged);
            // 
            // RTScheckBox
            // 
            this.RTScheckBox.AutoSize = true;
            this.RTScheckBox.Location = new System.Drawing.Point(21, 61);
            this.RTScheckBox.Name = "RTScheckBox";
            this.RTScheckBox.Size = new System.Drawing.Size(48, 17);
            this.RTScheckBox.TabIndex = 1;
            this.RTScheckBox.Text = "RTS";
            this.RTScheckBox.UseVisualStyleBackColor = true;
            this.RTScheckBox.CheckedChanged += new System.EventHandler(this.RTScheckBox_CheckedChanged);
            // 
            // DTRcheckBox
            // 
            this.DTRcheckBox.AutoSize = true;
            this.DTRcheckBox.Location = new System.Drawing.Point(21, 28);
            this.DTRcheckBox.Name = "DTRcheckBox";
            this.DTRcheckBox.Size = new System.Drawing.Size(49, 17);
            this.DTRcheckBox.TabIndex = 0;
            this.DTRcheckBox.Text = "DTR";
            this.DTRcheckBox.UseVisualStyleBackColor = true;
            this.DTRcheckBox.CheckedChanged += new System.EventHandler(this.DTRcheckBox_CheckedChanged);
            // 
            // SerialPortComboBox
            // 
            this.SerialPortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SerialPortComboBox.FormattingEnabled = true;
            this.SerialPortComboBox.Location = new System.Drawing.Point(23, 25);
            this.SerialPortComboBox.Name = "SerialPortComboBox";
            this.SerialPortComboBox.Size = new System.Drawing.Size(91, 21);
            this.SerialPortComboBox.TabIndex = 3;
            this.SerialPortComboBox.SelectedIndexChanged += new System.EventHandler(this.SerialPortComboBox_SelectedIndexChanged);
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(125, 271);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 4;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // programBindingSource
            // 
            this.programBindingSource.DataSource = typeof(SerialIO.Program);
            // 
            // PortLabel
            // 
            this.PortLabel.AutoSize = true;
            this.PortLabel.Location = new System.Drawing.Point(20, 9);
            this.PortLabel.Name = "PortLabel";
            this.PortLabel.Size = new System.Drawing.Size(122, 13);
            this.PortLabel.TabIndex = 5;
            this.PortLabel.Text = "Select Port && Press Start";
            // 
            // MessagesLabel
            // 
            this.MessagesLabel.AutoSize = true;
            this.MessagesLabel.Location = new System.Drawing.Point(23, 53);
            this.MessagesLabel.Name = "MessagesLabel";
            this.MessagesLabel.Size = new System.Drawing.Size(0, 13);
            this.MessagesLabel.TabIndex = 6;
            // 
            // SerialIOform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(230, 306);
            this.Controls.Add(this.MessagesLabel);
            this.Controls.Add(this.PortLabel);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.SerialPortComboBox);
            this.Controls.Add(this.OutputsGroupBox);
            this.Controls.Add(this.InputsGroupBox);
            this.Controls.Add(this.StartButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SerialIOform";
            this.Text = "Serial I/O";
            this.Load += new System.EventHandler(this.SerialIOform_Load);
            this.InputsGroupBox.ResumeLayout(false);
            this.InputsGroupBox.PerformLayout();
            this.OutputsGroupBox.ResumeLayout(false);
            this.OutputsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
