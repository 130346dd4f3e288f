// Example: a WinForms program that prints a fiscal receipt and a Z report through the fiscal printer
// control. AxHost cannot create the ActiveX control under Mono, so the program hands the wrapper the
// printer stand-in (stubs/FiscalPrinter). Run under Xvfb: the control needs an X display.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AxMelreRa;

namespace FiscalExample
{
    public class ExampleForm : Form
    {
        private AxMivolixFPControl fp;

        public ExampleForm()
        {
            // As the designer creates the control. It stays out of Controls: Mono cannot show an ActiveX control.
            fp = new AxMivolixFPControl();
            ((ISupportInitialize)fp).BeginInit();
            ((ISupportInitialize)fp).EndInit();
            fp.AttachOcx(new FiscalPrinter.FiscalPrinterControl());
            fp.FPError += OnFPError;
        }

        private void OnFPError(object sender, __MivolixFPControl_FPErrorEvent e)
        {
            AxMivolixFPControl control = (AxMivolixFPControl)sender;
            Console.WriteLine("FPError: level {0}, code {1} ({2})", e.errorLevel, e.errorCode, control.GetLastErrorDescription(e.errorLevel, e.errorCode));
        }

        public void PrintReceipt()
        {
            fp.Settings = "fp=J2;pq=2;dp=TRUE;";
            Console.WriteLine("Settings = {0}", fp.Settings);
            fp.PortOpen();
            Console.WriteLine("PortOpen: PortIsOpen = {0}", fp.PortIsOpen());
            Console.WriteLine("opApriScontrinoFiscale = {0}", fp.opApriScontrinoFiscale(1));
            Console.WriteLine("opReparto (bread, 2.50, department 1) = {0}", fp.opReparto(1, "BREAD", 2.50m, 1));
            Console.WriteLine("opReparto (milk, 1.20, department 2) = {0}", fp.opReparto(1, "MILK", 1.20m, 2));
            Console.WriteLine("opSubTot = {0}, LastSubT = {1}", fp.opSubTot(1), fp.LastSubT);
            Console.WriteLine("opContante (5.00) = {0}, LastRest = {1}", fp.opContante(1, 5.00m), fp.LastRest);
            Console.WriteLine("opChiudiScontrinoFiscale = {0}, LastNumSF = {1}", fp.opChiudiScontrinoFiscale(1), fp.LastNumSF);
            Console.WriteLine("opZChiusuraFisc = {0}, LastTotFisc = {1}, LastNumAzzeramenti = {2}", fp.opZChiusuraFisc(1), fp.LastTotFisc, fp.LastNumAzzeramenti);
            fp.PortClose();
            Console.WriteLine("PortClose: PortIsOpen = {0}", fp.PortIsOpen());
            Console.WriteLine("opReparto on the closed port = {0}", fp.opReparto(1, "BREAD", 2.50m, 1));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) fp.Dispose();
            base.Dispose(disposing);
        }

        [STAThread]
        static void Main()
        {
            using (ExampleForm form = new ExampleForm())
                form.PrintReceipt();
        }
    }
}
