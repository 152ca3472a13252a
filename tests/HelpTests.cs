/*
 * Checks that a compiled help file lies beside the program's assembly, with the right file
 * signature and its main page inside.
 */
using System.IO;
using System.Text;
using Xunit;

namespace SynTests {
   public class HelpTests {
      [Fact]
      public void TheProgramFolderHoldsTheHelpFileWithItsPage() {
         string chm = Path.Combine(Path.GetDirectoryName(typeof(Syn.Syn).Assembly.Location), "Syn.chm");
         string text = Encoding.ASCII.GetString(File.ReadAllBytes(chm));
         Assert.StartsWith("ITSF", text);
         Assert.Contains("/SYN.htm", text);
      }
   }
}
