namespace FenveNex;

partial class MainWindow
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
		this.subjectTextBox = new System.Windows.Forms.TextBox();
		this.decodedTextBox = new System.Windows.Forms.TextBox();
		this.SuspendLayout();
		// 
		// subjectTextBox
		// 
		this.subjectTextBox.Location = new System.Drawing.Point(12, 12);
		this.subjectTextBox.Name = "subjectTextBox";
		this.subjectTextBox.Size = new System.Drawing.Size(560, 20);
		this.subjectTextBox.TabIndex = 0;
		this.subjectTextBox.TextChanged += new System.EventHandler(this.subjectTextBox_TextChanged);
		// 
		// decodedTextBox
		// 
		this.decodedTextBox.Location = new System.Drawing.Point(12, 38);
		this.decodedTextBox.Name = "decodedTextBox";
		this.decodedTextBox.ReadOnly = true;
		this.decodedTextBox.Size = new System.Drawing.Size(560, 20);
		this.decodedTextBox.TabIndex = 1;
		// 
		// MainWindow
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(584, 70);
		this.Controls.Add(this.decodedTextBox);
		this.Controls.Add(this.subjectTextBox);
		this.Name = "MainWindow";
		this.Text = "FenveNex";
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	#endregion

	private System.Windows.Forms.TextBox subjectTextBox;
	private System.Windows.Forms.TextBox decodedTextBox;
}
