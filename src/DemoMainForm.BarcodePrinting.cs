/*
 * Handles the barcode print button by reading the barcode text and the form's settings, building
 * printer command sequences from them, and sending those sequences over the first connection that
 * is selected and ready. The connections are checked in this order: serial port, parallel file
 * handle, USB printer chosen in a print dialog, and network client. On each connection the linear
 * symbologies share a preamble of height, font, position and width commands, followed by one
 * symbol command whose layout depends on the type. QR Code and PDF417 are built only when
 * rbtCYTAVIA80 is checked, as a store-data command, then setting commands, then a final print
 * command. Every symbol ends with line feeds and a cut controlled by chxCutPapper, sent through
 * that connection's helpers. The field codeLength is set from the text at the start; empty text
 * prints nothing and flags the text box through errorProvider1.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32.SafeHandles;

namespace priroVel
{
	public partial class DemoMainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Only the two Code128 blocks on serial and parallel catch exceptions. A FormatException
		/// from a non-numeric combo box, or a failed write anywhere else, leaves this handler
		/// uncaught, and any bytes already written stay sent.
		/// </summary>
		private void btnPrintCodeBar_Click(object sender, EventArgs e)
		{
			// This captures the text once, before the Code128 set C branches can prepend a "0" to
			// the text box.
			String barCode = this.txbBarcodeText.Text;
			
			// codeLength is the length byte or char for most linear types on every connection. For
			// example, "ABC12" sets it to 5. Only the Code128 set C padding on the USB and network
			// paths changes it after this point.
			this.codeLength = this.txbBarcodeText.Text.Length;
			
			// Empty text skips every connection and goes straight to the errorProvider1 message at
			// the end. Text made only of spaces counts as non-empty.
			if (this.txbBarcodeText.Text.Length > 0)
			{
					// Serial is used only when its radio button is checked and the port is open.
					// Otherwise control falls to the parallel check, then USB, then network, so a
					// closed serial port never raises an error here.
					if (this.rbtSerial.Checked && this.serialPort.IsOpen)
					{
					// initializeSerialPrinter runs on every print, before any setting or symbol
					// command is written.
					initializeSerialPrinter();
					// The byte cast keeps only the low 8 bits of codeLength, so this length is
					// correct only up to 255 characters. The CODABAR and Code128 blocks below
					// replace it with their own counts.
					byte dataLength = (byte)this.codeLength;
					// Only linear types enter this block. QR Code and PDF417 are not in the list
					// and go to the else branch, which sends none of this preamble.
					if (rbtBarcodeUPCA.Checked || 
					    rbtBarcodeUPCE.Checked || 
					    rbtBarcodeEAN8.Checked || 
					    rbtBarcodeEAN13.Checked || 
					    rbtBarcodeCODE39.Checked || 
					    rbtBarcodeCODE93.Checked || 
					    rbtBarcodeCODE128.Checked || 
					    rbtBarcodeCODABAR.Checked || 
					    rbtBarcodeITF.Checked){
					
						// The height text must parse as an integer, or Convert.ToInt32 throws
						// FormatException before anything of the preamble is written. The result
						// is then cut to a single byte.
						byte height = (byte)Convert.ToInt32(this.cbxHeight.Text);
						
						// The command bytes and the height byte are written in two calls but reach
						// the port as one sequence, 29, 104, height. The USB branch sends the same
						// sequence under the label Change Height.
						this.serialPort.Write(new byte[]{29, 104},0,2);
						this.serialPort.Write(new byte[]{height},0,1);
					
						// If neither font radio button is checked, no font command is sent and the
						// printer keeps whatever font it had before.
						if (rbtFontTypeA.Checked)
						{
							this.serialPort.Write(new byte[]{29, 102,48},0,3);
						}
						else if (rbtFontTypeB.Checked)
						{
							this.serialPort.Write(new byte[]{29, 102,49},0,3);
						}
						// Indexes 0 to 3 become the third byte as they are. No selection (-1) or
						// any larger index falls to the default, which sends 2, the same byte as
						// index 2.
						switch (this.cbxPosition.SelectedIndex)
						{
							case 0:
								this.serialPort.Write(new byte[]{29, 72, 0},0,3);
								break;
							case 1:
								this.serialPort.Write(new byte[]{29, 72, 1},0,3);
								break;
							case 2:
								this.serialPort.Write(new byte[]{29, 72, 2},0,3);
								break;
							case 3:
								this.serialPort.Write(new byte[]{29, 72, 3},0,3);
								break;
							default:
								this.serialPort.Write(new byte[]{29, 72, 2},0,3);
								break;
						}
						
						// The width follows the same rules as the height: it must be numeric text
						// and is cut to one byte, sent after 29, 119.
						byte width = (byte)Convert.ToInt32(this.cbxWidth.Text);
					
						this.serialPort.Write(new byte[]{29, 119},0,2);
						this.serialPort.Write(new byte[]{width},0,1);
					
						// UPCA
						if (this.rbtBarcodeUPCA.Checked){
							
							// UPC-A, UPC-E, EAN-13 and EAN-8 use the three-byte form with type
							// bytes 0, 1, 2 and 3. No length byte follows, and the data comes
							// straight after the type.
							this.serialPort.Write(new byte[]{29, 107, 0},0,3);

							// The write count is the character count. It equals the number of
							// UTF-8 bytes only when the text is ASCII.
							this.serialPort.Write(Encoding.UTF8.GetBytes(this.txbBarcodeText.Text),0,this.txbBarcodeText.Text.Length);
							
							// Every symbol block ends with one line feed, followed by
							// cutPaperSerialPrinter, which receives the current state of
							// chxCutPapper.
							printLineFeedSerialPrinter(1);
							cutPaperSerialPrinter(chxCutPapper.Checked);
						}
							
						//UPCE
						if (this.rbtBarcodeUPCE.Checked){
							
							this.serialPort.Write(new byte[]{29, 107, 1},0,3);
							
							// The text passes through completeStringFormatUPCE with 12 and '0'.
							// The same call runs a second time to get the write count, so both
							// calls must return the same string.
							this.serialPort.Write(Encoding.UTF8.GetBytes(completeStringFormatUPCE(this.txbBarcodeText.Text,12,'0')),0,completeStringFormatUPCE(this.txbBarcodeText.Text,12,'0').Length);
							
							printLineFeedSerialPrinter(1);
							cutPaperSerialPrinter(chxCutPapper.Checked);
						}
					
						if (this.rbtBarcodeEAN8.Checked){
							
							this.serialPort.Write(new byte[]{29, 107, 3},0,3);
							
							this.serialPort.Write(Encoding.UTF8.GetBytes(this.txbBarcodeText.Text),0,this.txbBarcodeText.Text.Length);
							printLineFeedSerialPrinter(1);
							cutPaperSerialPrinter(chxCutPapper.Checked);
						}
						if (this.rbtBarcodeEAN13.Checked){
							
							this.serialPort.Write(new byte[]{29, 107, 2},0,3);
							
							this.serialPort.Write(Encoding.UTF8.GetBytes(this.txbBarcodeText.Text),0,this.txbBarcodeText.Text.Length);
							printLineFeedSerialPrinter(1);
							cutPaperSerialPrinter(chxCutPapper.Checked);
						}
					
						// CODE39
						if (this.rbtBarcodeCODE39.Checked){
							
							// CODE39 and the types after it use the four-byte form 29, 107, type,
							// length, which gives the data length before the data. Here the length
							// is dataLength, 5 for "ABC12".
							this.serialPort.Write(new byte[]{29, 107, 69, dataLength},0,4);
							
							this.serialPort.Write(Encoding.UTF8.GetBytes(this.txbBarcodeText.Text),0,this.txbBarcodeText.Text.Length);
							printLineFeedSerialPrinter(1);
							cutPaperSerialPrinter(chxCutPapper.Checked);
						}
						
						if (this.rbtBarcodeCODE93.Checked)
						{  
							this.serialPort.Write(new byte[]{29, 107, 72, dataLength},0,4);
							
							this.serialPort.Write(Encoding.UTF8.GetBytes(this.txbBarcodeText.Text),0,this.txbBarcodeText.Text.Length);
							printLineFeedSerialPrinter(1);
							cutPaperSerialPrinter(chxCutPapper.Checked);
						}	
						
						if (this.rbtBarcodeCODABAR.Checked){
							
							// The start and stop characters count toward the length, so "1234"
							// gives 4 + 2 = 6.
							dataLength = (byte)(this.codeLength+2);
							
							this.serialPort.Write(new byte[]{29, 107, 71, dataLength},0,4);
							
							// The data sent is start character, then text, then stop character,
							// for example "A1234B". The count of text length + 2 holds only if
							// each combo box holds exactly one ASCII character.
							this.serialPort.Write(Encoding.UTF8.GetBytes(this.cbxCharA.Text + this.txbBarcodeText.Text + this.cbxCharB.Text),0,this.txbBarcodeText.Text.Length+2);
							printLineFeedSerialPrinter(1);
							cutPaperSerialPrinter(chxCutPapper.Checked);
						}
						
						if (this.rbtBarcodeITF.Checked)
						{
							// ITF uses type byte 70 and the plain text length, the same layout as
							// CODE39 and CODE93.
							this.serialPort.Write(new byte[]{29, 107, 70, dataLength},0,4);
							
							this.serialPort.Write(Encoding.UTF8.GetBytes(this.txbBarcodeText.Text),0,this.txbBarcodeText.Text.Length);
							printLineFeedSerialPrinter(1);
							cutPaperSerialPrinter(chxCutPapper.Checked);
						}
						if (this.rbtBarcodeCODE128.Checked)
						{
							// For sets A and B the length is the text plus the two prefix bytes,
							// 123 and the set letter. For example, "ABC" gives 5. Set C overwrites
							// this value below.
							dataLength = (byte)(this.codeLength+2);
							// This array is replaced in every named set. If cbxCharA holds any
							// other text, it stays as zero bytes, one per text character.
							byte[] tmpCode128Data = new byte[this.txbBarcodeText.Text.Length];
							
							// The try covers the set C conversion, the padding and all Code128
							// writes. Any exception is shown in a message box instead of leaving
							// the handler.
							try{
								switch (this.cbxCharA.Text)
								{
									case "A":
									case "B":
										tmpCode128Data = Encoding.UTF8.GetBytes(this.txbBarcodeText.Text);
										break;
									case "C":
										// Set C packs two digits per byte, so the count is pairs
										// plus the 2 prefix bytes, an odd digit making a pair with
										// its padding. For example, "12345" gives 3 + 2 = 5.
										dataLength = Convert.ToByte(((this.txbBarcodeText.Text.Length+1)/2)+2);
										// The padding writes back into the text box, so the user
										// sees the leading 0 after printing, and a second click
										// prints the already padded value.
										if (this.txbBarcodeText.Text.Length % 2 != 0)
											this.txbBarcodeText.Text = "0"+this.txbBarcodeText.Text;
										// StringToByteArray receives the even-length text. Its
										// result is written unchanged after the six-byte header.
										tmpCode128Data = StringToByteArray(this.txbBarcodeText.Text);
										break;
									default:
									break;
								}		
								
							// The header is 29, 107, 73, the length, 123, and the first ASCII byte
							// of the set text. The 123 is the same "{" that the USB and network
							// branches send as text. An empty set text makes the [0] index throw,
							// and the catch reports it.
							this.serialPort.Write(new byte[]{29, 107, 73, dataLength, 123, Encoding.ASCII.GetBytes(this.cbxCharA.Text)[0]},0,6);
								
							this.serialPort.Write(tmpCode128Data,0,tmpCode128Data.Length);
							printLineFeedSerialPrinter(1);
							cutPaperSerialPrinter(chxCutPapper.Checked);
							}catch(Exception ex){
							// Only the exception message is shown. The handler then returns
							// normally, with no line feed or cut for the failed symbol.
							MessageBox.Show(ex.Message);
							}
						}
					}
					else
					{
					// QR Code and PDF417 are built only for rbtCYTAVIA80. With another model
					// checked, this branch sends nothing after initializeSerialPrinter.
					if (this.rbtBarcodeQRCODE.Checked)
					{
						if (this.rbtCYTAVIA80.Checked)
						{
							
								//Store Data
								byte pH = 0;
								// Worked example: 10 characters give 13, so pH is 0 and pL is 13.
								// 300 characters give 303, so pH is 1 and pL is 303 - 256 = 47.
								if ((this.txbBarcodeText.Text.Length + 3) > 255)
								{
									pH = 1;
								}
								// The byte cast keeps only the low 8 bits of length + 3. The high
								// part is carried separately in pH.
								byte pL = (byte)(this.txbBarcodeText.Text.Length + 3);
															
								// The store command is written in pieces but forms one sequence:
								// 29, 40, 107, pL, pH, then 49, 80, 48, then the data. The 3 in
								// length + 3 counts those last three bytes.
								this.serialPort.Write(new byte[]{29, 40, 107},0,3);
								this.serialPort.Write(new byte[]{pL},0,1);
								this.serialPort.Write(new byte[]{pH, 49, 80, 48},0,4);
								this.serialPort.Write(Encoding.UTF8.GetBytes(this.txbBarcodeText.Text),0,this.txbBarcodeText.Text.Length);
								
								
								//Change Error Correction Level
								
								byte nData = (byte)Convert.ToInt32(this.cbxErrorCorrection.Text);
								// Each setting command carries the fixed length 3, 0. That length
								// covers 49, the function byte and the single value byte written
								// right after it.
								this.serialPort.Write(new byte[]{29, 40, 107, 3, 0, 49, 69},0,7);
								this.serialPort.Write(new byte[]{nData},0,1);
								
								//Change QR Size factor
								
								byte nFactorSize = (byte)Convert.ToInt32(this.cbxBarCodeSize.Text);
								// The size factor is read from cbxBarCodeSize as an integer and
								// written as one byte after the function byte 67.
								this.serialPort.Write(new byte[]{29, 40, 107, 3, 0, 49, 67},0,7);
								this.serialPort.Write(new byte[]{nFactorSize},0,1);
								
								//Print Barcode
									
									this.serialPort.Write(new byte[]{29, 40, 107, 3, 0, 49, 81, 48},0,8);
								
								//Feed n lines
								printLineFeedSerialPrinter(2);
								
								//Cut the paper
								cutPaperSerialPrinter(this.chxCutPapper.Checked);
						}
					}
					
					// This is a separate if, not an else-if, so it is tested even after the QR
					// block has run. Which block prints depends only on the two radio buttons.
					if (this.rbtBarcodePDF417.Checked)
					{
						if (this.rbtCYTAVIA80.Checked)
						{
							//Store Data
							byte pH = 0;
							if ((this.txbBarcodeText.Text.Length + 3) > 255)
							{
								pH = 1;
							}
							// The low byte is built exactly as in the QR block. For example, 20
							// characters give pL 23 and pH 0.
							byte pL = (byte)(this.txbBarcodeText.Text.Length + 3);
														
							this.serialPort.Write(new byte[]{29, 40, 107},0,3);
							this.serialPort.Write(new byte[]{pL},0,1);
							// PDF417 uses 48 where QR Code uses 49 as the group byte. Every PDF417
							// setting and print command below carries 48 in that position too.
							this.serialPort.Write(new byte[]{pH, 48, 80, 48},0,4);
							this.serialPort.Write(Encoding.UTF8.GetBytes(this.txbBarcodeText.Text),0,this.txbBarcodeText.Text.Length);
							

							//Change Number of Columns
							
							byte Columns = (byte)Convert.ToInt32(this.cbxColumnsNumber.Text);
							// Columns and rows come from their own combo boxes. Each conversion
							// throws FormatException on non-numeric text before any byte of that
							// setting is written.
							this.serialPort.Write(new byte[]{29, 40, 107, 3, 0, 48, 65},0,7);
							this.serialPort.Write(new byte[]{Columns},0,1);
							
							//Change Number of Rows
							
							byte Rows = (byte)Convert.ToInt32(this.cbxRowsNumber.Text);
							this.serialPort.Write(new byte[]{29, 40, 107, 3, 0, 48, 66},0,7);
							this.serialPort.Write(new byte[]{Rows},0,1);
							
							//Change Module Width
							
							byte Width = (byte)Convert.ToInt32(this.cbxWidth.Text);
							// Module width and height reuse cbxWidth and cbxHeight, the same boxes
							// that set the linear barcode width and height.
							this.serialPort.Write(new byte[]{29, 40, 107, 3, 0, 48, 67},0,7);
							this.serialPort.Write(new byte[]{Width},0,1);
							
							//Change Module Height
							
							byte Height = (byte)Convert.ToInt32(this.cbxHeight.Text);
							this.serialPort.Write(new byte[]{29, 40, 107, 3, 0, 48, 68},0,7);
							this.serialPort.Write(new byte[]{Height},0,1);
							
							//Change Error Correction Level
							
							byte Ecl = (byte)Convert.ToInt32(this.cbxErrorCorrection.Text);
							// The PDF417 error level command carries an extra mode byte (48)
							// before the level, so its length field is 4.
							this.serialPort.Write(new byte[]{29, 40, 107, 4, 0, 48, 69, 48},0,8);
							this.serialPort.Write(new byte[]{Ecl},0,1);
							
							//Change PDF417 Type
							
							byte Type = (byte)Convert.ToInt32(this.cbxPDF417Type.Text);
							// The PDF417 type is read from cbxPDF417Type as a number, so that box
							// must also hold numeric text.
							this.serialPort.Write(new byte[]{29, 40, 107, 3, 0, 48, 70},0,7);
							this.serialPort.Write(new byte[]{Type},0,1);
							
							//Print Barcode
								
								this.serialPort.Write(new byte[]{29, 40, 107, 3, 0, 48, 81, 48},0,8);
							
							//Feed n lines
							printLineFeedSerialPrinter(2);
							
							//Cut the paper
							cutPaperSerialPrinter(this.chxCutPapper.Checked);
						}
					}
					}
				}
				else
				{
					// Parallel printing runs only when its radio button is checked and the file
					// handle exists and is open. The commands then go through paralellFileStream
					// with the same byte layout as the serial path.
					if (this.rbtParallel.Checked && this.paralellSafeFileHandle != null && !this.paralellSafeFileHandle.IsClosed)
					{
						//Operaciones de impresion paralelo
						initializeParalellPrinter();
						
						// This byte has the same 255-character limit as the serial path. CODABAR
						// and Code128 replace it below.
						byte dataLength = (byte)this.codeLength;
						if (rbtBarcodeUPCA.Checked || 
						    rbtBarcodeUPCE.Checked || 
						    rbtBarcodeEAN8.Checked || 
						    rbtBarcodeEAN13.Checked || 
						    rbtBarcodeCODE39.Checked || 
						    rbtBarcodeCODE93.Checked || 
						    rbtBarcodeCODE128.Checked || 
						    rbtBarcodeCODABAR.Checked || 
						    rbtBarcodeITF.Checked){
						
							// The preamble order matches serial: height, font, position, width,
							// each written as command bytes followed by one value byte.
							byte height = (byte)Convert.ToInt32(this.cbxHeight.Text);
							
							this.paralellFileStream.Write(new byte[]{29, 104},0,2);
							
							this.paralellFileStream.Write(new byte[]{height},0,1);
							
							if (rbtFontTypeA.Checked)
							{
								this.paralellFileStream.Write(new byte[]{29, 102, 48},0,3);
							}
							else if (rbtFontTypeB.Checked)
							{
								this.paralellFileStream.Write(new byte[]{29, 102, 49},0,3);
							}
							// The position mapping matches serial: indexes 0 to 3 are sent as they
							// are, and anything else, including no selection, sends 2.
							switch (this.cbxPosition.SelectedIndex)
							{
								case 0:
									this.paralellFileStream.Write(new byte[]{29, 72, 0},0,3);
									break;
								case 1:
									this.paralellFileStream.Write(new byte[]{29, 72, 1},0,3);
									break;
								case 2:
									this.paralellFileStream.Write(new byte[]{29, 72, 2},0,3);
									break;
								case 3:
									this.paralellFileStream.Write(new byte[]{29, 72, 3},0,3);
									break;
								default:
									this.paralellFileStream.Write(new byte[]{29, 72, 2},0,3);
									break;
							}
							byte width = (byte)Convert.ToInt32(this.cbxWidth.Text);
							
							this.paralellFileStream.Write(new byte[]{29, 119},0,2);
							this.paralellFileStream.Write(new byte[]{width},0,1);
	
						
							// UPCA
							if (this.rbtBarcodeUPCA.Checked){
								
								this.paralellFileStream.Write(new byte[]{29, 107, 0},0,3);
								this.paralellFileStream.Write(Encoding.UTF8.GetBytes(this.txbBarcodeText.Text),0,this.txbBarcodeText.Text.Length);
								printLineFeedParalellPrinter(1);
								cutPaperParalellPrinter(chxCutPapper.Checked);
							}
								
							//UPCE
							if (this.rbtBarcodeUPCE.Checked){
								
								// UPC-E here writes the text as typed, with no
								// completeStringFormatUPCE step, so the data is exactly what the
								// text box holds.
								this.paralellFileStream.Write(new byte[]{29, 107, 1},0,3);
								this.paralellFileStream.Write(Encoding.UTF8.GetBytes(this.txbBarcodeText.Text),0,this.txbBarcodeText.Text.Length);
								printLineFeedParalellPrinter(1);
								cutPaperParalellPrinter(chxCutPapper.Checked);
							}
						
							if (this.rbtBarcodeEAN8.Checked){
								
								this.paralellFileStream.Write(new byte[]{29, 107, 3},0,3);
								this.paralellFileStream.Write(Encoding.UTF8.GetBytes(this.txbBarcodeText.Text),0,this.txbBarcodeText.Text.Length);
								printLineFeedParalellPrinter(1);
								cutPaperParalellPrinter(chxCutPapper.Checked);
							}
							if (this.rbtBarcodeEAN13.Checked){
								
								this.paralellFileStream.Write(new byte[]{29, 107, 2},0,3);
								this.paralellFileStream.Write(Encoding.UTF8.GetBytes(this.txbBarcodeText.Text),0,this.txbBarcodeText.Text.Length);
								printLineFeedParalellPrinter(1);
								cutPaperParalellPrinter(chxCutPapper.Checked);
							}
						
							// CODE39
							if (this.rbtBarcodeCODE39.Checked)
							{
								// The length byte comes before the data, as on serial. For "ABC12"
								// the four header bytes end in 5.
								this.paralellFileStream.Write(new byte[]{29, 107, 69, dataLength},0,4);
								
								this.paralellFileStream.Write(Encoding.UTF8.GetBytes(this.txbBarcodeText.Text),0,this.txbBarcodeText.Text.Length);
								printLineFeedParalellPrinter(1);
								cutPaperParalellPrinter(chxCutPapper.Checked);
							}
							
							if (this.rbtBarcodeCODE93.Checked)
							{  
								this.paralellFileStream.Write(new byte[]{29, 107, 72, dataLength},0,4);
								this.paralellFileStream.Write(Encoding.UTF8.GetBytes(this.txbBarcodeText.Text),0,this.txbBarcodeText.Text.Length);
								printLineFeedParalellPrinter(1);
								cutPaperParalellPrinter(chxCutPapper.Checked);
							}	
							
							if (this.rbtBarcodeCODABAR.Checked){
								
								// The start and stop characters are counted as on serial, so
								// "1234" gives 6.
								dataLength = (byte)(this.codeLength+2);
								
								this.paralellFileStream.Write(new byte[]{29, 107, 71, dataLength},0,4);
								
								// The written count assumes each of cbxCharA and cbxCharB is a
								// single ASCII character.
								this.paralellFileStream.Write(Encoding.UTF8.GetBytes(this.cbxCharA.Text + this.txbBarcodeText.Text + this.cbxCharB.Text),0,this.txbBarcodeText.Text.Length+2);
								printLineFeedParalellPrinter(1);
								cutPaperParalellPrinter(chxCutPapper.Checked);
							}
							
							if (this.rbtBarcodeITF.Checked)
							{
								this.paralellFileStream.Write(new byte[]{29, 107, 70, dataLength},0,4);
								
								
								this.paralellFileStream.Write(Encoding.UTF8.GetBytes(this.txbBarcodeText.Text),0,this.txbBarcodeText.Text.Length);
								printLineFeedParalellPrinter(1);
								cutPaperParalellPrinter(chxCutPapper.Checked);
							}
							if (this.rbtBarcodeCODE128.Checked)
							{
								// Sets A and B keep codeLength + 2. Set C computes its own count
								// before padding the text box.
								dataLength = (byte)(this.codeLength+2);
								// The array stays as zeros sized to the text if cbxCharA holds
								// none of the three set names.
								byte[] tmpCode128Data = new byte[this.txbBarcodeText.Text.Length];
								
								// As on serial, this try reports any conversion, indexing or write
								// failure in a message box and skips the feed and cut.
								try{
									switch (this.cbxCharA.Text)
									{
										case "A":
										case "B":
											tmpCode128Data = Encoding.UTF8.GetBytes(this.txbBarcodeText.Text);
											break;
										case "C":
											// The set C count is taken before padding, so an odd
											// digit counts as a pair. For example, "12345" gives
											// 3 + 2 = 5.
											dataLength = Convert.ToByte(((this.txbBarcodeText.Text.Length+1)/2)+2);
											// The padding changes the text box itself, so the
											// printed data and the visible text both start with
											// the added 0.
											if (this.txbBarcodeText.Text.Length % 2 != 0)
												this.txbBarcodeText.Text = "0"+this.txbBarcodeText.Text;
											tmpCode128Data = StringToByteArray(this.txbBarcodeText.Text);
											break;
										default:
										break;
									}		
									
								// The header layout is the same six bytes as serial: type 73, the
								// length, 123, then the first ASCII byte of the set letter.
								this.paralellFileStream.Write(new byte[]{29, 107, 73, dataLength, 123, Encoding.ASCII.GetBytes(this.cbxCharA.Text)[0]},0,6);
									
								this.paralellFileStream.Write(tmpCode128Data,0,tmpCode128Data.Length);
								printLineFeedParalellPrinter(1);
								cutPaperParalellPrinter(chxCutPapper.Checked);
								}catch(Exception ex){
								// After the message box the handler returns normally, and bytes
								// written before the failure stay in the stream.
								MessageBox.Show(ex.Message);
								}
							}
						}
						else
						{
						// As on serial, QR Code and PDF417 need rbtCYTAVIA80. Any other model
						// sends only the initialization.
						if (this.rbtBarcodeQRCODE.Checked)
						{
							if (this.rbtCYTAVIA80.Checked)
							{
								
									//Store Data
									byte pH = 0;
									// This builds the same length split as the serial QR path: pH
									// is the high byte, and the cast below keeps the low byte.
									if ((this.txbBarcodeText.Text.Length + 3) > 255)
									{
										pH = 1;
									}
									byte pL = (byte)(this.txbBarcodeText.Text.Length + 3);
	
									// The store header is 29, 40, 107, pL, pH, 49, 80, 48, with
									// the data after it. The 3 counts the bytes 49, 80 and 48.
									this.paralellFileStream.Write(new byte[]{29, 40, 107},0,3);
									this.paralellFileStream.Write(new byte[]{pL},0,1);
									this.paralellFileStream.Write(new byte[]{pH, 49, 80, 48},0,4);
									this.paralellFileStream.Write(Encoding.UTF8.GetBytes(this.txbBarcodeText.Text),0,this.txbBarcodeText.Text.Length);
									
									
									//Change Error Correction Level
									
									byte nData = (byte)Convert.ToInt32(this.cbxErrorCorrection.Text);
									// The error level goes out as one byte after 49, 69. Text
									// above 255 is cut to its low byte by the cast.
									this.paralellFileStream.Write(new byte[]{29, 40, 107, 3, 0, 49, 69},0,7);
									this.paralellFileStream.Write(new byte[]{nData},0,1);
									
									//Change QR Size factor
									
									byte nFactorSize = (byte)Convert.ToInt32(this.cbxBarCodeSize.Text);
									this.paralellFileStream.Write(new byte[]{29, 40, 107, 3, 0, 49, 67},0,7);
									this.paralellFileStream.Write(new byte[]{nFactorSize},0,1);
									
									//Print Barcode
										
										this.paralellFileStream.Write(new byte[]{29, 40, 107, 3, 0, 49, 81, 48},0,8);
									
									//Feed n lines
									printLineFeedParalellPrinter(2);
									
									//Cut the paper
									cutPaperParalellPrinter(this.chxCutPapper.Checked);
							}
						}
						
						// This block is independent of the QR block above and runs whenever PDF417
						// is checked with rbtCYTAVIA80.
						if (this.rbtBarcodePDF417.Checked)
						{
							if (this.rbtCYTAVIA80.Checked)
							{
								//Store Data
								byte pH = 0;
								if ((this.txbBarcodeText.Text.Length + 3) > 255)
								{
									pH = 1;
								}
								byte pL = (byte)(this.txbBarcodeText.Text.Length + 3);
															
								this.paralellFileStream.Write(new byte[]{29, 40, 107},0,3);
								this.paralellFileStream.Write(new byte[]{pL},0,1);
								// Group byte 48 marks this as PDF417 data. The same store header
								// with 49 is used for QR Code.
								this.paralellFileStream.Write(new byte[]{pH, 48, 80, 48},0,4);
								this.paralellFileStream.Write(Encoding.UTF8.GetBytes(this.txbBarcodeText.Text),0,this.txbBarcodeText.Text.Length);
								
	
								//Change Number of Columns
								
								byte Columns = (byte)Convert.ToInt32(this.cbxColumnsNumber.Text);
								this.paralellFileStream.Write(new byte[]{29, 40, 107, 3, 0, 48, 65},0,7);
								this.paralellFileStream.Write(new byte[]{Columns},0,1);
								
								//Change Number of Rows
								
								byte Rows = (byte)Convert.ToInt32(this.cbxRowsNumber.Text);
								this.paralellFileStream.Write(new byte[]{29, 40, 107, 3, 0, 48, 66},0,7);
								this.paralellFileStream.Write(new byte[]{Rows},0,1);
								
								//Change Module Width
								
								byte Width = (byte)Convert.ToInt32(this.cbxWidth.Text);
								this.paralellFileStream.Write(new byte[]{29, 40, 107, 3, 0, 48, 67},0,7);
								this.paralellFileStream.Write(new byte[]{Width},0,1);
								
								//Change Module Height
								
								byte Height = (byte)Convert.ToInt32(this.cbxHeight.Text);
								this.paralellFileStream.Write(new byte[]{29, 40, 107, 3, 0, 48, 68},0,7);
								this.paralellFileStream.Write(new byte[]{Height},0,1);
								
								//Change Error Correction Level
								
								byte Ecl = (byte)Convert.ToInt32(this.cbxErrorCorrection.Text);
								// This command alone carries length 4 because of the extra 48
								// before the level byte. The other PDF417 settings use 3.
								this.paralellFileStream.Write(new byte[]{29, 40, 107, 4, 0, 48, 69, 48},0,8);
								this.paralellFileStream.Write(new byte[]{Ecl},0,1);
								
								//Change PDF417 Type
								
								byte Type = (byte)Convert.ToInt32(this.cbxPDF417Type.Text);
								this.paralellFileStream.Write(new byte[]{29, 40, 107, 3, 0, 48, 70},0,7);
								this.paralellFileStream.Write(new byte[]{Type},0,1);
								
								//Print Barcode
									
									this.paralellFileStream.Write(new byte[]{29, 40, 107, 3, 0, 48, 81, 48},0,8);
								
								//Feed n lines
								printLineFeedParalellPrinter(2);
								
								//Cut the paper
								cutPaperParalellPrinter(this.chxCutPapper.Checked);
							}
						}
						}
					}
					else
					{
						//Operaciones de impresion USB
						if (this.rbtUsb.Checked)
						{
							// A new PrintDialog with fresh PrinterSettings opens on every click.
							// Cancelling it ends the handler without sending anything.
							PrintDialog pd = new PrintDialog();
							pd.PrinterSettings = new PrinterSettings();
							if (DialogResult.OK == pd.ShowDialog())
							{
								
								// The USB list has eight linear types and does not include UPC-E.
								if (rbtBarcodeUPCA.Checked || 
								    rbtBarcodeEAN8.Checked || 
								    rbtBarcodeEAN13.Checked || 
								    rbtBarcodeCODE39.Checked || 
								    rbtBarcodeCODE93.Checked || 
								    rbtBarcodeCODE128.Checked || 
								    rbtBarcodeCODABAR.Checked || 
								    rbtBarcodeITF.Checked)
								{
									// initializeUsbPrinter receives the settings chosen in the
									// dialog. Every later send uses pd.PrinterSettings.PrinterName
									// from that same dialog, and the font command below takes
									// barcodeFontType rather than the font radio buttons.
									initializeUsbPrinter(pd.PrinterSettings);
									
									//Change Position (as on serial, no selection falls back to 2)
									RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, Convert.ToChar(29).ToString()+Convert.ToChar(72)+Convert.ToChar(this.cbxPosition.SelectedIndex < 0 ? 2 : this.cbxPosition.SelectedIndex));
									
									//Change Font Type
									RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, Convert.ToChar(29).ToString()+Convert.ToChar(102)+Convert.ToChar(this.barcodeFontType));
	
									//Change Height
									RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, Convert.ToChar(29).ToString()+Convert.ToChar(104)+Convert.ToChar(int.Parse(this.cbxHeight.Text)));
	
									//Change Width
									RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, Convert.ToChar(29).ToString()+Convert.ToChar(119)+Convert.ToChar(int.Parse(this.cbxWidth.Text)));
									
								
									// The three cases differ only in the symbol string. Each
									// string is built from chars whose values are the command
									// bytes, and it is sent in one SendStringToPrinter call.
									if (rbtBarcodeCODABAR.Checked)
									{
										// The data comes from barCode, captured at the start,
										// wrapped in the start and stop characters. The length
										// char is codeLength + 2, for example 6 for "1234".
										RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(m).ToString(), Convert.ToChar(codeLength+2).ToString(),cbxCharA.Text,barCode,cbxCharB.Text}));
		
										
										//Feed n lines
										printLineFeedUsbPrinter(pd.PrinterSettings, 2);
										
										//Cut the paper
										cutPaperUsbPrinter(pd.PrinterSettings,chxCutPapper.Checked);
									}
									else if (rbtBarcodeCODE128.Checked)
									{
										// Only set C changes anything here: an odd length is
										// padded and codeLength is updated. The padded text box
										// content is sent.
										switch (this.cbxCharA.Text)
										{
											case "A":
											case "B":break;
											// Example: "12345" becomes "012345", codeLength goes
											// from 5 to 6, and the length char sent below is 8. An
											// even-length text is left as is.
											case "C":
												if(txbBarcodeText.Text.Length%2!=0)
												{
													txbBarcodeText.Text = "0"+txbBarcodeText.Text;
													this.codeLength =txbBarcodeText.Text.Length;
												}
											break;
										}
										// The length char counts the "{" and the set letter before
										// the text. For example, set B with "ABC" gives 5. For set
										// C the padded digits are sent as characters.
										RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(m).ToString(), Convert.ToChar(codeLength+2).ToString(),"{",cbxCharA.Text,txbBarcodeText.Text}));
										
										//Feed n lines
										printLineFeedUsbPrinter(pd.PrinterSettings, 2);
										
										//Cut the paper
										cutPaperUsbPrinter(pd.PrinterSettings,chxCutPapper.Checked);
									}
									else{
											// The other types send barCode exactly as captured,
											// with codeLength as the length char and nothing
											// added.
											RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(m).ToString(), Convert.ToChar(codeLength).ToString(),barCode}));
									
											//Feed n lines
											printLineFeedUsbPrinter(pd.PrinterSettings, 2);
											
											//Cut the paper
											cutPaperUsbPrinter(pd.PrinterSettings,chxCutPapper.Checked);
										}
									
								}
								else
								{
								// QR Code and PDF417 again need rbtCYTAVIA80. Every command in
								// these blocks is its own SendStringToPrinter call.
								if (this.rbtBarcodeQRCODE.Checked)
								{	
									if (this.rbtCYTAVIA80.Checked)
									{
										//Store Data
										byte pH = 0;
										// pH here is the high byte of length + 3; the low byte is
										// (length + 3) % 256.
										if ((this.txbBarcodeText.Text.Length + 3) > 255)
										{
											pH = 1;
										}
										// For 20 characters the length chars are 23 and 0. The
										// data is barCode, which has the same length as the text
										// box on this path because nothing pads it here.
										RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar((barCode.Length + 3) % 256).ToString(), Convert.ToChar(pH).ToString(), Convert.ToChar(49).ToString(), Convert.ToChar(80).ToString(), Convert.ToChar(48).ToString(),barCode}));
										
										
										//Change Error Correction Level
										RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(3).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(49).ToString(), Convert.ToChar(69).ToString(), Convert.ToChar(int.Parse(this.cbxErrorCorrection.Text)).ToString()}));
										
										
										//Change QR Size factor
										RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(3).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(49).ToString(), Convert.ToChar(67).ToString(), Convert.ToChar(int.Parse(this.cbxBarCodeSize.Text)).ToString()}));
										
										//Print Barcode
										RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(3).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(49).ToString(), Convert.ToChar(81).ToString(), Convert.ToChar(48).ToString()}));
										
										//Feed n lines
										printLineFeedUsbPrinter(pd.PrinterSettings, 2);
										
										//Cut the paper
										cutPaperUsbPrinter(pd.PrinterSettings, this.chxCutPapper.Checked);
									}
								}
								// A separate if, so it runs independently of the QR block,
								// depending only on the PDF417 radio button.
								if (this.rbtBarcodePDF417.Checked)
								{
									if (this.rbtCYTAVIA80.Checked)
									{
										//Store Data
										byte pH = 0;
										if ((this.txbBarcodeText.Text.Length + 3) > 255)
										{
											pH = 1;
										}
										// The store string matches the QR one except that the
										// group char is 48. Every PDF417 command sent after it
										// uses 48 as well.
										RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar((barCode.Length + 3) % 256).ToString(), Convert.ToChar(pH).ToString(), Convert.ToChar(48).ToString(), Convert.ToChar(80).ToString(), Convert.ToChar(48).ToString(),barCode}));
										
										
										//Change Columns Number
										RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(3).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(48).ToString(), Convert.ToChar(65).ToString(), Convert.ToChar(int.Parse(this.cbxColumnsNumber.Text)).ToString()}));
										
										//Change Rows Number
										RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(3).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(48).ToString(), Convert.ToChar(66).ToString(), Convert.ToChar(int.Parse(this.cbxRowsNumber.Text)).ToString()}));
										
										//Change Module Width
										RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(3).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(48).ToString(), Convert.ToChar(67).ToString(), Convert.ToChar(int.Parse(this.cbxWidth.Text)).ToString()}));
										
										//Change Module Height
										RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(3).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(48).ToString(), Convert.ToChar(68).ToString(), Convert.ToChar(int.Parse(this.cbxHeight.Text)).ToString()}));
										
										
										//Change Error Correction Level
										RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(4).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(48).ToString(), Convert.ToChar(69).ToString(), Convert.ToChar(48).ToString(), Convert.ToChar(int.Parse(this.cbxErrorCorrection.Text)).ToString()}));
										
										//Change PDF417 Type
										RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(3).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(48).ToString(), Convert.ToChar(70).ToString(), Convert.ToChar(int.Parse(this.cbxPDF417Type.Text)).ToString()}));
										
										//Print Barcode
										RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(3).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(48).ToString(), Convert.ToChar(81).ToString(), Convert.ToChar(48).ToString()}));
										
										//Feed n lines
										printLineFeedUsbPrinter(pd.PrinterSettings, 2);
										
										//Cut the paper
										cutPaperUsbPrinter(pd.PrinterSettings, this.chxCutPapper.Checked);
									}
								}
								}
							}
						}	
						else
						{
							//Para Ethernet
							if (this.rbtEthernet.Checked && this.tcpClient != null && this.tcpClient.Connected)
							{
								// The network path runs only when rbtEthernet is checked and
								// tcpClient exists and is connected. If neither this nor any
								// earlier connection qualifies, the click sends nothing. The
								// linear list has the same eight types as USB.
								if (this.rbtBarcodeUPCA.Checked || 
								    this.rbtBarcodeEAN8.Checked || 
								    this.rbtBarcodeEAN13.Checked || 
								    this.rbtBarcodeCODE39.Checked || 
								    this.rbtBarcodeCODE93.Checked || 
								    this.rbtBarcodeCODE128.Checked || 
								    this.rbtBarcodeCODABAR.Checked || 
								    this.rbtBarcodeITF.Checked)
								{
									// The network branch writes characters through
									// ethernetStreamWriter, which sends each char 0 to 255 as
									// that one byte.
									initializeEthernetPrinter();
									//Change Position (as on serial, no selection falls back to 2)
									this.ethernetStreamWriter.Write(Convert.ToChar(29).ToString()+Convert.ToChar(72)+Convert.ToChar(this.cbxPosition.SelectedIndex < 0 ? 2 : this.cbxPosition.SelectedIndex));
									
									//Change Font Type
									this.ethernetStreamWriter.Write(Convert.ToChar(29).ToString()+Convert.ToChar(102)+Convert.ToChar(this.barcodeFontType));
	
									//Change Height
									this.ethernetStreamWriter.Write(Convert.ToChar(29).ToString()+Convert.ToChar(104)+Convert.ToChar(int.Parse(this.cbxHeight.Text)));
	
									//Change Width
									this.ethernetStreamWriter.Write(Convert.ToChar(29).ToString()+Convert.ToChar(119)+Convert.ToChar(int.Parse(this.cbxWidth.Text)));
									
									// As on USB, the three cases differ only in the symbol string.
									// Each case ends with a feed, a cut and a Flush.
									if (rbtBarcodeCODABAR.Checked)
									{
										 // The length char is codeLength + 2 for the start and
										 // stop characters. For example, "1234" with A and B sends
										 // "A1234B" with length 6.
										 ethernetStreamWriter.Write(string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(m).ToString(), Convert.ToChar(codeLength+2).ToString(),cbxCharA.Text,barCode,cbxCharB.Text}));
									
										//Feed n lines
										printLineFeedEthernetPrinter(2);
										
										//Cut the paper
										cutPaperEthernetPrinter(chxCutPapper.Checked);
										// Flush pushes everything the writer has buffered for this
										// print, including the preamble, to the connection.
										// Without it the commands can stay in the writer.
										ethernetStreamWriter.Flush();
									}
									else if (rbtBarcodeCODE128.Checked)
									{
										switch (this.cbxCharA.Text)
										{
											case "A":
											case "B":break;
											// Set C pads an odd-length text in the text box and
											// updates codeLength. For example, "12345" becomes
											// "012345" and the length char below becomes 8.
											case "C":
												if(txbBarcodeText.Text.Length%2!=0)
												{
													txbBarcodeText.Text = "0"+txbBarcodeText.Text;
													this.codeLength = txbBarcodeText.Text.Length;
												}
												break;
											default:
												break;
										}
										
										// The symbol string is "{", the set letter, then the
										// current text box content. The length char is codeLength
										// + 2 to count the two prefix chars.
										this.ethernetStreamWriter.Write(string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(m).ToString(), Convert.ToChar(codeLength+2).ToString(),"{",cbxCharA.Text,txbBarcodeText.Text}));
										
										//Feed n lines
										printLineFeedEthernetPrinter(2);
										
										//Cut the paper
										cutPaperEthernetPrinter(chxCutPapper.Checked);
										// Flush runs after the cut so the symbol, feed and cut
										// leave together.
										ethernetStreamWriter.Flush();
									}
									else
									{
										// The remaining types send barCode with codeLength as the
										// length char, exactly as on USB.
										this.ethernetStreamWriter.Write(string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(m).ToString(), Convert.ToChar(codeLength).ToString(),barCode}));
									
										//Feed n lines
										printLineFeedEthernetPrinter(2);
										
										//Cut the paper
										cutPaperEthernetPrinter(chxCutPapper.Checked);
										// The Flush comes after the cut, so the whole print goes
										// to the connection at once.
										ethernetStreamWriter.Flush();
									}
								}
								else
								{
								// QR Code and PDF417 need rbtCYTAVIA80 here too. Each setting is a
								// separate Write into the same writer.
								if (this.rbtBarcodeQRCODE.Checked)
								{
									
									if (this.rbtCYTAVIA80.Checked)
									{
										//Store Data
										byte pH = 0;
										// pH is the high byte of length + 3 and is 1 only when the
										// text exceeds 252 characters.
										if ((this.txbBarcodeText.Text.Length + 3) > 255)
										{
											pH = 1;
										}
										// For 20 characters the header chars are 23 and 0,
										// followed by 49, 80, 48 and the data.
										this.ethernetStreamWriter.Write(string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar((barCode.Length + 3) % 256).ToString(), Convert.ToChar(pH).ToString(), Convert.ToChar(49).ToString(), Convert.ToChar(80).ToString(), Convert.ToChar(48).ToString(),barCode}));
										
										
										//Change Error Correction Level
										this.ethernetStreamWriter.Write(string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(3).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(49).ToString(), Convert.ToChar(69).ToString(), Convert.ToChar(int.Parse(this.cbxErrorCorrection.Text)).ToString()}));
										
										
										//Change QR Size factor
										this.ethernetStreamWriter.Write(string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(3).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(49).ToString(), Convert.ToChar(67).ToString(), Convert.ToChar(int.Parse(this.cbxBarCodeSize.Text)).ToString()}));
										
										//Print Barcode
										this.ethernetStreamWriter.Write(string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(3).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(49).ToString(), Convert.ToChar(81).ToString(), Convert.ToChar(48).ToString()}));
										
										//Feed 2 lines
										printLineFeedEthernetPrinter(2);
										
										//Cut the paper
										cutPaperEthernetPrinter(this.chxCutPapper.Checked);
										// Flush is the last step and sends the stored data, the
										// settings, the print command, the feed and the cut.
										ethernetStreamWriter.Flush();
									}
								}
								// This block is independent of the QR block and is decided by the
								// PDF417 radio button alone.
								if (this.rbtBarcodePDF417.Checked)
								{
									if (this.rbtCYTAVIA80.Checked)
									{
										//Store Data
										byte pH = 0;
										if ((this.txbBarcodeText.Text.Length + 3) > 255)
										{
											pH = 1;
										}
										// Group char 48 marks PDF417. The length chars follow the
										// same (length + 3) rule as the QR store command.
										this.ethernetStreamWriter.Write(string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar((barCode.Length + 3) % 256).ToString(), Convert.ToChar(pH).ToString(), Convert.ToChar(48).ToString(), Convert.ToChar(80).ToString(), Convert.ToChar(48).ToString(),barCode}));
										
										
										//Change Columns Number
										this.ethernetStreamWriter.Write(string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(3).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(48).ToString(), Convert.ToChar(65).ToString(), Convert.ToChar(int.Parse(this.cbxColumnsNumber.Text)).ToString()}));
										
										//Change Rows Number
										this.ethernetStreamWriter.Write(string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(3).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(48).ToString(), Convert.ToChar(66).ToString(), Convert.ToChar(int.Parse(this.cbxRowsNumber.Text)).ToString()}));
										
										//Change Module Width
										this.ethernetStreamWriter.Write(string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(3).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(48).ToString(), Convert.ToChar(67).ToString(), Convert.ToChar(int.Parse(this.cbxWidth.Text)).ToString()}));
										
										//Change Module Height
										this.ethernetStreamWriter.Write(string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(3).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(48).ToString(), Convert.ToChar(68).ToString(), Convert.ToChar(int.Parse(this.cbxHeight.Text)).ToString()}));
										
										
										//Change Error Correction Level
										this.ethernetStreamWriter.Write(string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(4).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(48).ToString(), Convert.ToChar(69).ToString(), Convert.ToChar(48).ToString(), Convert.ToChar(int.Parse(this.cbxErrorCorrection.Text)).ToString()}));
										
										//Change PDF417 Type
										this.ethernetStreamWriter.Write(string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(3).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(48).ToString(), Convert.ToChar(70).ToString(), Convert.ToChar(int.Parse(this.cbxPDF417Type.Text)).ToString()}));
										
										//Print Barcode
										this.ethernetStreamWriter.Write(string.Concat(new String[]{Convert.ToChar(29).ToString(), Convert.ToChar(40).ToString(), Convert.ToChar(107).ToString(), Convert.ToChar(3).ToString(), Convert.ToChar(0).ToString(), Convert.ToChar(48).ToString(), Convert.ToChar(81).ToString(), Convert.ToChar(48).ToString()}));
										
										//Feed n lines
										printLineFeedEthernetPrinter(2);
										
										//Cut the paper
										cutPaperEthernetPrinter(this.chxCutPapper.Checked);
										// Without this Flush the PDF417 commands can remain in the
										// writer and not reach the printer.
										ethernetStreamWriter.Flush();
									}
								}
								}
							}
						}
					}
				}
				
			}
			else
			{
				// errorProvider1 attaches the required-field message to the text box, and no
				// connection is used.
				this.errorProvider1.SetError(this.txbBarcodeText,"Este campo es requerido.");
			}
		}
	}
}
