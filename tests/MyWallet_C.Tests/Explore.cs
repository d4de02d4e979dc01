using System; using System.Linq;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MyWallet_C.Tests
{
    public class Explore
    {
        static void L(string s){ File.AppendAllText("/tmp/probe.txt", s+"\n"); }
        [Fact]
        public void Probe()
        {
            Ui.Reset();
            var a = new Form(); int closing=0; a.Closing += (s,e)=>{ closing++; e.Cancel=true; };
            a.Show(); Application.DoEvents();
            Application.ExitThread();
            L("closing fired: "+closing+" disposed="+a.IsDisposed+" open="+Application.OpenForms.Count);
            for(int i=0;i<20;i++){Application.DoEvents(); System.Threading.Thread.Sleep(10);}
            var b = new Form(); b.Show(); for(int i=0;i<20;i++){Application.DoEvents(); System.Threading.Thread.Sleep(10);}
            L("new form visible: "+b.Visible);
        }
    }
}
