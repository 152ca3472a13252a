/*
 * Keeps the searched words in one static list shared by every instance, newest first, and offers
 * them in a pick dialog. SynlogLdSv reads the list from, or writes it to, SynLog.txt under
 * AppState.apPath. SynlogAdd moves a word to the front. The dialog fills its list on Load;
 * choosing a word stores it in the static retWord and ends with OK.
 */
namespace Syn {
   using System;
   using System.Collections.Generic;
   using System.Drawing;
   using System.IO;
   using System.Windows.Forms;

   /// <summary>
   /// Search history dialog. The words that searches found are kept newest first in a text file
   /// beside Syn.env; the word chosen here is handed back in retWord.
   /// </summary>
   public class SynLog : Form {
      private const string logfn = "SynLog.txt";
      private static List<string> words = new List<string>();
      public static string retWord;

      public static void SynlogLdSv(bool save) {      // false = 読込, true = 保存
         string path = AppState.apPath + logfn;
         if (save) {
            File.WriteAllLines(path, words);
         } else if (File.Exists(path)) {
            // A missing file leaves the list as it is; otherwise the file replaces it, one word a
            // line.
            words = new List<string>(File.ReadAllLines(path));
         }
      }

      public static void SynlogAdd(string word) {   // 検索語を先頭へ
         // Removing first keeps each word once: adding 喜び to [急ぐ, 喜び] gives [喜び, 急ぐ].
         words.Remove(word);
         words.Insert(0, word);
      }

      public SynLog() => InitializeComponent();

      private void SynLog_Load(object sender, EventArgs e) {
         foreach (string w in words) logList.Items.Add(w);
      }

      private void select_Click(object sender, EventArgs e) {
         // With nothing selected, the dialog stays open and retWord keeps its last value.
         if (logList.SelectedIndex < 0) return;
         retWord = (string)logList.SelectedItem;
         DialogResult = DialogResult.OK;
      }

      private void close_Click(object sender, EventArgs e) => DialogResult = DialogResult.Cancel;

      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #region Windows フォーム デザイナーで生成されたコード

      private System.ComponentModel.IContainer components = null;

      private void InitializeComponent() {
         logList = new System.Windows.Forms.ListBox();
         select = new System.Windows.Forms.Button();
         close = new System.Windows.Forms.Button();
         SuspendLayout();
         // 
         // logList
         // 
         logList.Font = new Font("Meiryo UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         logList.Location = new Point(12, 12);
         logList.Name = "logList";
         logList.Size = new System.Drawing.Size(236, 364);
         logList.TabIndex = 0;
         logList.DoubleClick += select_Click;
         // 
         // select
         // 
         select.Font = new Font("Meiryo UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         select.Location = new Point(12, 388);
         select.Name = "select";
         select.Size = new System.Drawing.Size(110, 36);
         select.TabIndex = 1;
         select.Text = "検 索";
         select.UseVisualStyleBackColor = true;
         select.Click += select_Click;
         // 
         // close
         // 
         close.Font = new Font("Meiryo UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         close.Location = new Point(173, 388);
         close.Name = "close";
         close.Size = new System.Drawing.Size(75, 36);
         close.TabIndex = 2;
         close.Text = "閉じる";
         close.UseVisualStyleBackColor = true;
         close.Click += close_Click;
         // 
         // SynLog
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
         AutoScaleMode = AutoScaleMode.Font;
         BackColor = Color.LightCyan;
         ClientSize = new System.Drawing.Size(260, 436);
         ControlBox = false;
         Controls.Add(close);
         Controls.Add(select);
         Controls.Add(logList);
         Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         FormBorderStyle = FormBorderStyle.FixedToolWindow;
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "SynLog";
         ShowIcon = false;
         StartPosition = FormStartPosition.CenterParent;
         Text = "検索履歴";
         Load += SynLog_Load;
         ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.ListBox logList;
      private System.Windows.Forms.Button select;
      private System.Windows.Forms.Button close;
   }
}
