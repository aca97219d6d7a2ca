namespace TelreRo.VehicleMaintenance.Forms
{
    partial class SelectDateRangeForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelBegin;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.Label labelOdometerUnit;
        public System.Windows.Forms.DateTimePicker dateTimePickerBegin;
        public System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.ComboBox comboBoxOdometerUnit;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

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
            this.labelBegin = new System.Windows.Forms.Label();
            this.labelEnd = new System.Windows.Forms.Label();
            this.labelOdometerUnit = new System.Windows.Forms.Label();
            this.dateTimePickerBegin = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.comboBoxOdometerUnit = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelBegin
            // 
            this.labelBegin.Location = new System.Drawing.Point(12, 15);
            this.labelBegin.Name = "labelBegin";
            this.labelBegin.Size = new System.Drawing.Size(90, 20);
            this.labelBegin.Text = "Begin date:";
            // 
            // dateTimePickerBegin
            // 
            this.dateTimePickerBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerBegin.Location = new System.Drawing.Point(108, 12);
            this.dateTimePickerBegin.Name = "dateTimePickerBegin";
            this.dateTimePickerBegin.Size = new System.Drawing.Size(150, 20);
            this.dateTimePickerBegin.TabIndex = 0;
            // 
            // labelEnd
            // 
            this.labelEnd.Location = new System.Drawing.Point(12, 45);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Size = new System.Drawing.Size(90, 20);
            this.labelEnd.Text = "End date:";
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(108, 42);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(150, 20);
            this.dateTimePickerEnd.TabIndex = 1;
            // 
            // labelOdometerUnit
            // 
            this.labelOdometerUnit.Location = new System.Drawing.Point(12, 75);
            this.labelOdometerUnit.Name = "labelOdometerUnit";
            this.labelOdometerUnit.Size = new System.Drawing.Size(90, 20);
            this.labelOdometerUnit.Text = "Odometer unit:";
            // 
            // comboBoxOdometerUnit
            // 
            this.comboBoxOdometerUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOdometerUnit.Location = new System.Drawing.Point(108, 72);
            this.comboBoxOdometerUnit.Name = "comboBoxOdometerUnit";
            this.comboBoxOdometerUnit.Size = new System.Drawing.Size(150, 21);
            this.comboBoxOdometerUnit.TabIndex = 2;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(102, 110);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(183, 110);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            // 
            // SelectDateRangeForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(272, 147);
            this.Controls.Add(this.labelBegin);
            this.Controls.Add(this.dateTimePickerBegin);
            this.Controls.Add(this.labelEnd);
            this.Controls.Add(this.dateTimePickerEnd);
            this.Controls.Add(this.labelOdometerUnit);
            this.Controls.Add(this.comboBoxOdometerUnit);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectDateRangeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Date Range";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
