/*
 * Drives the AxMivolixFPControl wrapper against a FiscalPrinterControl through AttachOcx, and
 * checks that calls, property reads and writes, ref arguments and the FPError event pass between
 * the two. xUnit builds a new instance of the class for each test, so every test starts with a
 * fresh, unjoined wrapper and printer, and Dispose runs after each one. Tests that skip AttachOcx
 * see the wrapper's members throw.
 */
using System;
using System.Windows.Forms;
using AxMelreRa;
using FiscalPrinter;
using Xunit;

namespace Enterprise.Tests
{
    // The fiscal printer control's wrapper, joined to the printer stand-in as a program joins it (needs an X display: xvfb-run).
    public class FiscalPrinterTests : IDisposable
    {
        readonly AxMivolixFPControl fp = new AxMivolixFPControl();
        readonly FiscalPrinterControl printer = new FiscalPrinterControl();

        public void Dispose() => fp.Dispose();

        [Fact]
        public void FiscalReceiptThenZReport()
        {
            fp.AttachOcx(printer);
            fp.PortOpen();
            Assert.True(fp.PortIsOpen());
            // Each call in this sequence returns 0 on success.
            Assert.Equal(0, fp.opApriScontrinoFiscale(1));
            Assert.Equal(0, fp.opReparto(1, "BREAD", 2.50m, 1, 1, "1"));
            Assert.Equal(0, fp.PrintRecItem(1, 2, "MILK", 1.20m, 2, 0));
            Assert.Equal(0, fp.opSubTot(1));
            // 4.90 is 2.50 for the first item plus 1.20 twice for the second.
            Assert.Equal(4.90m, fp.LastSubT);
            Assert.Equal(0, fp.opContante(1, 10m));
            Assert.Equal(0, fp.opChiudiScontrinoFiscale(1));
            // Paying 10 against 4.90 leaves 5.10 as change, and this is the first receipt, so its
            // number is 1.
            Assert.Equal(5.10m, fp.LastRest);
            Assert.Equal(1, fp.LastNumSF);
            Assert.Equal(0, fp.opZChiusuraFisc(1));
            // The closing total equals the single receipt's 4.90.
            Assert.Equal(4.90m, fp.LastTotFisc);
            fp.PortClose();
            Assert.False(fp.PortIsOpen());
        }

        [Fact]
        public void MembersOfAnUnjoinedControlThrow()
        {
            // Without AttachOcx the wrapper has no control behind it; the exception's text names
            // the kind of access, PropertyGet or PropertySet, and the member.
            var get = Assert.Throws<AxHost.InvalidActiveXStateException>(() => fp.Settings);
            Assert.Equal("PropertyGet:Settings", get.ToString());
            var set = Assert.Throws<AxHost.InvalidActiveXStateException>(() => fp.COMM_Modality = 0);
            Assert.Equal("PropertySet:COMM_Modality", set.ToString());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => fp.PortOpen());
            // Methods fail the same way, the short overload included.
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => fp.opReparto(1, "BREAD", 2.50m, 1));
        }

        [Fact]
        public void PropertiesGoThroughToTheControl()
        {
            fp.AttachOcx(printer);
            // Values pass both ways: a write on either side is read back on the other.
            fp.Settings = "fp=J2;pq=2;";
            Assert.Equal("fp=J2;pq=2;", printer.Settings);
            printer.Settings = "dp=TRUE;";
            Assert.Equal("dp=TRUE;", fp.Settings);
            fp.COMM_Modality = (MelreRa.enumEPS_COMM_MODALITY)2;
            Assert.Equal((MelreRa.enumEPS_COMM_MODALITY)2, printer.COMM_Modality);
        }

        [Fact]
        public void ShortOverloadsFillTheirDefaults()
        {
            fp.AttachOcx(printer);
            fp.PortOpen();
            fp.opApriScontrinoFiscale(1);
            // The four-argument overload fills in the rest: the printer records the 7 given, a 1,
            // and a product code of forty '0' characters.
            Assert.Equal(0, fp.opReparto(1, "BREAD", 2.50m, 7));
            Assert.Equal(7, printer.LastRep);
            Assert.Equal(1, printer.LastTipoPre);
            Assert.Equal(new string('0', 40), printer.LastCodProd);
        }

        [Fact]
        public void RefArgumentComesBack()
        {
            fp.AttachOcx(printer);
            // Starting at -1 shows that the value is written back through ref: 0 while the socket
            // is closed, 1 once socketOpen has succeeded.
            int handle = -1;
            Assert.False(fp.socketIsOpen(ref handle));
            Assert.Equal(0, handle);
            Assert.Equal(0, fp.socketOpen());
            Assert.True(fp.socketIsOpen(ref handle));
            Assert.Equal(1, handle);
        }

        [Fact]
        public void FPErrorReachesTheHandlerAndItsChangeFlowsBack()
        {
            fp.AttachOcx(printer);
            object sender = null;
            int code = 0;
            fp.FPError += (s, e) => { sender = s; code = e.errorCode; e.errorCode = 42; };
            // The port was never opened, so the call fails. The printer reports
            // FiscalPrinterControl.LinkClosed to the handler, and the 42 the handler writes into
            // the event args becomes both the call's return value and LastEERR.
            Assert.Equal(42, fp.opReparto(1, "BREAD", 2.50m, 1, 1, "1"));
            // The sender the handler sees is the wrapper, not the printer.
            Assert.Same(fp, sender);
            Assert.Equal(FiscalPrinterControl.LinkClosed, code);
            Assert.Equal(42, fp.LastEERR);
        }
    }
}
