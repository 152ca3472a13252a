using System;
using System.Windows.Forms;

namespace SynTests {
   /// <summary>
   /// The program in a process of its own, for the paths that end the process: each dialog is
   /// printed and answered No, and the main window closes once it is shown.
   /// </summary>
   static class Child {
      [STAThread]
      static void Main() {
         var f = new Syn.Syn();
         f.Shown += (s, e) => f.Close();
         Ui.Answer(() => Application.Run(f), d => {
            Console.WriteLine(Ui.Describe(d));
            d.DialogResult = DialogResult.No;
         });
      }
   }
}
