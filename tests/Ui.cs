using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Syn;

namespace SynTests {
   /// <summary>
   /// Runs the program's forms on one UI thread, answers its modal dialogs from a timer and reads
   /// the notices that close by themselves.
   /// </summary>
   static class Ui {
      static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

      static Ui() {
         var t = new Thread(() => { foreach (var a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
         t.SetApartmentState(ApartmentState.STA);
         t.Start();
      }

      public static void Run(Action test) {
         Exception error = null;
         using (var done = new ManualResetEventSlim()) {
            work.Add(() => { try { test(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            done.Wait();
         }
         if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
      }

      /// <summary>A new working folder: the program keeps Syn.env and its history there.</summary>
      public static string Fresh() {
         string dir = Path.Combine(Path.GetTempPath(), "syn-" + Guid.NewGuid().ToString("N"));
         Directory.CreateDirectory(dir);
         Directory.SetCurrentDirectory(dir);
         return dir;
      }

      /// <summary>
      /// Starts the program as a new process would (no searches counted, no history read yet),
      /// with clip on the clipboard.
      /// </summary>
      public static Syn.Syn Start(string clip, Action<Form> answer = null) {
         AppState.syncnt = 0;
         typeof(SynLog).GetField("words", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new List<string>());
         Clipboard.SetText(clip);
         Syn.Syn.blkTimer = null;
         var f = new Syn.Syn();
         Answer(() => { f.Show(); Pump(() => Syn.Syn.blkTimer != null); }, answer);   // Syn_Shown ends with the blink timer
         return f;
      }

      /// <summary>Closes the main window; the registration dialog that it shows is closed.</summary>
      public static List<string> Close(Form f) => Answer(f.Close);

      /// <summary>
      /// Runs act while a timer hands each modal dialog that opens, once, to answer (by default
      /// it is closed), and returns what each one showed.
      /// </summary>
      public static List<string> Answer(Action act, Action<Form> answer = null) {
         var seen = new List<string>();
         var handled = new HashSet<Form>();
         var t = new System.Windows.Forms.Timer { Interval = 100 };
         t.Tick += (s, e) => {
            foreach (Form d in Application.OpenForms.Cast<Form>().Where(x => x.Modal && handled.Add(x)).ToList()) {
               seen.Add(Describe(d));
               // Answered from the dialog's own loop, so that this timer also answers a dialog
               // that the answer opens.
               d.BeginInvoke(new Action(() => { if (answer != null) answer(d); else d.Close(); }));
            }
         };
         t.Start();
         try { act(); } finally { t.Dispose(); }
         return seen;
      }

      public static string Describe(Form d) {
         var parts = new List<string> { d.GetType().Name, d.Text };
         parts.AddRange(All(d).Select(c => c is ListBox l ? string.Join(",", l.Items.Cast<object>()) : c.Text));
         // Mono's MessageBox keeps its text in this field.
         var box = d.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
         if (box != null) parts.Add((string)box.GetValue(d));
         if (d is Web w) parts.Add(w.url);
         return string.Join("|", parts);
      }

      static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

      /// <summary>The texts of the notices that are open; closes them.</summary>
      public static List<string> Notices() {
         Pump(50);
         var open = Application.OpenForms.OfType<MessageBoxHelper>().ToList();
         var texts = open.Select(n => n.Controls["msg"].Text).ToList();
         open.ForEach(n => n.Close());
         return texts;
      }

      public static bool Pump(Func<bool> until, int ms = 5000) {
         var end = DateTime.Now.AddMilliseconds(ms);
         while (!until() && DateTime.Now < end) {
            Application.DoEvents();
            Thread.Sleep(10);
         }
         return until();
      }

      public static void Pump(int ms) => Pump(() => false, ms);

      /// <summary>A control, menu item or field of a form, by its name.</summary>
      public static T Get<T>(object o, string name) =>
         (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

      /// <summary>Clicks a button, radio button or menu item.</summary>
      public static void Click(object form, string name) {
         object c = Get<object>(form, name);
         c.GetType().GetMethod("PerformClick").Invoke(c, null);
      }

      /// <summary>The words listed in the main window.</summary>
      public static List<string> Words(Syn.Syn f) =>
         Get<ListView>(f, "wordView").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text.Trim()).ToList();

      public static string Count(Syn.Syn f) => Get<TextBox>(f, "SYN_CNT").Text;

      /// <summary>Types a word into the search box.</summary>
      public static void Type(Syn.Syn f, string word) => f.SYN_EDIT.Text = word;
   }
}
