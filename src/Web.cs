/*
 * Shows a page in an embedded browser. The caller sets url before showing the dialog, Load
 * navigates to it, and the close button closes the window.
 */
namespace Syn {
   using System;
   using System.Drawing;
   using System.Windows.Forms;

   /// <summary>
   /// Dialog that shows the page at url.
   /// </summary>
   public class Web : Form {
      /// <summary>
      /// Read only on Load; changing it after the dialog is shown does not navigate again.
      /// </summary>
      public string url;

      public Web() => InitializeComponent();

      private void Web_Load(object sender, EventArgs e) => browser.Navigate(url);

      private void close_Click(object sender, EventArgs e) => Close();

      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #region Windows フォーム デザイナーで生成されたコード

      private System.ComponentModel.IContainer components = null;

      private void InitializeComponent() {
         browser = new System.Windows.Forms.WebBrowser();
         close = new System.Windows.Forms.Button();
         SuspendLayout();
         // 
         // browser
         // 
         browser.Location = new Point(12, 12);
         browser.Name = "browser";
         browser.Size = new System.Drawing.Size(760, 500);
         browser.TabIndex = 0;
         // 
         // close
         // 
         close.Font = new Font("Meiryo UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         close.Location = new Point(697, 520);
         close.Name = "close";
         close.Size = new System.Drawing.Size(75, 36);
         close.TabIndex = 1;
         close.Text = "閉じる";
         close.UseVisualStyleBackColor = true;
         close.Click += close_Click;
         // 
         // Web
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
         AutoScaleMode = AutoScaleMode.Font;
         BackColor = Color.LightCyan;
         ClientSize = new System.Drawing.Size(784, 566);
         ControlBox = false;
         Controls.Add(close);
         Controls.Add(browser);
         Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         FormBorderStyle = FormBorderStyle.FixedToolWindow;
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "Web";
         ShowIcon = false;
         StartPosition = FormStartPosition.CenterParent;
         Load += Web_Load;
         ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.WebBrowser browser;
      private System.Windows.Forms.Button close;
   }
}
