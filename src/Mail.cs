/*
 * Shows a read-only support message and a button that opens the inquiry web page in a modal Web
 * dialog. The message is built from the caller's first argument and this assembly's product
 * version. The constructor stores the arguments before InitializeComponent wires the Load handler,
 * so Mail_Load can read argumentValues[0] when the form is first shown.
 */
namespace Syn {
   using System.Drawing;
   using System.Windows.Forms;
   using System;
   using System.Reflection;
   using System.Diagnostics;

   public class Mail : Form {
      readonly string[] argumentValues;

      public Mail(params string[] argumentValues) {
         this.argumentValues = argumentValues;
         InitializeComponent();
      }
      private void Mail_Load(object sender, EventArgs e) {
         // FileVersionInfo.ToString() returns one "Name: value" entry per line, so the next three
         // lines cut out only the "ProductVersion: …" line, ending just before its newline.
         string fvi =FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ToString();
         int si = fvi.IndexOf("ProductVersion:");
         int ei = fvi.IndexOf("\n", si);
         string ps = fvi.Substring(si, ei - si);
         // argumentValues must hold at least one element, because index 0 is read here.
         string s = argumentValues[0] + "\n\n使用中ソフトについては、Windowsの種類(10,8,7等)と下のProductVersionをお知らせください。\n" + ps;
         msg.Text = s;
      }

      private void toMail_Click(object sender, EventArgs e) {
         using (var web = new Web {
            url = "https://vendor.example/sys/mail.htm",
         }) web.ShowDialog();
      }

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
         this.toMail = new System.Windows.Forms.Button();
         this.close = new System.Windows.Forms.Button();
         this.msg = new System.Windows.Forms.RichTextBox();
         this.SuspendLayout();
         // 
         // toMail
         // 
         this.toMail.Font = new System.Drawing.Font("Meiryo UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
         this.toMail.Location = new System.Drawing.Point(27, 393);
         this.toMail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         this.toMail.Name = "toMail";
         this.toMail.Size = new System.Drawing.Size(196, 36);
         this.toMail.TabIndex = 2;
         this.toMail.Text = "問合せフォームへ";
         this.toMail.UseVisualStyleBackColor = true;
         this.toMail.Click += new System.EventHandler(this.toMail_Click);
         // 
         // close
         // 
         this.close.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
         this.close.Location = new System.Drawing.Point(237, 393);
         this.close.Name = "close";
         this.close.Size = new System.Drawing.Size(75, 36);
         this.close.TabIndex = 7;
         this.close.Text = "閉じる";
         this.close.UseVisualStyleBackColor = true;
         this.close.Click += new System.EventHandler(this.close_Click);
         // 
         // msg
         // 
         this.msg.BackColor = System.Drawing.Color.LightCyan;
         this.msg.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.msg.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
         this.msg.Location = new System.Drawing.Point(12, 12);
         this.msg.Name = "msg";
         this.msg.ReadOnly = true;
         this.msg.Size = new System.Drawing.Size(320, 374);
         this.msg.TabIndex = 8;
         this.msg.Text = "";
         // 
         // Mail
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.LightCyan;
         this.ClientSize = new System.Drawing.Size(337, 442);
         this.ControlBox = false;
         this.Controls.Add(this.msg);
         this.Controls.Add(this.close);
         this.Controls.Add(this.toMail);
         this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
         this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "Mail";
         this.ShowIcon = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Load += new System.EventHandler(this.Mail_Load);
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.Button toMail;
      private System.Windows.Forms.Button close;
      private System.Windows.Forms.RichTextBox msg;
   }
}
