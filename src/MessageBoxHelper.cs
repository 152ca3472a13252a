/*
 * Wraps the standard message box and adds a timed notice. The timed Show builds a private
 * instance, puts the caption and text on it, starts its timer and shows it modelessly, so the call
 * returns at once. The timer's first tick closes the window. The notice is topmost, centred on
 * screen and kept out of the taskbar, so it stays visible without waiting for input.
 */
namespace Syn {
   using System;
   using System.Drawing;
   using System.Windows.Forms;

   /// <summary>
   /// Message boxes. A notice given with a time in milliseconds does not wait for the user: its
   /// window closes by itself when that time is up.
   /// </summary>
   public class MessageBoxHelper : Form {
      public static DialogResult Show(string text) => MessageBox.Show(text);

      public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
         MessageBox.Show(text, caption, buttons, icon);

      public static void Show(string text, string caption, int milliseconds) {
         var f = new MessageBoxHelper();
         f.Text = caption;
         f.msg.Text = text;
         // The interval must be at least 1 millisecond; the Windows Forms timer rejects zero or
         // negative values with an exception.
         f.timer.Interval = milliseconds;
         f.timer.Start();
         f.Show();
      }

      private MessageBoxHelper() => InitializeComponent();

      private void timer_Tick(object sender, EventArgs e) => Close();

      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #region Windows フォーム デザイナーで生成されたコード

      private System.ComponentModel.IContainer components = null;

      private void InitializeComponent() {
         components = new System.ComponentModel.Container();
         msg = new System.Windows.Forms.Label();
         timer = new System.Windows.Forms.Timer(components);
         SuspendLayout();
         // 
         // msg
         // 
         msg.Font = new Font("Meiryo UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         msg.Location = new Point(12, 12);
         msg.Name = "msg";
         msg.Size = new System.Drawing.Size(296, 116);
         msg.TabIndex = 0;
         msg.TextAlign = ContentAlignment.MiddleCenter;
         // 
         // timer
         // 
         timer.Tick += timer_Tick;
         // 
         // MessageBoxHelper
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
         AutoScaleMode = AutoScaleMode.Font;
         BackColor = Color.LightCyan;
         ClientSize = new System.Drawing.Size(320, 140);
         ControlBox = false;
         Controls.Add(msg);
         Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         FormBorderStyle = FormBorderStyle.FixedToolWindow;
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "MessageBoxHelper";
         ShowIcon = false;
         ShowInTaskbar = false;
         StartPosition = FormStartPosition.CenterScreen;
         TopMost = true;
         ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.Label msg;
      private System.Windows.Forms.Timer timer;
   }
}
