/*
 * Builds sample receipts and printer test patterns as ESC/POS bytes and sends them over whichever
 * link the form's radio buttons select: the serial port, the parallel file stream, a Windows
 * printer picked in a print dialog, or the TCP stream writer. Each print handler tests the links
 * in a fixed order (serial, parallel, USB, Ethernet) and uses only the first branch whose radio
 * button is checked and, except for USB, whose connection is open. If that connection is closed,
 * nothing is sent. The sample invoice writes directly to each link. The barcode, block and ASCII
 * examples first collect their bytes in a List<byte>, then hand the array to
 * printExampleOnOpenLink, which adds a feed and an optional cut. State shared with the rest of the
 * form is the open serialPort, paralellFileStream with its handle, tcpClient with
 * ethernetStreamWriter, and the per-link init, feed and cut helpers.
 */
#region usings
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
#endregion
namespace priroVel
{
	public partial class DemoMainForm : Form
    {
		/// <summary>
		/// Prints one fixed sample invoice: header, item and payment lines, tax totals, a barcode,
		/// legal notes and a survey block, then a cut. Every branch sends the same texts, but the
		/// serial and parallel branches end each line with a separate feed call. The USB and
		/// Ethernet branches append 0x0A to each line and call their feed helper only for extra
		/// spacing, so blank-line counts differ between links.
		/// </summary>
		private void imprimirFacturaDeEjemploToolStripMenuItem_Click(object sender, EventArgs e)
		{
			#region Printing Methods Linearizer
			//IMPRIMIR PORT SERIAL
			if (rbtSerial.Checked && serialPort.IsOpen)
			{
				// The init helper runs before any alignment byte, so the ESC a commands below
				// start from whatever state it sets; text then goes through
				// SerialPort.Write(string), which encodes with the port's Encoding.
				initializeSerialPrinter();
				// ESC a takes one parameter (0 left, 1 centre, 2 right) and stays in force until
				// the next ESC a, which is why the body and each footer block resend it.
				serialPort.Write(new byte[] { 0x1B, 0x61, 0x01 }, 0, 3);  //CENTERED ALIGN

				// Printing Header
				serialPort.Write("1ERA LINEA DE NOMBRE DEL ESTABLECIMIENTO");
                // On this link the text write does not end the line; the feed helper call after
                // each string does, and a count of 2 further down adds spacing after the line.
                printLineFeedSerialPrinter(1);
				serialPort.Write("2DA LINEA DE NOMBRE DEL ESTABLECIMIENTO");
                printLineFeedSerialPrinter(1);
				serialPort.Write("1ERA LINEA DE DIRECCION DEL ESTABLECIMIENTO");
                printLineFeedSerialPrinter(1);
				serialPort.Write("2DA LINEA DE DIRECCION DEL ESTABLECIMIENTO");
                printLineFeedSerialPrinter(1);
				serialPort.Write("PERU - CIUDAD");
				printLineFeedSerialPrinter(1);
				serialPort.Write("R.U.C. : 00000000000 N/S: US000000");
				printLineFeedSerialPrinter(2);
				serialPort.Write("FACTURA ELECTRONICA");
				printLineFeedSerialPrinter(1);
				serialPort.Write("SERIE: F000 CORRELATIVO: 00000000");
				printLineFeedSerialPrinter(1);

				// Printing Body
				serialPort.Write(new byte[] { 0x1B, 0x61, 0x02 }, 0, 3);  //RIGHT ALIGN
                // Right alignment pushes the amounts to the right edge; the gaps between label and
                // amount inside each string are fixed by hand, not computed.
                serialPort.Write("0101010101010 PRODUCTO DE EJEMPLO 199,00");
                printLineFeedSerialPrinter(1);
				serialPort.Write("Total S/.            199,00");
                printLineFeedSerialPrinter(1);
				serialPort.Write("TARJETA DE CREDITO   199,00");
                printLineFeedSerialPrinter(1);
				serialPort.Write("[S] 0101010101010101         ");
                printLineFeedSerialPrinter(1);
				serialPort.Write("Vuelto                00,00");
                printLineFeedSerialPrinter(2);
				serialPort.Write("Total Num. Items = 1");
                printLineFeedSerialPrinter(1);

                // Printing Footer
				serialPort.Write(new byte[] { 0x1B, 0x61, 0x01 }, 0, 3);  //CENTERED ALIGN
				serialPort.Write("R.U.C. 10101010101");
                printLineFeedSerialPrinter(1);
				serialPort.Write("RAZON SOCIAL: COMERCIAL MODELO SAC");
                printLineFeedSerialPrinter(2);
				serialPort.Write(new byte[] { 0x1B, 0x61, 0x02 }, 0, 3);  //RIGHT ALIGN
				// The two OP. Gravada amounts add up to the total: 168,64 + 30,36 = 199,00,
				// matching the item and payment lines above.
				serialPort.Write("OP. Gravada: 168,64");
                printLineFeedSerialPrinter(1);
				serialPort.Write("OP. Gravada:  30,36");
                printLineFeedSerialPrinter(1);
				serialPort.Write("Total S/.:   199,00");
                printLineFeedSerialPrinter(2);
                
                // Print the Barcode 
                initializeSerialPrinter();
                // The init helper just above runs again before the barcode settings, so centring
                // is resent here for the barcode block.
                serialPort.Write(new byte[] { 0x1B, 0x61, 0x01 }, 0, 3);  //CENTERED ALIGN
                // GS h sets the bar height in dots; 0xFF is the largest value its one parameter
                // byte can hold.
                serialPort.Write(new byte[] { 0x1D, 0x68, 0xFF }, 0, 3);  //Height = 255
                serialPort.Write(new byte[] { 0x1D, 0x66, 0x30 }, 0, 3);  //Font Under the Barcode
                // GS H 2 puts the human-readable digits below the bars, printed in the font chosen
                // by the GS f command before it.
                serialPort.Write(new byte[] { 0x1D, 0x48, 0x02 }, 0, 3);  //Barcode printed under the Barcode
                // GS w sets the module width; 3 gives wider bars than the 2 used by the
                // all-barcodes example.
                serialPort.Write(new byte[] { 0x1D, 0x77, 0x03 }, 0, 3);  //Width = 3
                // GS k with m = 0 is the form in which the data bytes follow without a length
                // byte; the next write sends the twelve digits.
                serialPort.Write(new byte[] { 0x1D, 0x6B, 0x00 }, 0, 3);
                // The digits are ASCII, so GetBytes returns exactly 12 bytes and the count 12
                // matches; the true passed to UTF8Encoding affects only GetPreamble, so GetBytes
                // adds no byte-order mark.
                serialPort.Write(new UTF8Encoding(true).GetBytes("123456789012"), 0, 12);
                printLineFeedSerialPrinter(2);

				// Printing Footer 
				serialPort.Write(new byte[] { 0x1B, 0x61, 0x00 }, 0, 3);
				// ESC a 0, sent just above, switches to left alignment for the legal notes and the
				// issue date line.
				serialPort.Write("Representacion impresa de la Factura Electronica");
                printLineFeedSerialPrinter(1);
				serialPort.Write("Comprobante disponible en: www.Pagina.com");
                printLineFeedSerialPrinter(1);
				serialPort.Write("Autorizado por resolucion: 0101010101010/SUNAT");
				printLineFeedSerialPrinter(1);
				serialPort.Write("CAJERO:01 - Nombre del Cajero / 010 / 100");
                printLineFeedSerialPrinter(1);
				serialPort.Write("Fecha de Emision: Jueves, 17/07/14 Hora: 06:02");
				printLineFeedSerialPrinter(2);
				serialPort.Write(new byte[] { 0x1B, 0x61, 0x01 }, 0, 3);  //CENTERED ALIGN
				// These two strings go out back to back with no feed between them; the four feeds
				// after the second come as a single helper call.
				serialPort.Write("Gracias por comprar en NombreDeLaEmpresa");
				serialPort.Write("Servicio de Atencion al Cliente - 000 - 0000");
                printLineFeedSerialPrinter(4);
				// The dash and asterisk rules are fixed strings, not built from the paper width,
				// so they print the same on either printer model.
				serialPort.Write("----------------------------------------------");
                printLineFeedSerialPrinter(1);
				serialPort.Write("**********************************************");
                printLineFeedSerialPrinter(1);

				serialPort.Write(new byte[] { 0x1B, 0x61, 0x01 }, 0, 3);  //CENTERED ALIGN
				serialPort.Write("ENCUESTA NombreDeLaEmpresa");
                printLineFeedSerialPrinter(1);
				serialPort.Write("**********************************************");
                printLineFeedSerialPrinter(1);
				serialPort.Write(new byte[] { 0x1B, 0x61, 0x01 }, 0, 3);  //CENTERED ALIGN
				serialPort.Write("PARTICIPA EN EL SORTEO DE");
				printLineFeedSerialPrinter(1);
				serialPort.Write("UNA GIFT CARD DE S./ 500");
                printLineFeedSerialPrinter(1);
				serialPort.Write("CONTESTA LAS PREGUNTAS EN: ");
                printLineFeedSerialPrinter(1);
				serialPort.Write("www.Pagina.com.pe/encuesta.html ");
                printLineFeedSerialPrinter(1);

				// The invoice always passes true to the cut helper, while the other examples pass
				// chxCutPapper.Checked.
				cutPaperSerialPrinter(true);
			}

			//IMPRIMIR PORT PARALELO 
			else if (rbtParallel.Checked && paralellSafeFileHandle != null && !paralellSafeFileHandle.IsClosed)
			{
				// The condition above has required a non-null, unclosed handle before
				// paralellFileStream is used; unlike SerialPort, the stream takes only bytes, so
				// each string is encoded by hand.
				initializeParalellPrinter();
				paralellFileStream.Write(new byte[] { 0x1B, 0x61, 0x01 }, 0, 3);  //CENTERED ALIGN

				// Printing Header
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("1ERA LINEA DE NOMBRE DEL ESTABLECIMIENTO"), 0, "1ERA LINEA DE NOMBRE DEL ESTABLECIMIENTO".Length);
                printLineFeedParalellPrinter(1);
				// Each write uses the string's Length as the byte count, which equals what
				// GetBytes returns only while the text is ASCII; a character outside ASCII encodes
				// to two or more bytes, and the end of that line would then not be written.
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("2DA LINEA DE NOMBRE DEL ESTABLECIMIENTO"), 0, "2DA LINEA DE NOMBRE DEL ESTABLECIMIENTO".Length);
                printLineFeedParalellPrinter(1);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("1ERA LINEA DE DIRECCION DEL ESTABLECIMIENTO"), 0, "1ERA LINEA DE DIRECCION DEL ESTABLECIMIENTO".Length);
                printLineFeedParalellPrinter(1);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("2DA LINEA DE DIRECCION DEL ESTABLECIMIENTO"), 0, "2DA LINEA DE DIRECCION DEL ESTABLECIMIENTO".Length);
                printLineFeedParalellPrinter(1);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("PERU - CIUDAD"), 0, "PERU - CIUDAD".Length);
				printLineFeedParalellPrinter(1);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("R.U.C. : 00000000000 N/S: US000000"), 0, "R.U.C. : 00000000000 N/S: US000000".Length);
				printLineFeedParalellPrinter(2);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("FACTURA ELECTRONICA"), 0, "FACTURA ELECTRONICA".Length);
				printLineFeedParalellPrinter(1);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("SERIE: F000 CORRELATIVO: 00000000"), 0, "SERIE: F000 CORRELATIVO: 00000000".Length);
				printLineFeedParalellPrinter(1);

				//Printing Body
				paralellFileStream.Write(new byte[] { 0x1B, 0x61, 0x02 }, 0, 3);  //RIGHT ALIGN
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("0101010101010 PRODUCTO DE EJEMPLO 199,00"), 0, "0101010101010 PRODUCTO DE EJEMPLO 199,00".Length);
                printLineFeedParalellPrinter(1);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("Total S/.            199,00"), 0, "Total S/.            199,00".Length);
                printLineFeedParalellPrinter(1);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("TARJETA DE CREDITO   199,00"), 0, "TARJETA DE CREDITO   199,00".Length);
                printLineFeedParalellPrinter(1);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("[S] 0101010101010101         "), 0, "[S] 0101010101010101         ".Length);
                printLineFeedParalellPrinter(1);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("Vuelto                00,00"), 0, "Vuelto                00,00".Length);
                printLineFeedParalellPrinter(2);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("Total Num. Items = 1"), 0, "Total Num. Items = 1".Length);
                printLineFeedParalellPrinter(1);

				// Printing Footer
				paralellFileStream.Write(new byte[] { 0x1B, 0x61, 0x01 }, 0, 3);  //CENTERED ALIGN
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("R.U.C. 10101010101"), 0, "R.U.C. 10101010101".Length);
				printLineFeedParalellPrinter(1);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("RAZON SOCIAL: COMERCIAL MODELO SAC"), 0, "RAZON SOCIAL: COMERCIAL MODELO SAC".Length);
				printLineFeedParalellPrinter(2);
				paralellFileStream.Write(new byte[] { 0x1B, 0x61, 0x02 }, 0, 3);  //RIGHT ALIGN
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("OP. Gravada: 168,64"), 0, "OP. Gravada: 168,64".Length);
                printLineFeedParalellPrinter(1);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("OP. Gravada:  30,36"), 0, "OP. Gravada:  30,36".Length);
                printLineFeedParalellPrinter(1);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("Total S/.:   199,00"), 0, "Total S/.:   199,00".Length);
                printLineFeedParalellPrinter(2);
				
                // Print the Barcode 
                initializeParalellPrinter();
                // As in the serial branch, the repeated init helper is followed by a fresh
                // centring command before the barcode settings.
                paralellFileStream.Write(new byte[] { 0x1B, 0x61, 0x01 }, 0, 3);  //CENTERED ALIGN
                paralellFileStream.Write(new byte[] { 0x1D, 0x68, 0xFF }, 0, 3);  //Height = 255
                paralellFileStream.Write(new byte[] { 0x1D, 0x66, 0x30 }, 0, 3);  //Font Under the Barcode
                paralellFileStream.Write(new byte[] { 0x1D, 0x48, 0x02 }, 0, 3);  //Barcode printed under the Barcode
                paralellFileStream.Write(new byte[] { 0x1D, 0x77, 0x03 }, 0, 3);  //Width = 3
                paralellFileStream.Write(new byte[] { 0x1D, 0x6B, 0x00 }, 0, 3);
                // Same twelve-digit payload and GS k m = 0 form as the serial branch, with the
                // byte count again matching the ASCII digits.
                paralellFileStream.Write(new UTF8Encoding(true).GetBytes("123456789012"), 0, 12);
                printLineFeedParalellPrinter(2);

				// Printing Footer 
				paralellFileStream.Write(new byte[] { 0x1B, 0x61, 0x00 }, 0, 3);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("Representacion impresa de la Factura Electronica"), 0, "Representacion impresa de la Factura Electronica".Length);
                printLineFeedParalellPrinter(1);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("Comprobante disponible en: www.Pagina.com"), 0, "Comprobante disponible en: www.Pagina.com".Length);
                printLineFeedParalellPrinter(1);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("Autorizado por resolucion: 0101010101010/SUNAT"), 0, "Autorizado por resolucion: 0101010101010/SUNAT".Length);
				printLineFeedParalellPrinter(1);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("CAJERO:01 - Nombre del Cajero / 010 / 100"), 0, "CAJERO:01 - Nombre del Cajero / 010 / 100".Length);
                printLineFeedParalellPrinter(1);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("Fecha de Emision: Jueves, 17/07/14 Hora: 06:02"), 0, "Fecha de Emision: Jueves, 17/07/14 Hora: 06:02".Length);
				printLineFeedParalellPrinter(2);
				paralellFileStream.Write(new byte[] { 0x1B, 0x61, 0x01 }, 0, 3);  //CENTERED ALIGN
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("Gracias por comprar en NombreDeLaEmpresa"), 0, "Gracias por comprar en NombreDeLaEmpresa".Length);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("Servicio de Atencion al Cliente - 000 - 0000"), 0, "Servicio de Atencion al Cliente - 000 - 0000".Length);
                printLineFeedParalellPrinter(4);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("----------------------------------------------"), 0, "----------------------------------------------".Length);
                printLineFeedParalellPrinter(1);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("**********************************************"), 0, "**********************************************".Length);
                printLineFeedParalellPrinter(1);

				paralellFileStream.Write(new byte[] { 0x1B, 0x61, 0x01 }, 0, 3);  //CENTERED ALIGN
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("ENCUESTA NombreDeLaEmpresa"), 0, "ENCUESTA NombreDeLaEmpresa".Length);
                printLineFeedParalellPrinter(1);
				paralellFileStream.Write(new UTF8Encoding(true).GetBytes("**********************************************"), 0, "**********************************************".Length);
                printLineFeedParalellPrinter(1);
				paralellFileStream.Write(new byte[] { 0x1B, 0x61, 0x01 }, 0, 3);  //CENTERED ALIGN
                paralellFileStream.Write(new UTF8Encoding(true).GetBytes("PARTICIPA EN EL SORTEO DE"), 0, "PARTICIPA EN EL SORTEO DE".Length);
				printLineFeedParalellPrinter(1);
                paralellFileStream.Write(new UTF8Encoding(true).GetBytes("UNA GIFT CARD DE S./ 500"), 0, "UNA GIFT CARD DE S./ 500".Length);
                printLineFeedParalellPrinter(1);
                paralellFileStream.Write(new UTF8Encoding(true).GetBytes("CONTESTA LAS PREGUNTAS EN: "), 0, "CONTESTA LAS PREGUNTAS EN: ".Length);
                printLineFeedParalellPrinter(1);
                paralellFileStream.Write(new UTF8Encoding(true).GetBytes("www.Pagina.com.pe/encuesta.html "), 0, "www.Pagina.com.pe/encuesta.html ".Length);
                printLineFeedParalellPrinter(1);
				
				cutPaperParalellPrinter(true);
			}

			//IMPRIMIR PORT USB
			else if (rbtUsb.Checked)
			{

				// Only this branch asks for a printer: a fresh PrinterSettings starts on the
				// system default, and the dialog lets the user pick another before anything is
				// sent.
				PrintDialog printD = new PrintDialog();
				
				printD.PrinterSettings = new PrinterSettings();

				// Closing or cancelling the dialog gives a result other than OK, and then nothing
				// is sent at all.
				if (printD.ShowDialog() == DialogResult.OK)
				{
					// Each call hands one string to RawPrinterHelper with the selected printer's
					// name; commands are built with Convert.ToChar, so ESC a 1 travels as three
					// characters in one string.
					RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x61) + Convert.ToChar(0x01));//  CENTERED ALIGEN
					RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "1ERA LINEA DE NOMBRE DEL ESTABLECIMIENTO" + Convert.ToChar(0x0A));
					RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "2DA LINEA DE NOMBRE DEL ESTABLECIMIENTO" + Convert.ToChar(0x0A));
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "1ERA LINEA DE DIRECCION DEL ESTABLECIMIENTO" + Convert.ToChar(0x0A));
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "2DA LINEA DE DIRECCION DEL ESTABLECIMIENTO" + Convert.ToChar(0x0A));
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "PERU - CIUDAD" + Convert.ToChar(0x0A));
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "R.U.C. : 00000000000 N/S: US000000" + Convert.ToChar(0x0A));
                    // Text lines here carry their own 0x0A, so this feed call adds spacing on top
                    // of the line ending rather than ending the line.
                    printLineFeedUsbPrinter(printD.PrinterSettings, 2); 
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "FACTURA ELECTRONICA" + Convert.ToChar(0x0A));
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "SERIE: F000 CORRELATIVO: 00000000" + Convert.ToChar(0x0A));
                    printLineFeedUsbPrinter(printD.PrinterSettings, 1); 
					RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x61) + Convert.ToChar(0x02)); //RIGHT ALIGN
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "0101010101010 PRODUCTO DE EJEMPLO 199,00" + Convert.ToChar(0x0A));
                    printLineFeedUsbPrinter(printD.PrinterSettings, 1); 
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "Total S/.            199,00" + Convert.ToChar(0x0A));
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "TARJETA DE CREDITO   199,00" + Convert.ToChar(0x0A));
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "[S] 0101010101010101         " + Convert.ToChar(0x0A));
                    printLineFeedUsbPrinter(printD.PrinterSettings, 1); 
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "Vuelto                00,00" + Convert.ToChar(0x0A));
                    printLineFeedUsbPrinter(printD.PrinterSettings, 1); 
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "Total Num. Items = 1" + Convert.ToChar(0x0A));
                    printLineFeedUsbPrinter(printD.PrinterSettings, 1); 
					RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x61) + Convert.ToChar(0x01));//  CENTERED ALIGEN
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "R.U.C. 10101010101" + Convert.ToChar(0x0A));
                    printLineFeedUsbPrinter(printD.PrinterSettings, 1); 
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "RAZON SOCIAL: COMERCIAL MODELO SAC" + Convert.ToChar(0x0A));
                    printLineFeedUsbPrinter(printD.PrinterSettings, 2); 
					RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x61) + Convert.ToChar(0x02)); //RIGHT ALIGN
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "OP. Gravada: 168,64" + Convert.ToChar(0x0A));
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "OP. Gravada:  30,36" + Convert.ToChar(0x0A));
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "Total S/.:   199,00" + Convert.ToChar(0x0A));
                    printLineFeedUsbPrinter(printD.PrinterSettings, 2); 
					
                    // Print the Barcode 
                    initializeUsbPrinter(printD.PrinterSettings);
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x61) + Convert.ToChar(0x01)); //  CENTERED ALEIGN
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, Convert.ToChar(0x1D).ToString() + Convert.ToChar(0x68) + Convert.ToChar(0xFF));//  HEIGHT -> 255
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, Convert.ToChar(0x1D).ToString() + Convert.ToChar(0x66) + Convert.ToChar(0x30));//  FONT -> A
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, Convert.ToChar(0x1D).ToString() + Convert.ToChar(0x48) + Convert.ToChar(0x02));//  BARCODE PRINTING UNDER BAR CODE
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, Convert.ToChar(0x1D).ToString() + Convert.ToChar(0x77) + Convert.ToChar(0x03));//  BAR CODE WIDTH
                    // Unlike the serial and parallel branches, this uses GS k with m = 0x41 (65)
                    // and a length byte: n = 0x0C = 12 matches the twelve digits that follow in
                    // the same string.
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, Convert.ToChar(0x1D).ToString() + Convert.ToChar(0x6B) + Convert.ToChar(0x41) + Convert.ToChar(0x0C) + "123456789012" );  // STRING SIZE MODE -> 12
                    printLineFeedUsbPrinter(printD.PrinterSettings, 2); 
                    
                    // Left alignment for the legal notes, matching the ESC a 0 the serial and
                    // parallel branches send at this point.
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x61) + Convert.ToChar(0x00)); //LEFT ALIGN
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "Representacion impresa de la Factura Electronica" + Convert.ToChar(0x0A));
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "Comprobante disponible en: www.Pagina.com" + Convert.ToChar(0x0A));
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "Autorizado por resolucion: 0101010101010/SUNAT" + Convert.ToChar(0x0A));
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "CAJERO:01 - Nombre del Cajero / 010 / 100" + Convert.ToChar(0x0A));
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "Fecha de Emision: Jueves, 17/07/14 Hora: 06:02" + Convert.ToChar(0x0A)); 
                    printLineFeedUsbPrinter(printD.PrinterSettings, 2); 
                    
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x61) + Convert.ToChar(0x01)); //CENTERED ALIGN
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "Gracias por comprar en NombreDeLaEmpresa" + Convert.ToChar(0x0A));
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "Servicio de Atencion al Cliente - 000 - 0000" + Convert.ToChar(0x0A));
                    printLineFeedUsbPrinter(printD.PrinterSettings, 4); 
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "----------------------------------------------" + Convert.ToChar(0x0A));
                    printLineFeedUsbPrinter(printD.PrinterSettings, 1); 
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "**********************************************" + Convert.ToChar(0x0A)); 
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x61) + Convert.ToChar(0x01)); //CENTERED ALIGN
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "ENCUESTA NombreDeLaEmpresa" + Convert.ToChar(0x0A));
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "**********************************************" + Convert.ToChar(0x0A));
                    // The survey lines switch to left alignment here, while the serial and
                    // parallel branches keep them centred.
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x61) + Convert.ToChar(0x00)); //LEFT ALIGN
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "PARTICIPA EN EL SORTEO DE" + Convert.ToChar(0x0A));
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "UNA GIFT CARD DE S./ 500" + Convert.ToChar(0x0A));
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "CONTESTA LAS PREGUNTAS EN: " + Convert.ToChar(0x0A));
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, "www.Pagina.com.pe/encuesta.html "+ Convert.ToChar(0x0A));
                    printLineFeedUsbPrinter(printD.PrinterSettings, 1); 

                    // GS V with 0x41 is the cut form that takes a feed amount, here 0; this branch
                    // sends it directly instead of calling cutPaperUsbPrinter.
                    RawPrinterHelper.SendStringToPrinter(printD.PrinterSettings.PrinterName, Convert.ToChar(0x1D).ToString() + Convert.ToChar(0x56) + Convert.ToChar(0x41) + Convert.ToChar(0x00)); //CUT
				};
			}
			//IMPRIMIR PORT ETHERNET
			else if (rbtEthernet.Checked && tcpClient != null && tcpClient.Connected)
			{
				// The condition above has checked that tcpClient exists and reports Connected;
				// strings go into ethernetStreamWriter, which holds them in its buffer until the
				// Flush at the end.
				ethernetStreamWriter.Write(Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x61) + Convert.ToChar(0x01));//  CENTERED ALIGEN 
                ethernetStreamWriter.Write("1ERA LINEA DE NOMBRE DEL ESTABLECIMIENTO" + Convert.ToChar(0x0A));
                ethernetStreamWriter.Write("2DA LINEA DE NOMBRE DEL ESTABLECIMIENTO" + Convert.ToChar(0x0A));
                ethernetStreamWriter.Write("1ERA LINEA DE DIRECCION DEL ESTABLECIMIENTO" + Convert.ToChar(0x0A));
                ethernetStreamWriter.Write("2DA LINEA DE DIRECCION DEL ESTABLECIMIENTO" + Convert.ToChar(0x0A));
                ethernetStreamWriter.Write("PERU - CIUDAD" + Convert.ToChar(0x0A));
                ethernetStreamWriter.Write("R.U.C. : 00000000000 N/S: US000000" + Convert.ToChar(0x0A));
                printLineFeedEthernetPrinter(2); 
                ethernetStreamWriter.Write("FACTURA ELECTRONICA" + Convert.ToChar(0x0A));
                ethernetStreamWriter.Write("SERIE: F000 CORRELATIVO: 00000000" + Convert.ToChar(0x0A));
                printLineFeedEthernetPrinter(1);
				ethernetStreamWriter.Write(Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x61) + Convert.ToChar(0x02));//RIGHT ALIGN
                ethernetStreamWriter.Write("0101010101010 PRODUCTO DE EJEMPLO 199,00" + Convert.ToChar(0x0A));
                printLineFeedEthernetPrinter(1);
                ethernetStreamWriter.Write("Total S/.            199,00" + Convert.ToChar(0x0A));
                ethernetStreamWriter.Write("TARJETA DE CREDITO   199,00" + Convert.ToChar(0x0A));
                ethernetStreamWriter.Write("[S] 0101010101010101         " + Convert.ToChar(0x0A));
                printLineFeedEthernetPrinter(1);
                ethernetStreamWriter.Write("Vuelto                00,00" + Convert.ToChar(0x0A));
                printLineFeedEthernetPrinter(1);
                ethernetStreamWriter.Write("Total Num. Items = 1" + Convert.ToChar(0x0A));
                printLineFeedEthernetPrinter(1);
				ethernetStreamWriter.Write(Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x61) + Convert.ToChar(0x01));//  CENTERED ALIGEN
				ethernetStreamWriter.Write("R.U.C. 10101010101" + Convert.ToChar(0x0A));
				printLineFeedEthernetPrinter(1);
				ethernetStreamWriter.Write("RAZON SOCIAL: COMERCIAL MODELO SAC" + Convert.ToChar(0x0A));
                printLineFeedEthernetPrinter(2); 
				ethernetStreamWriter.Write(Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x61) + Convert.ToChar(0x02)); //RIGHT ALIGN
				ethernetStreamWriter.Write("OP. Gravada: 168,64" + Convert.ToChar(0x0A));
				ethernetStreamWriter.Write("OP. Gravada:  30,36" + Convert.ToChar(0x0A));
				ethernetStreamWriter.Write("Total S/.:   199,00" + Convert.ToChar(0x0A));
                printLineFeedEthernetPrinter(2); 
				
                // Print the Barcode 
                initializeEthernetPrinter();
                // After the Ethernet init helper, centring is resent before the barcode commands,
                // as in the other branches.
                ethernetStreamWriter.Write(Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x61) + Convert.ToChar(0x01)); //  CENTERED ALEIGN
                ethernetStreamWriter.Write(Convert.ToChar(0x1D).ToString() + Convert.ToChar(0x68) + Convert.ToChar(0xFF));//  HEIGHT -> 255
                ethernetStreamWriter.Write(Convert.ToChar(0x1D).ToString() + Convert.ToChar(0x66) + Convert.ToChar(0x30));//  FONT -> A
                ethernetStreamWriter.Write(Convert.ToChar(0x1D).ToString() + Convert.ToChar(0x48) + Convert.ToChar(0x02));//  BARCODE PRINTING UNDER BAR CODE
                ethernetStreamWriter.Write(Convert.ToChar(0x1D).ToString() + Convert.ToChar(0x77) + Convert.ToChar(0x03));//  BAR CODE WIDTH
                // Same GS k m = 65 form as the USB branch: the length byte 0x0C tells the printer
                // that twelve data characters follow.
                ethernetStreamWriter.Write(Convert.ToChar(0x1D).ToString() + Convert.ToChar(0x6B) + Convert.ToChar(0x41) + Convert.ToChar(0x0C) + "123456789012");  // STRING SIZE MODE -> 12
                printLineFeedEthernetPrinter(2); 
                
                ethernetStreamWriter.Write(Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x61) + Convert.ToChar(0x00)); //LEFT ALIGN
				ethernetStreamWriter.Write("Representacion impresa de la Factura Electronica" + Convert.ToChar(0x0A));
				ethernetStreamWriter.Write("Comprobante disponible en: www.Pagina.com" + Convert.ToChar(0x0A));
				ethernetStreamWriter.Write("Autorizado por resolucion: 0101010101010/SUNAT" + Convert.ToChar(0x0A));
				ethernetStreamWriter.Write("CAJERO:01 - Nombre del Cajero / 010 / 100" + Convert.ToChar(0x0A));
				ethernetStreamWriter.Write("Fecha de Emision: Jueves, 17/07/14 Hora: 06:02" + Convert.ToChar(0x0A)); 
                printLineFeedEthernetPrinter(2); 
				
                ethernetStreamWriter.Write(Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x61) + Convert.ToChar(0x01)); //CENTERED ALIGN
				ethernetStreamWriter.Write("Gracias por comprar en NombreDeLaEmpresa" + Convert.ToChar(0x0A));
				ethernetStreamWriter.Write("Servicio de Atencion al Cliente - 000 - 0000" + Convert.ToChar(0x0A));
                printLineFeedEthernetPrinter(4); 
				ethernetStreamWriter.Write("----------------------------------------------" + Convert.ToChar(0x0A));
                printLineFeedEthernetPrinter(1); 
				ethernetStreamWriter.Write("**********************************************" + Convert.ToChar(0x0A)); 
				ethernetStreamWriter.Write(Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x61) + Convert.ToChar(0x01)); //CENTERED ALIGN
				ethernetStreamWriter.Write("ENCUESTA NombreDeLaEmpresa" + Convert.ToChar(0x0A));
				ethernetStreamWriter.Write("**********************************************" + Convert.ToChar(0x0A));
				ethernetStreamWriter.Write(Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x61) + Convert.ToChar(0x00)); //LEFT ALIGN
				ethernetStreamWriter.Write("PARTICIPA EN EL SORTEO DE" + Convert.ToChar(0x0A));
				ethernetStreamWriter.Write("UNA GIFT CARD DE S./ 500" + Convert.ToChar(0x0A));
				ethernetStreamWriter.Write("CONTESTA LAS PREGUNTAS EN: " + Convert.ToChar(0x0A));
				ethernetStreamWriter.Write("www.Pagina.com.pe/encuesta.html "+ Convert.ToChar(0x0A));
                printLineFeedEthernetPrinter(1); 
				ethernetStreamWriter.Write(Convert.ToChar(0x1D).ToString() + Convert.ToChar(0x56) + Convert.ToChar(0x41) + Convert.ToChar(0x00)); //CUT
				// Flush pushes the buffered receipt to the TCP stream; without it the text could
				// stay in the writer's buffer until a later write or close.
				ethernetStreamWriter.Flush();
			};
			#endregion
		}

		/// <summary>
		/// Prints every symbology the chosen model offers, each under a line with its name, with
		/// the GS k and GS ( k commands that btnPrintCodeBar_Click sends.
		/// </summary>
		private void imprimirTodosLosCódigosDeBarraToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The whole example is collected in memory first and handed to printExampleOnOpenLink
			// as one array, which then adds the feed and the optional cut.
			List<byte> document = new List<byte>();
			// ESC @ resets the printer, so alignment or barcode settings left by an earlier job do
			// not carry into this one.
			document.AddRange(new byte[] { 0x1B, 0x40 });
			// HRI below the bars (GS H 2), height 80 dots (GS h), module width 2 (GS w).
			document.AddRange(new byte[] { 0x1D, 0x48, 0x02, 0x1D, 0x68, 0x50, 0x1D, 0x77, 0x02 });

			// Each m is the one the symbology's radio button handler sets.
			addBarcodeExample(document, "UPC-A", 65, "123456789012");
			// Traced for the UPC-A call above: "UPC-A\n", then 1D 6B 41 0C, then the twelve digits
			// and 0x0A, where 0x0C = 12 is the data length; the EAN13 call gets n = 13 the same
			// way.
			addBarcodeExample(document, "EAN13", 67, "4006381333931");
			addBarcodeExample(document, "EAN8", 68, "96385074");
			addBarcodeExample(document, "CODE39", 69, "ABC-123");
			addBarcodeExample(document, "CODE93", 72, "CODE93");
			addBarcodeExample(document, "ITF", 70, "1234567890");
			// Codabar carries its start and stop characters, Code128 its "{B" code set prefix.
			addBarcodeExample(document, "CODABAR", 71, "A123456B");
			// "{BCode-128" is 10 bytes, so n = 10; the two prefix characters count toward n like
			// any other data.
			addBarcodeExample(document, "CODE128", 73, "{BCode-128");

			// The QR and PDF417 blocks are added only for the CYTAVIA80 model; with any other
			// model selected the list ends after the one-dimensional symbologies.
			if (rbtCYTAVIA80.Checked)
			{
				document.AddRange(Encoding.ASCII.GetBytes("QR Code\n"));
				// The symbol is stored first and printed last, with the size and error-correction
				// settings in between. The store data is 14 bytes, so length = 16, pL = 16 and pH
				// = 0; the leading "0" is the m parameter, and "QR 0123456789" is the encoded
				// text.
				addSymbolCommand(document, 49, 80, Encoding.ASCII.GetBytes("0QR 0123456789"));
				// fn 69 sets error correction with parameter 49, fn 67 the module size of 6, and
				// fn 81 prints the stored symbol with parameter 48.
				addSymbolCommand(document, 49, 69, 49);
				addSymbolCommand(document, 49, 67, 6);
				addSymbolCommand(document, 49, 81, 48);
				// A feed after each 2D symbol keeps the next label from starting beside it.
				document.Add(0x0A);

				document.AddRange(Encoding.ASCII.GetBytes("PDF417\n"));
				// PDF417 uses cn = 48 with the same store-then-print pattern: "0PDF417 0123456789"
				// is 18 bytes, giving pL = 20 and pH = 0.
				addSymbolCommand(document, 48, 80, Encoding.ASCII.GetBytes("0PDF417 0123456789"));
				// fn 65 and fn 66 set columns and rows to 0, fn 67 and fn 68 set module width and
				// row height to 3, fn 69 sets error correction with two parameters, and fn 70 sets
				// the options to 0, all before fn 81 prints.
				addSymbolCommand(document, 48, 65, 0);
				addSymbolCommand(document, 48, 66, 0);
				addSymbolCommand(document, 48, 67, 3);
				addSymbolCommand(document, 48, 68, 3);
				addSymbolCommand(document, 48, 69, 48, 49);
				addSymbolCommand(document, 48, 70, 0);
				addSymbolCommand(document, 48, 81, 48);
				document.Add(0x0A);
			}

			printExampleOnOpenLink(document.ToArray());
		}

		/// <summary>
		/// Adds the name line, then GS k m n with the data, then a feed.
		/// </summary>
		private static void addBarcodeExample(List<byte> document, string name, byte m, string data)
		{
			// The label ends in \n, so it prints on its own line above the bars.
			document.AddRange(Encoding.ASCII.GetBytes(name + "\n"));
			// n is data.Length cast to byte: the data shown stay far below 256, but a
			// 300-character string would wrap to 44. Encoding.ASCII turns any non-ASCII character
			// into '?', so the data should stay ASCII.
			document.AddRange(new byte[] { 0x1D, 0x6B, m, (byte)data.Length });
			document.AddRange(Encoding.ASCII.GetBytes(data));
			// The trailing 0x0A advances past the symbol and its digits before the next label.
			document.Add(0x0A);
		}

		/// <summary>
		/// Adds GS ( k pL pH cn fn with its parameters; pL and pH count cn, fn and the parameters.
		/// The store function (80) takes its "0" (48) as the first parameter byte.
		/// </summary>
		private static void addSymbolCommand(List<byte> document, byte cn, byte fn, params byte[] parameters)
		{
			// The two extra bytes count cn and fn, with the parameters on top. For example,
			// addSymbolCommand(document, 49, 69, 49) gives length 3, so the bytes are 1D 28 6B 03
			// 00 31 45 31.
			int length = parameters.Length + 2;
			// pL is the low byte and pH the high byte of length. A 300-byte parameter block gives
			// length 302, so pL = 302 % 256 = 46 and pH = 302 / 256 = 1.
			document.AddRange(new byte[] { 0x1D, 0x28, 0x6B, (byte)(length % 256), (byte)(length / 256), cn, fn });
			document.AddRange(parameters);
		}

		/// <summary>
		/// Prints solid black blocks: lines of the full-block character (0xDB) across the paper
		/// width in font A.
		/// </summary>
		private void imprimirBloquesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Characters per line in font A: 48 on the CYTAVIA80 model and 32 otherwise. The loop
			// sends four lines' worth, for example 4 × 48 = 192 bytes.
			int columns = rbtCYTAVIA80.Checked ? 48 : 32;
			List<byte> document = new List<byte>();
			// ESC @ restores the defaults, so 0xDB is read in the character table the printer uses
			// after a reset.
			document.AddRange(new byte[] { 0x1B, 0x40 });

			// A full line wraps by itself; a line feed after it would leave a blank line.
			for (int i = 0; i < 4 * columns; i++)
			{
				document.Add(0xDB);
			}

			printExampleOnOpenLink(document.ToArray());
		}

		/// <summary>
		/// Prints the rolling ASCII pattern: lines of the characters 0x20 to 0x7E as wide as the
		/// paper, each starting one character further, through one cycle of the 95 characters.
		/// </summary>
		private void imprimirRolloASCIIToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Same width choice as the blocks: 48 columns for CYTAVIA80 and 32 otherwise.
			int columns = rbtCYTAVIA80.Checked ? 48 : 32;
			List<byte> document = new List<byte>();
			document.AddRange(new byte[] { 0x1B, 0x40 });

			// As with the blocks, each full line wraps by itself.
			for (int line = 0; line < 95; line++)
			{
				for (int column = 0; column < columns; column++)
				{
					document.Add((byte)(0x20 + (line + column) % 95));
				}
			}

			printExampleOnOpenLink(document.ToArray());
		}

		/// <summary>
		/// Sends an example's bytes over the checked link that is open, then a feed and, when
		/// chxCutPapper is checked, the model's cut.
		/// </summary>
		private void printExampleOnOpenLink(byte[] document)
		{
			// Same link order and checks as the invoice handler; a checked link that is not open
			// falls through, and nothing is sent and no message is shown.
			if (rbtSerial.Checked && serialPort.IsOpen)
			{
				// The byte-array overload sends the bytes without an encoding step, so the command
				// bytes and the 0xDB blocks arrive unchanged.
				serialPort.Write(document, 0, document.Length);
				printLineFeedSerialPrinter(1);
				// The cut helper receives chxCutPapper.Checked as its flag instead of the flag
				// being tested here.
				cutPaperSerialPrinter(chxCutPapper.Checked);
			}
			else if (rbtParallel.Checked && paralellSafeFileHandle != null && !paralellSafeFileHandle.IsClosed)
			{
				paralellFileStream.Write(document, 0, document.Length);
				printLineFeedParalellPrinter(1);
				cutPaperParalellPrinter(chxCutPapper.Checked);
			}
			else if (rbtUsb.Checked)
			{
				// A new dialog opens for every example, so the USB printer is chosen again on each
				// print.
				PrintDialog printD = new PrintDialog();
				printD.PrinterSettings = new PrinterSettings();

				if (printD.ShowDialog() == DialogResult.OK)
				{
					// Print gets the chosen printer name and the raw array; the feed and cut
					// follow as separate calls with the same settings.
					Print(printD.PrinterSettings.PrinterName, document);
					printLineFeedUsbPrinter(printD.PrinterSettings, 1);
					cutPaperUsbPrinter(printD.PrinterSettings, chxCutPapper.Checked);
				}
			}
			else if (rbtEthernet.Checked && tcpClient != null && tcpClient.Connected)
			{
				// The writer is flushed after every job, so the raw bytes go out in order.
				ethernetStreamWriter.BaseStream.Write(document, 0, document.Length);
				// Feed and cut go through the writer after the raw block, and the Flush after them
				// sends that buffered text.
				printLineFeedEthernetPrinter(1);
				cutPaperEthernetPrinter(chxCutPapper.Checked);
				ethernetStreamWriter.Flush();
			}
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The about box shows the form's title with the assembly version below it.
			MessageBox.Show(this.Text + "\nVersión " + GetType().Assembly.GetName().Version, "Acerca de...");
		}

		private void manualDeProgramaciónCYTAVIA57ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Only a message is shown for either model's manual; no file or page is opened.
			MessageBox.Show("El manual de programación no está incluido en este demo.");
		}

		private void manualDeProgramaciónCYTAVIA80ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show("El manual de programación no está incluido en este demo.");
		}
	}
}
