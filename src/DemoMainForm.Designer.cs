using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace priroVel
{
    public partial class DemoMainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the designer layout; USB, font A, left align, UPC-A and 80 model start checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DemoMainForm));
            this.gbxInterfaceType = new System.Windows.Forms.GroupBox();
            this.rbtEthernet = new System.Windows.Forms.RadioButton();
            this.rbtParallel = new System.Windows.Forms.RadioButton();
            this.rbtUsb = new System.Windows.Forms.RadioButton();
            this.rbtSerial = new System.Windows.Forms.RadioButton();
            this.gbxSerial = new System.Windows.Forms.GroupBox();
            this.lblHandShake = new System.Windows.Forms.Label();
            this.lblStopBits = new System.Windows.Forms.Label();
            this.lblParity = new System.Windows.Forms.Label();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.lblCOMPort = new System.Windows.Forms.Label();
            this.cbxHandShake = new System.Windows.Forms.ComboBox();
            this.cbxStopBits = new System.Windows.Forms.ComboBox();
            this.cbxParity = new System.Windows.Forms.ComboBox();
            this.cbxBaudrate = new System.Windows.Forms.ComboBox();
            this.cbxCOMPorts = new System.Windows.Forms.ComboBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.txbTextToPrint = new System.Windows.Forms.TextBox();
            this.gbxPrinting = new System.Windows.Forms.GroupBox();
            this.lblPaperSizeSelection = new System.Windows.Forms.Label();
            this.gbxFontEffects = new System.Windows.Forms.GroupBox();
            this.rbtFontTypeB = new System.Windows.Forms.RadioButton();
            this.btnFontEffectsTestPage = new System.Windows.Forms.Button();
            this.rbtFontTypeA = new System.Windows.Forms.RadioButton();
            this.chxUnderLine = new System.Windows.Forms.CheckBox();
            this.chxDoubleHeigth = new System.Windows.Forms.CheckBox();
            this.chxEmphasis = new System.Windows.Forms.CheckBox();
            this.chxDoubleWidth = new System.Windows.Forms.CheckBox();
            this.btnPrintText = new System.Windows.Forms.Button();
            this.chxCutPapper = new System.Windows.Forms.CheckBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.gbxAlign = new System.Windows.Forms.GroupBox();
            this.rbtAlignCenter = new System.Windows.Forms.RadioButton();
            this.rbtAlignRight = new System.Windows.Forms.RadioButton();
            this.rbtAlignLeft = new System.Windows.Forms.RadioButton();
            this.cbxPapperSize = new System.Windows.Forms.ComboBox();
            this.btnApplyPapperSize = new System.Windows.Forms.Button();
            this.gbxHexCommands = new System.Windows.Forms.GroupBox();
            this.btnSendCommand = new System.Windows.Forms.Button();
            this.lblHexCommands = new System.Windows.Forms.Label();
            this.txbHexCommands = new System.Windows.Forms.TextBox();
            this.rbtBarcodePDF417 = new System.Windows.Forms.RadioButton();
            this.rbtBarcodeQRCODE = new System.Windows.Forms.RadioButton();
            this.rbtBarcodeCODE128 = new System.Windows.Forms.RadioButton();
            this.rbtBarcodeITF = new System.Windows.Forms.RadioButton();
            this.rbtBarcodeCODE93 = new System.Windows.Forms.RadioButton();
            this.rbtBarcodeCODE39 = new System.Windows.Forms.RadioButton();
            this.rbtBarcodeCODABAR = new System.Windows.Forms.RadioButton();
            this.rbtBarcodeEAN8 = new System.Windows.Forms.RadioButton();
            this.rbtBarcodeEAN13 = new System.Windows.Forms.RadioButton();
            this.rbtBarcodeUPCE = new System.Windows.Forms.RadioButton();
            this.rbtBarcodeUPCA = new System.Windows.Forms.RadioButton();
            this.grbBarcodes = new System.Windows.Forms.GroupBox();
            this.gbxBarCodeParams = new System.Windows.Forms.GroupBox();
            this.lblBarcodeTextLength = new System.Windows.Forms.Label();
            this.cbxCharB = new System.Windows.Forms.ComboBox();
            this.cbxCharA = new System.Windows.Forms.ComboBox();
            this.txbBarcodeText = new System.Windows.Forms.TextBox();
            this.lblPosition = new System.Windows.Forms.Label();
            this.cbxPosition = new System.Windows.Forms.ComboBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.btnPrintCodeBar = new System.Windows.Forms.Button();
            this.cbxPDF417Type = new System.Windows.Forms.ComboBox();
            this.cbxBarCodeSize = new System.Windows.Forms.ComboBox();
            this.lblCorrection = new System.Windows.Forms.Label();
            this.cbxHeight = new System.Windows.Forms.ComboBox();
            this.cbxWidth = new System.Windows.Forms.ComboBox();
            this.lblNumberOfRows = new System.Windows.Forms.Label();
            this.cbxErrorCorrection = new System.Windows.Forms.ComboBox();
            this.cbxRowsNumber = new System.Windows.Forms.ComboBox();
            this.cbxColumnsNumber = new System.Windows.Forms.ComboBox();
            this.lblNumberOfColumns = new System.Windows.Forms.Label();
            this.gbxModelo = new System.Windows.Forms.GroupBox();
            this.rbtCYTAVIA80 = new System.Windows.Forms.RadioButton();
            this.rbtCYTAVIA57 = new System.Windows.Forms.RadioButton();
            this.mstMain = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualDeProgramaciónCYTAVIA57ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualDeProgramaciónCYTAVIA80ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.archivoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inicializarImpresoraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimirArchivoDeTextoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimirImagenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enviarArchivoDeComandosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ejemplosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimirPáginaDePruebaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimirFacturaDeEjemploToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimirTodosLosCódigosDeBarraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimirBloquesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimirRolloASCIIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ptbCYTAVIA = new System.Windows.Forms.PictureBox();
            this.ptbCytaviaPrint = new System.Windows.Forms.PictureBox();
            this.txbEthernetIp = new System.Windows.Forms.MaskedTextBox();
            this.lblIp = new System.Windows.Forms.Label();
            this.gbxWeb = new System.Windows.Forms.GroupBox();
            this.lblTcpPorts = new System.Windows.Forms.Label();
            this.cbxTcpPorts = new System.Windows.Forms.ComboBox();
            this.gbxParalell = new System.Windows.Forms.GroupBox();
            this.lblLPTPort = new System.Windows.Forms.Label();
            this.cbxLPTPorts = new System.Windows.Forms.ComboBox();
            this.gbxInterfaceType.SuspendLayout();
            this.gbxSerial.SuspendLayout();
            this.gbxPrinting.SuspendLayout();
            this.gbxFontEffects.SuspendLayout();
            this.gbxAlign.SuspendLayout();
            this.gbxHexCommands.SuspendLayout();
            this.grbBarcodes.SuspendLayout();
            this.gbxBarCodeParams.SuspendLayout();
            this.gbxModelo.SuspendLayout();
            this.mstMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbCYTAVIA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbCytaviaPrint)).BeginInit();
            this.gbxWeb.SuspendLayout();
            this.gbxParalell.SuspendLayout();
            this.SuspendLayout();
            // gbxInterfaceType
            this.gbxInterfaceType.Controls.Add(this.rbtEthernet);
            this.gbxInterfaceType.Controls.Add(this.rbtParallel);
            this.gbxInterfaceType.Controls.Add(this.rbtUsb);
            this.gbxInterfaceType.Controls.Add(this.rbtSerial);
            this.gbxInterfaceType.Location = new System.Drawing.Point(5, 174);
            this.gbxInterfaceType.Name = "gbxInterfaceType";
            this.gbxInterfaceType.Size = new System.Drawing.Size(163, 63);
            this.gbxInterfaceType.TabIndex = 0;
            this.gbxInterfaceType.TabStop = false;
            this.gbxInterfaceType.Text = "Tipo de Interface:";
            // rbtEthernet
            this.rbtEthernet.AutoSize = true;
            this.rbtEthernet.Location = new System.Drawing.Point(74, 41);
            this.rbtEthernet.Name = "rbtEthernet";
            this.rbtEthernet.Size = new System.Drawing.Size(83, 17);
            this.rbtEthernet.TabIndex = 3;
            this.rbtEthernet.Text = "LAN/WLAN";
            this.rbtEthernet.UseVisualStyleBackColor = true;
            this.rbtEthernet.CheckedChanged += new System.EventHandler(this.rbtEthernet_CheckedChanged);
            // rbtParallel
            this.rbtParallel.AutoSize = true;
            this.rbtParallel.Location = new System.Drawing.Point(5, 41);
            this.rbtParallel.Name = "rbtParallel";
            this.rbtParallel.Size = new System.Drawing.Size(63, 17);
            this.rbtParallel.TabIndex = 2;
            this.rbtParallel.Text = "Paralelo";
            this.rbtParallel.UseVisualStyleBackColor = true;
            this.rbtParallel.CheckedChanged += new System.EventHandler(this.rbtParallel_CheckedChanged);
            // rbtUsb
            this.rbtUsb.AutoSize = true;
            this.rbtUsb.Checked = true;
            this.rbtUsb.Location = new System.Drawing.Point(76, 18);
            this.rbtUsb.Name = "rbtUsb";
            this.rbtUsb.Size = new System.Drawing.Size(47, 17);
            this.rbtUsb.TabIndex = 1;
            this.rbtUsb.TabStop = true;
            this.rbtUsb.Text = "USB";
            this.rbtUsb.UseVisualStyleBackColor = true;
            this.rbtUsb.CheckedChanged += new System.EventHandler(this.rbtUsb_CheckedChanged);
            // rbtSerial
            this.rbtSerial.AutoSize = true;
            this.rbtSerial.Location = new System.Drawing.Point(7, 18);
            this.rbtSerial.Name = "rbtSerial";
            this.rbtSerial.Size = new System.Drawing.Size(51, 17);
            this.rbtSerial.TabIndex = 0;
            this.rbtSerial.Text = "Serial";
            this.rbtSerial.UseVisualStyleBackColor = true;
            this.rbtSerial.CheckedChanged += new System.EventHandler(this.rbtSerial_CheckedChanged);
            // gbxSerial
            this.gbxSerial.Controls.Add(this.lblHandShake);
            this.gbxSerial.Controls.Add(this.lblStopBits);
            this.gbxSerial.Controls.Add(this.lblParity);
            this.gbxSerial.Controls.Add(this.lblBaudRate);
            this.gbxSerial.Controls.Add(this.lblCOMPort);
            this.gbxSerial.Controls.Add(this.cbxHandShake);
            this.gbxSerial.Controls.Add(this.cbxStopBits);
            this.gbxSerial.Controls.Add(this.cbxParity);
            this.gbxSerial.Controls.Add(this.cbxBaudrate);
            this.gbxSerial.Controls.Add(this.cbxCOMPorts);
            this.gbxSerial.Enabled = false;
            this.gbxSerial.Location = new System.Drawing.Point(5, 243);
            this.gbxSerial.Name = "gbxSerial";
            this.gbxSerial.Size = new System.Drawing.Size(163, 154);
            this.gbxSerial.TabIndex = 1;
            this.gbxSerial.TabStop = false;
            this.gbxSerial.Text = "Vía Puerto Serial";
            // lblHandShake
            this.lblHandShake.AutoSize = true;
            this.lblHandShake.Location = new System.Drawing.Point(7, 103);
            this.lblHandShake.Name = "lblHandShake";
            this.lblHandShake.Size = new System.Drawing.Size(80, 13);
            this.lblHandShake.TabIndex = 11;
            this.lblHandShake.Text = "Flujo de Control";
            // lblStopBits
            this.lblStopBits.AutoSize = true;
            this.lblStopBits.Location = new System.Drawing.Point(7, 130);
            this.lblStopBits.Name = "lblStopBits";
            this.lblStopBits.Size = new System.Drawing.Size(76, 13);
            this.lblStopBits.TabIndex = 10;
            this.lblStopBits.Text = "Bits de Parada";
            // lblParity
            this.lblParity.AutoSize = true;
            this.lblParity.Location = new System.Drawing.Point(7, 76);
            this.lblParity.Name = "lblParity";
            this.lblParity.Size = new System.Drawing.Size(43, 13);
            this.lblParity.TabIndex = 9;
            this.lblParity.Text = "Paridad";
            // lblBaudRate
            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.Location = new System.Drawing.Point(7, 49);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(87, 13);
            this.lblBaudRate.TabIndex = 7;
            this.lblBaudRate.Text = "Tasa de Baudios";
            // lblCOMPort
            this.lblCOMPort.AutoSize = true;
            this.lblCOMPort.Location = new System.Drawing.Point(7, 22);
            this.lblCOMPort.Name = "lblCOMPort";
            this.lblCOMPort.Size = new System.Drawing.Size(38, 13);
            this.lblCOMPort.TabIndex = 6;
            this.lblCOMPort.Text = "Puerto";
            // cbxHandShake
            this.cbxHandShake.FormattingEnabled = true;
            this.cbxHandShake.Location = new System.Drawing.Point(94, 100);
            this.cbxHandShake.Name = "cbxHandShake";
            this.cbxHandShake.Size = new System.Drawing.Size(60, 21);
            this.cbxHandShake.TabIndex = 5;
            // cbxStopBits
            this.cbxStopBits.FormattingEnabled = true;
            this.cbxStopBits.Location = new System.Drawing.Point(94, 127);
            this.cbxStopBits.Name = "cbxStopBits";
            this.cbxStopBits.Size = new System.Drawing.Size(60, 21);
            this.cbxStopBits.TabIndex = 4;
            // cbxParity
            this.cbxParity.FormattingEnabled = true;
            this.cbxParity.Location = new System.Drawing.Point(94, 73);
            this.cbxParity.Name = "cbxParity";
            this.cbxParity.Size = new System.Drawing.Size(60, 21);
            this.cbxParity.TabIndex = 3;
            // cbxBaudrate
            this.cbxBaudrate.FormattingEnabled = true;
            this.cbxBaudrate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cbxBaudrate.Location = new System.Drawing.Point(94, 46);
            this.cbxBaudrate.Name = "cbxBaudrate";
            this.cbxBaudrate.Size = new System.Drawing.Size(60, 21);
            this.cbxBaudrate.TabIndex = 1;
            // cbxCOMPorts
            this.cbxCOMPorts.FormattingEnabled = true;
            this.cbxCOMPorts.Location = new System.Drawing.Point(94, 19);
            this.cbxCOMPorts.Name = "cbxCOMPorts";
            this.cbxCOMPorts.Size = new System.Drawing.Size(60, 21);
            this.cbxCOMPorts.TabIndex = 0;
            // btnConnect
            this.btnConnect.Enabled = false;
            this.btnConnect.Location = new System.Drawing.Point(20, 526);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(120, 23);
            this.btnConnect.TabIndex = 16;
            this.btnConnect.Text = "Conectar";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // txbTextToPrint
            this.txbTextToPrint.Location = new System.Drawing.Point(10, 75);
            this.txbTextToPrint.Multiline = true;
            this.txbTextToPrint.Name = "txbTextToPrint";
            this.txbTextToPrint.Size = new System.Drawing.Size(294, 172);
            this.txbTextToPrint.TabIndex = 2;
            this.txbTextToPrint.TextChanged += new System.EventHandler(this.txbTextToPrint_TextChanged);
            // gbxPrinting
            this.gbxPrinting.Controls.Add(this.lblPaperSizeSelection);
            this.gbxPrinting.Controls.Add(this.gbxFontEffects);
            this.gbxPrinting.Controls.Add(this.txbTextToPrint);
            this.gbxPrinting.Controls.Add(this.btnPrintText);
            this.gbxPrinting.Controls.Add(this.chxCutPapper);
            this.gbxPrinting.Controls.Add(this.lblUnit);
            this.gbxPrinting.Controls.Add(this.gbxAlign);
            this.gbxPrinting.Controls.Add(this.cbxPapperSize);
            this.gbxPrinting.Controls.Add(this.btnApplyPapperSize);
            this.gbxPrinting.Location = new System.Drawing.Point(171, 125);
            this.gbxPrinting.Name = "gbxPrinting";
            this.gbxPrinting.Size = new System.Drawing.Size(313, 432);
            this.gbxPrinting.TabIndex = 3;
            this.gbxPrinting.TabStop = false;
            this.gbxPrinting.Text = "Impresión";
            // lblPaperSizeSelection
            this.lblPaperSizeSelection.AutoSize = true;
            this.lblPaperSizeSelection.Location = new System.Drawing.Point(14, 371);
            this.lblPaperSizeSelection.Name = "lblPaperSizeSelection";
            this.lblPaperSizeSelection.Size = new System.Drawing.Size(151, 13);
            this.lblPaperSizeSelection.TabIndex = 44;
            this.lblPaperSizeSelection.Text = "Selección de tamaño de papel";
            // gbxFontEffects
            this.gbxFontEffects.Controls.Add(this.rbtFontTypeB);
            this.gbxFontEffects.Controls.Add(this.btnFontEffectsTestPage);
            this.gbxFontEffects.Controls.Add(this.rbtFontTypeA);
            this.gbxFontEffects.Controls.Add(this.chxUnderLine);
            this.gbxFontEffects.Controls.Add(this.chxDoubleHeigth);
            this.gbxFontEffects.Controls.Add(this.chxEmphasis);
            this.gbxFontEffects.Controls.Add(this.chxDoubleWidth);
            this.gbxFontEffects.Location = new System.Drawing.Point(11, 253);
            this.gbxFontEffects.Name = "gbxFontEffects";
            this.gbxFontEffects.Size = new System.Drawing.Size(293, 77);
            this.gbxFontEffects.TabIndex = 18;
            this.gbxFontEffects.TabStop = false;
            this.gbxFontEffects.Text = "Efectos";
            // rbtFontTypeB
            this.rbtFontTypeB.AutoSize = true;
            this.rbtFontTypeB.Location = new System.Drawing.Point(68, 17);
            this.rbtFontTypeB.Name = "rbtFontTypeB";
            this.rbtFontTypeB.Size = new System.Drawing.Size(56, 17);
            this.rbtFontTypeB.TabIndex = 0;
            this.rbtFontTypeB.Text = "Tipo B";
            this.rbtFontTypeB.UseVisualStyleBackColor = true;
            this.rbtFontTypeB.CheckedChanged += new System.EventHandler(this.rbtFontTypeB_CheckedChanged);
            // btnFontEffectsTestPage
            this.btnFontEffectsTestPage.Location = new System.Drawing.Point(205, 15);
            this.btnFontEffectsTestPage.Name = "btnFontEffectsTestPage";
            this.btnFontEffectsTestPage.Size = new System.Drawing.Size(79, 56);
            this.btnFontEffectsTestPage.TabIndex = 37;
            this.btnFontEffectsTestPage.Text = "Prueba de efectos de fuentes";
            this.btnFontEffectsTestPage.UseVisualStyleBackColor = true;
            this.btnFontEffectsTestPage.Click += new System.EventHandler(this.btnFontEffectsTestPage_Click);
            // rbtFontTypeA
            this.rbtFontTypeA.AutoSize = true;
            this.rbtFontTypeA.Checked = true;
            this.rbtFontTypeA.Location = new System.Drawing.Point(6, 17);
            this.rbtFontTypeA.Name = "rbtFontTypeA";
            this.rbtFontTypeA.Size = new System.Drawing.Size(56, 17);
            this.rbtFontTypeA.TabIndex = 0;
            this.rbtFontTypeA.TabStop = true;
            this.rbtFontTypeA.Text = "Tipo A";
            this.rbtFontTypeA.UseVisualStyleBackColor = true;
            this.rbtFontTypeA.CheckedChanged += new System.EventHandler(this.rbtFontTypeA_CheckedChanged);
            // chxUnderLine
            this.chxUnderLine.AutoSize = true;
            this.chxUnderLine.Location = new System.Drawing.Point(97, 40);
            this.chxUnderLine.Name = "chxUnderLine";
            this.chxUnderLine.Size = new System.Drawing.Size(77, 17);
            this.chxUnderLine.TabIndex = 5;
            this.chxUnderLine.Text = "Subrayado";
            this.chxUnderLine.UseVisualStyleBackColor = true;
            // chxDoubleHeigth
            this.chxDoubleHeigth.AutoSize = true;
            this.chxDoubleHeigth.Location = new System.Drawing.Point(6, 57);
            this.chxDoubleHeigth.Name = "chxDoubleHeigth";
            this.chxDoubleHeigth.Size = new System.Drawing.Size(85, 17);
            this.chxDoubleHeigth.TabIndex = 8;
            this.chxDoubleHeigth.Text = "Duplicar alto";
            this.chxDoubleHeigth.UseVisualStyleBackColor = true;
            // chxEmphasis
            this.chxEmphasis.AutoSize = true;
            this.chxEmphasis.Location = new System.Drawing.Point(6, 40);
            this.chxEmphasis.Name = "chxEmphasis";
            this.chxEmphasis.Size = new System.Drawing.Size(60, 17);
            this.chxEmphasis.TabIndex = 6;
            this.chxEmphasis.Text = "Negrita";
            this.chxEmphasis.UseVisualStyleBackColor = true;
            // chxDoubleWidth
            this.chxDoubleWidth.AutoSize = true;
            this.chxDoubleWidth.Location = new System.Drawing.Point(97, 57);
            this.chxDoubleWidth.Name = "chxDoubleWidth";
            this.chxDoubleWidth.Size = new System.Drawing.Size(98, 17);
            this.chxDoubleWidth.TabIndex = 7;
            this.chxDoubleWidth.Text = "Duplicar ancho";
            this.chxDoubleWidth.UseVisualStyleBackColor = true;
            // btnPrintText
            this.btnPrintText.Location = new System.Drawing.Point(216, 335);
            this.btnPrintText.Name = "btnPrintText";
            this.btnPrintText.Size = new System.Drawing.Size(79, 23);
            this.btnPrintText.TabIndex = 17;
            this.btnPrintText.Text = "Imprimir";
            this.btnPrintText.UseVisualStyleBackColor = true;
            this.btnPrintText.Click += new System.EventHandler(this.btnPrintText_Click);
            // chxCutPapper
            this.chxCutPapper.AutoSize = true;
            this.chxCutPapper.Location = new System.Drawing.Point(17, 339);
            this.chxCutPapper.Name = "chxCutPapper";
            this.chxCutPapper.Size = new System.Drawing.Size(83, 17);
            this.chxCutPapper.TabIndex = 19;
            this.chxCutPapper.Text = "Cortar papel";
            this.chxCutPapper.UseVisualStyleBackColor = true;
            // lblUnit
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(146, 393);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(23, 13);
            this.lblUnit.TabIndex = 40;
            this.lblUnit.Text = "mm";
            // gbxAlign
            this.gbxAlign.Controls.Add(this.rbtAlignCenter);
            this.gbxAlign.Controls.Add(this.rbtAlignRight);
            this.gbxAlign.Controls.Add(this.rbtAlignLeft);
            this.gbxAlign.Location = new System.Drawing.Point(11, 17);
            this.gbxAlign.Name = "gbxAlign";
            this.gbxAlign.Size = new System.Drawing.Size(290, 54);
            this.gbxAlign.TabIndex = 4;
            this.gbxAlign.TabStop = false;
            this.gbxAlign.Text = "Alineación de texto";
            // rbtAlignCenter
            this.rbtAlignCenter.AutoSize = true;
            this.rbtAlignCenter.Location = new System.Drawing.Point(110, 26);
            this.rbtAlignCenter.Name = "rbtAlignCenter";
            this.rbtAlignCenter.Size = new System.Drawing.Size(85, 17);
            this.rbtAlignCenter.TabIndex = 0;
            this.rbtAlignCenter.Text = "CENTRADO";
            this.rbtAlignCenter.UseVisualStyleBackColor = true;
            // rbtAlignRight
            this.rbtAlignRight.AutoSize = true;
            this.rbtAlignRight.Location = new System.Drawing.Point(205, 26);
            this.rbtAlignRight.Name = "rbtAlignRight";
            this.rbtAlignRight.Size = new System.Drawing.Size(77, 17);
            this.rbtAlignRight.TabIndex = 0;
            this.rbtAlignRight.Text = "DERECHA";
            this.rbtAlignRight.UseVisualStyleBackColor = true;
            // rbtAlignLeft
            this.rbtAlignLeft.AutoSize = true;
            this.rbtAlignLeft.Checked = true;
            this.rbtAlignLeft.Location = new System.Drawing.Point(12, 26);
            this.rbtAlignLeft.Name = "rbtAlignLeft";
            this.rbtAlignLeft.Size = new System.Drawing.Size(84, 17);
            this.rbtAlignLeft.TabIndex = 0;
            this.rbtAlignLeft.TabStop = true;
            this.rbtAlignLeft.Text = "IZQUIERDA";
            this.rbtAlignLeft.UseVisualStyleBackColor = true;
            // cbxPapperSize
            this.cbxPapperSize.FormattingEnabled = true;
            this.cbxPapperSize.Items.AddRange(new object[] {
            "58mm (360puntos)",
            "58mm (384puntos)",
            "58mm (416puntos)",
            "80mm (512puntos)",
            "80mm (576puntos)"});
            this.cbxPapperSize.Location = new System.Drawing.Point(17, 390);
            this.cbxPapperSize.Name = "cbxPapperSize";
            this.cbxPapperSize.Size = new System.Drawing.Size(123, 21);
            this.cbxPapperSize.TabIndex = 38;
            // btnApplyPapperSize
            this.btnApplyPapperSize.Location = new System.Drawing.Point(175, 388);
            this.btnApplyPapperSize.Name = "btnApplyPapperSize";
            this.btnApplyPapperSize.Size = new System.Drawing.Size(62, 23);
            this.btnApplyPapperSize.TabIndex = 39;
            this.btnApplyPapperSize.Text = "Aplicar";
            this.btnApplyPapperSize.UseVisualStyleBackColor = true;
            this.btnApplyPapperSize.Click += new System.EventHandler(this.btnApplyPapperSize_Click);
            // gbxHexCommands
            this.gbxHexCommands.Controls.Add(this.btnSendCommand);
            this.gbxHexCommands.Controls.Add(this.lblHexCommands);
            this.gbxHexCommands.Controls.Add(this.txbHexCommands);
            this.gbxHexCommands.Location = new System.Drawing.Point(487, 125);
            this.gbxHexCommands.Name = "gbxHexCommands";
            this.gbxHexCommands.Size = new System.Drawing.Size(293, 49);
            this.gbxHexCommands.TabIndex = 36;
            this.gbxHexCommands.TabStop = false;
            this.gbxHexCommands.Text = "Comando en Hexadecimal";
            // btnSendCommand
            this.btnSendCommand.Location = new System.Drawing.Point(242, 17);
            this.btnSendCommand.Name = "btnSendCommand";
            this.btnSendCommand.Size = new System.Drawing.Size(45, 23);
            this.btnSendCommand.TabIndex = 2;
            this.btnSendCommand.Text = "Enviar";
            this.btnSendCommand.UseVisualStyleBackColor = true;
            this.btnSendCommand.Click += new System.EventHandler(this.btnSendCommand_Click);
            // lblHexCommands
            this.lblHexCommands.AutoSize = true;
            this.lblHexCommands.Location = new System.Drawing.Point(4, 21);
            this.lblHexCommands.Name = "lblHexCommands";
            this.lblHexCommands.Size = new System.Drawing.Size(26, 13);
            this.lblHexCommands.TabIndex = 1;
            this.lblHexCommands.Text = "Hex";
            // txbHexCommands
            this.txbHexCommands.Location = new System.Drawing.Point(36, 19);
            this.txbHexCommands.Name = "txbHexCommands";
            this.txbHexCommands.Size = new System.Drawing.Size(200, 20);
            this.txbHexCommands.TabIndex = 0;
            // rbtBarcodePDF417
            this.rbtBarcodePDF417.AutoSize = true;
            this.rbtBarcodePDF417.Location = new System.Drawing.Point(178, 134);
            this.rbtBarcodePDF417.Name = "rbtBarcodePDF417";
            this.rbtBarcodePDF417.Size = new System.Drawing.Size(64, 17);
            this.rbtBarcodePDF417.TabIndex = 19;
            this.rbtBarcodePDF417.Text = "PDF417";
            this.rbtBarcodePDF417.UseVisualStyleBackColor = true;
            this.rbtBarcodePDF417.CheckedChanged += new System.EventHandler(this.rbtBarcodePDF417_CheckedChanged);
            // rbtBarcodeQRCODE
            this.rbtBarcodeQRCODE.AutoSize = true;
            this.rbtBarcodeQRCODE.Location = new System.Drawing.Point(78, 134);
            this.rbtBarcodeQRCODE.Name = "rbtBarcodeQRCODE";
            this.rbtBarcodeQRCODE.Size = new System.Drawing.Size(69, 17);
            this.rbtBarcodeQRCODE.TabIndex = 20;
            this.rbtBarcodeQRCODE.Text = "QR Code";
            this.rbtBarcodeQRCODE.UseVisualStyleBackColor = true;
            this.rbtBarcodeQRCODE.CheckedChanged += new System.EventHandler(this.rbtBarcodeQRCODE_CheckedChanged);
            // rbtBarcodeCODE128
            this.rbtBarcodeCODE128.AutoSize = true;
            this.rbtBarcodeCODE128.Location = new System.Drawing.Point(78, 90);
            this.rbtBarcodeCODE128.Name = "rbtBarcodeCODE128";
            this.rbtBarcodeCODE128.Size = new System.Drawing.Size(73, 17);
            this.rbtBarcodeCODE128.TabIndex = 21;
            this.rbtBarcodeCODE128.Text = "CODE128";
            this.rbtBarcodeCODE128.UseVisualStyleBackColor = true;
            this.rbtBarcodeCODE128.CheckedChanged += new System.EventHandler(this.rbtBarcodeCODE128_CheckedChanged);
            // rbtBarcodeITF
            this.rbtBarcodeITF.AutoSize = true;
            this.rbtBarcodeITF.Location = new System.Drawing.Point(78, 113);
            this.rbtBarcodeITF.Name = "rbtBarcodeITF";
            this.rbtBarcodeITF.Size = new System.Drawing.Size(41, 17);
            this.rbtBarcodeITF.TabIndex = 22;
            this.rbtBarcodeITF.Text = "ITF";
            this.rbtBarcodeITF.UseVisualStyleBackColor = true;
            this.rbtBarcodeITF.CheckedChanged += new System.EventHandler(this.rbtBarcodeITF_CheckedChanged);
            // rbtBarcodeCODE93
            this.rbtBarcodeCODE93.AutoSize = true;
            this.rbtBarcodeCODE93.Location = new System.Drawing.Point(178, 67);
            this.rbtBarcodeCODE93.Name = "rbtBarcodeCODE93";
            this.rbtBarcodeCODE93.Size = new System.Drawing.Size(67, 17);
            this.rbtBarcodeCODE93.TabIndex = 23;
            this.rbtBarcodeCODE93.Text = "CODE93";
            this.rbtBarcodeCODE93.UseVisualStyleBackColor = true;
            this.rbtBarcodeCODE93.CheckedChanged += new System.EventHandler(this.rbtBarcodeCODE93_CheckedChanged);
            // rbtBarcodeCODE39
            this.rbtBarcodeCODE39.AutoSize = true;
            this.rbtBarcodeCODE39.Location = new System.Drawing.Point(78, 67);
            this.rbtBarcodeCODE39.Name = "rbtBarcodeCODE39";
            this.rbtBarcodeCODE39.Size = new System.Drawing.Size(67, 17);
            this.rbtBarcodeCODE39.TabIndex = 24;
            this.rbtBarcodeCODE39.Text = "CODE39";
            this.rbtBarcodeCODE39.UseVisualStyleBackColor = true;
            this.rbtBarcodeCODE39.CheckedChanged += new System.EventHandler(this.rbtBarcodeCODE39_CheckedChanged);
            // rbtBarcodeCODABAR
            this.rbtBarcodeCODABAR.AutoSize = true;
            this.rbtBarcodeCODABAR.Location = new System.Drawing.Point(178, 90);
            this.rbtBarcodeCODABAR.Name = "rbtBarcodeCODABAR";
            this.rbtBarcodeCODABAR.Size = new System.Drawing.Size(77, 17);
            this.rbtBarcodeCODABAR.TabIndex = 25;
            this.rbtBarcodeCODABAR.Text = "CODABAR";
            this.rbtBarcodeCODABAR.UseVisualStyleBackColor = true;
            this.rbtBarcodeCODABAR.CheckedChanged += new System.EventHandler(this.rbtBarcodeCODABAR_CheckedChanged);
            // rbtBarcodeEAN8
            this.rbtBarcodeEAN8.AutoSize = true;
            this.rbtBarcodeEAN8.Location = new System.Drawing.Point(78, 44);
            this.rbtBarcodeEAN8.Name = "rbtBarcodeEAN8";
            this.rbtBarcodeEAN8.Size = new System.Drawing.Size(53, 17);
            this.rbtBarcodeEAN8.TabIndex = 26;
            this.rbtBarcodeEAN8.Text = "EAN8";
            this.rbtBarcodeEAN8.UseVisualStyleBackColor = true;
            this.rbtBarcodeEAN8.CheckedChanged += new System.EventHandler(this.rbtBarcodeEAN8_CheckedChanged);
            // rbtBarcodeEAN13
            this.rbtBarcodeEAN13.AutoSize = true;
            this.rbtBarcodeEAN13.Location = new System.Drawing.Point(178, 44);
            this.rbtBarcodeEAN13.Name = "rbtBarcodeEAN13";
            this.rbtBarcodeEAN13.Size = new System.Drawing.Size(59, 17);
            this.rbtBarcodeEAN13.TabIndex = 27;
            this.rbtBarcodeEAN13.Text = "EAN13";
            this.rbtBarcodeEAN13.UseVisualStyleBackColor = true;
            this.rbtBarcodeEAN13.CheckedChanged += new System.EventHandler(this.rbtBarcodeEAN13_CheckedChanged);
            // rbtBarcodeUPCE
            this.rbtBarcodeUPCE.AutoSize = true;
            this.rbtBarcodeUPCE.Enabled = false;
            this.rbtBarcodeUPCE.Location = new System.Drawing.Point(178, 22);
            this.rbtBarcodeUPCE.Name = "rbtBarcodeUPCE";
            this.rbtBarcodeUPCE.Size = new System.Drawing.Size(57, 17);
            this.rbtBarcodeUPCE.TabIndex = 28;
            this.rbtBarcodeUPCE.Text = "UPC-E";
            this.rbtBarcodeUPCE.UseVisualStyleBackColor = true;
            this.rbtBarcodeUPCE.CheckedChanged += new System.EventHandler(this.rbtBarcodeUPCE_CheckedChanged);
            // rbtBarcodeUPCA
            this.rbtBarcodeUPCA.AutoSize = true;
            this.rbtBarcodeUPCA.Checked = true;
            this.rbtBarcodeUPCA.Location = new System.Drawing.Point(80, 21);
            this.rbtBarcodeUPCA.Name = "rbtBarcodeUPCA";
            this.rbtBarcodeUPCA.Size = new System.Drawing.Size(57, 17);
            this.rbtBarcodeUPCA.TabIndex = 29;
            this.rbtBarcodeUPCA.TabStop = true;
            this.rbtBarcodeUPCA.Text = "UPC-A";
            this.rbtBarcodeUPCA.UseVisualStyleBackColor = true;
            this.rbtBarcodeUPCA.CheckedChanged += new System.EventHandler(this.rbtBarcodeUPCA_CheckedChanged);
            // grbBarcodes
            this.grbBarcodes.Controls.Add(this.rbtBarcodeCODE39);
            this.grbBarcodes.Controls.Add(this.gbxBarCodeParams);
            this.grbBarcodes.Controls.Add(this.rbtBarcodePDF417);
            this.grbBarcodes.Controls.Add(this.rbtBarcodeUPCA);
            this.grbBarcodes.Controls.Add(this.rbtBarcodeQRCODE);
            this.grbBarcodes.Controls.Add(this.rbtBarcodeUPCE);
            this.grbBarcodes.Controls.Add(this.rbtBarcodeCODE128);
            this.grbBarcodes.Controls.Add(this.rbtBarcodeEAN13);
            this.grbBarcodes.Controls.Add(this.rbtBarcodeITF);
            this.grbBarcodes.Controls.Add(this.rbtBarcodeEAN8);
            this.grbBarcodes.Controls.Add(this.rbtBarcodeCODE93);
            this.grbBarcodes.Controls.Add(this.rbtBarcodeCODABAR);
            this.grbBarcodes.Location = new System.Drawing.Point(487, 180);
            this.grbBarcodes.Name = "grbBarcodes";
            this.grbBarcodes.Size = new System.Drawing.Size(293, 377);
            this.grbBarcodes.TabIndex = 30;
            this.grbBarcodes.TabStop = false;
            this.grbBarcodes.Text = "Códigos de Barra";
            // gbxBarCodeParams
            this.gbxBarCodeParams.Controls.Add(this.lblBarcodeTextLength);
            this.gbxBarCodeParams.Controls.Add(this.cbxCharB);
            this.gbxBarCodeParams.Controls.Add(this.cbxCharA);
            this.gbxBarCodeParams.Controls.Add(this.txbBarcodeText);
            this.gbxBarCodeParams.Controls.Add(this.lblPosition);
            this.gbxBarCodeParams.Controls.Add(this.cbxPosition);
            this.gbxBarCodeParams.Controls.Add(this.lblSize);
            this.gbxBarCodeParams.Controls.Add(this.lblWidth);
            this.gbxBarCodeParams.Controls.Add(this.lblHeight);
            this.gbxBarCodeParams.Controls.Add(this.lblType);
            this.gbxBarCodeParams.Controls.Add(this.btnPrintCodeBar);
            this.gbxBarCodeParams.Controls.Add(this.cbxPDF417Type);
            this.gbxBarCodeParams.Controls.Add(this.cbxBarCodeSize);
            this.gbxBarCodeParams.Controls.Add(this.lblCorrection);
            this.gbxBarCodeParams.Controls.Add(this.cbxHeight);
            this.gbxBarCodeParams.Controls.Add(this.cbxWidth);
            this.gbxBarCodeParams.Controls.Add(this.lblNumberOfRows);
            this.gbxBarCodeParams.Controls.Add(this.cbxErrorCorrection);
            this.gbxBarCodeParams.Controls.Add(this.cbxRowsNumber);
            this.gbxBarCodeParams.Controls.Add(this.cbxColumnsNumber);
            this.gbxBarCodeParams.Controls.Add(this.lblNumberOfColumns);
            this.gbxBarCodeParams.Location = new System.Drawing.Point(7, 153);
            this.gbxBarCodeParams.Name = "gbxBarCodeParams";
            this.gbxBarCodeParams.Size = new System.Drawing.Size(279, 218);
            this.gbxBarCodeParams.TabIndex = 36;
            this.gbxBarCodeParams.TabStop = false;
            this.gbxBarCodeParams.Text = "Parámetros";
            // lblBarcodeTextLength
            this.lblBarcodeTextLength.AutoSize = true;
            this.lblBarcodeTextLength.Location = new System.Drawing.Point(136, 164);
            this.lblBarcodeTextLength.Name = "lblBarcodeTextLength";
            this.lblBarcodeTextLength.Size = new System.Drawing.Size(60, 13);
            this.lblBarcodeTextLength.TabIndex = 47;
            this.lblBarcodeTextLength.Text = "Longitud: 0";
            // cbxCharB
            this.cbxCharB.AllowDrop = true;
            this.cbxCharB.Enabled = false;
            this.cbxCharB.FormattingEnabled = true;
            this.cbxCharB.IntegralHeight = false;
            this.cbxCharB.Location = new System.Drawing.Point(229, 22);
            this.cbxCharB.MaxDropDownItems = 6;
            this.cbxCharB.Name = "cbxCharB";
            this.cbxCharB.Size = new System.Drawing.Size(35, 21);
            this.cbxCharB.TabIndex = 46;
            this.cbxCharB.Text = "A";
            // cbxCharA
            this.cbxCharA.AllowDrop = true;
            this.cbxCharA.Enabled = false;
            this.cbxCharA.FormattingEnabled = true;
            this.cbxCharA.IntegralHeight = false;
            this.cbxCharA.Location = new System.Drawing.Point(35, 22);
            this.cbxCharA.MaxDropDownItems = 6;
            this.cbxCharA.Name = "cbxCharA";
            this.cbxCharA.Size = new System.Drawing.Size(35, 21);
            this.cbxCharA.TabIndex = 45;
            this.cbxCharA.Text = "A";
            this.cbxCharA.SelectedIndexChanged += new System.EventHandler(this.cbxCharA_SelectedIndexChanged);
            // txbBarcodeText
            this.txbBarcodeText.Location = new System.Drawing.Point(78, 17);
            this.txbBarcodeText.MaxLength = 12;
            this.txbBarcodeText.Multiline = true;
            this.txbBarcodeText.Name = "txbBarcodeText";
            this.txbBarcodeText.Size = new System.Drawing.Size(145, 33);
            this.txbBarcodeText.TabIndex = 31;
            this.txbBarcodeText.TextChanged += new System.EventHandler(this.txbBarcodeText_TextChanged);
            this.txbBarcodeText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbBarcodeText_KeyPress);
            this.txbBarcodeText.Leave += new System.EventHandler(this.txbBarcodeText_Leave);
            // lblPosition
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(28, 56);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(50, 13);
            this.lblPosition.TabIndex = 44;
            this.lblPosition.Text = "Posición:";
            // cbxPosition
            this.cbxPosition.FormattingEnabled = true;
            this.cbxPosition.Location = new System.Drawing.Point(78, 53);
            this.cbxPosition.Name = "cbxPosition";
            this.cbxPosition.Size = new System.Drawing.Size(145, 21);
            this.cbxPosition.TabIndex = 43;
            // lblSize
            this.lblSize.AutoSize = true;
            this.lblSize.Enabled = false;
            this.lblSize.Location = new System.Drawing.Point(25, 137);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(49, 13);
            this.lblSize.TabIndex = 36;
            this.lblSize.Text = "Tamaño:";
            // lblWidth
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(33, 83);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(41, 13);
            this.lblWidth.TabIndex = 42;
            this.lblWidth.Text = "Ancho:";
            // lblHeight
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(136, 83);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(28, 13);
            this.lblHeight.TabIndex = 41;
            this.lblHeight.Text = "Alto:";
            // lblType
            this.lblType.AutoSize = true;
            this.lblType.Enabled = false;
            this.lblType.Location = new System.Drawing.Point(136, 137);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(31, 13);
            this.lblType.TabIndex = 40;
            this.lblType.Text = "Tipo:";
            // btnPrintCodeBar
            this.btnPrintCodeBar.Location = new System.Drawing.Point(93, 184);
            this.btnPrintCodeBar.Name = "btnPrintCodeBar";
            this.btnPrintCodeBar.Size = new System.Drawing.Size(120, 29);
            this.btnPrintCodeBar.TabIndex = 18;
            this.btnPrintCodeBar.Text = "Imprimir Barcode";
            this.btnPrintCodeBar.UseVisualStyleBackColor = true;
            this.btnPrintCodeBar.Click += new System.EventHandler(this.btnPrintCodeBar_Click);
            // cbxPDF417Type
            this.cbxPDF417Type.Enabled = false;
            this.cbxPDF417Type.FormattingEnabled = true;
            this.cbxPDF417Type.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cbxPDF417Type.Location = new System.Drawing.Point(176, 134);
            this.cbxPDF417Type.Name = "cbxPDF417Type";
            this.cbxPDF417Type.Size = new System.Drawing.Size(46, 21);
            this.cbxPDF417Type.TabIndex = 39;
            this.cbxPDF417Type.Text = "1";
            // cbxBarCodeSize
            this.cbxBarCodeSize.Enabled = false;
            this.cbxBarCodeSize.FormattingEnabled = true;
            this.cbxBarCodeSize.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16"});
            this.cbxBarCodeSize.Location = new System.Drawing.Point(84, 134);
            this.cbxBarCodeSize.Name = "cbxBarCodeSize";
            this.cbxBarCodeSize.Size = new System.Drawing.Size(46, 21);
            this.cbxBarCodeSize.TabIndex = 34;
            this.cbxBarCodeSize.Text = "9";
            // lblCorrection
            this.lblCorrection.AutoSize = true;
            this.lblCorrection.Enabled = false;
            this.lblCorrection.Location = new System.Drawing.Point(13, 164);
            this.lblCorrection.Name = "lblCorrection";
            this.lblCorrection.Size = new System.Drawing.Size(61, 13);
            this.lblCorrection.TabIndex = 35;
            this.lblCorrection.Text = "Corrección:";
            // cbxHeight
            this.cbxHeight.FormattingEnabled = true;
            this.cbxHeight.Location = new System.Drawing.Point(177, 80);
            this.cbxHeight.Name = "cbxHeight";
            this.cbxHeight.Size = new System.Drawing.Size(46, 21);
            this.cbxHeight.TabIndex = 38;
            this.cbxHeight.Text = "5";
            // cbxWidth
            this.cbxWidth.FormattingEnabled = true;
            this.cbxWidth.Location = new System.Drawing.Point(84, 80);
            this.cbxWidth.Name = "cbxWidth";
            this.cbxWidth.Size = new System.Drawing.Size(46, 21);
            this.cbxWidth.TabIndex = 37;
            this.cbxWidth.Text = "3";
            // lblNumberOfRows
            this.lblNumberOfRows.AutoSize = true;
            this.lblNumberOfRows.Enabled = false;
            this.lblNumberOfRows.Location = new System.Drawing.Point(136, 110);
            this.lblNumberOfRows.Name = "lblNumberOfRows";
            this.lblNumberOfRows.Size = new System.Drawing.Size(31, 13);
            this.lblNumberOfRows.TabIndex = 36;
            this.lblNumberOfRows.Text = "Filas:";
            // cbxErrorCorrection
            this.cbxErrorCorrection.Enabled = false;
            this.cbxErrorCorrection.FormattingEnabled = true;
            this.cbxErrorCorrection.Items.AddRange(new object[] {
            "48",
            "49",
            "50",
            "51"});
            this.cbxErrorCorrection.Location = new System.Drawing.Point(84, 161);
            this.cbxErrorCorrection.Name = "cbxErrorCorrection";
            this.cbxErrorCorrection.Size = new System.Drawing.Size(46, 21);
            this.cbxErrorCorrection.TabIndex = 33;
            this.cbxErrorCorrection.Text = "51";
            // cbxRowsNumber
            this.cbxRowsNumber.Enabled = false;
            this.cbxRowsNumber.FormattingEnabled = true;
            this.cbxRowsNumber.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49",
            "50",
            "51",
            "52",
            "53",
            "54",
            "55",
            "56",
            "57",
            "58",
            "59",
            "60",
            "61",
            "62",
            "63",
            "64",
            "65",
            "66",
            "67",
            "68",
            "69",
            "70",
            "71",
            "72",
            "73",
            "74",
            "75",
            "76",
            "77",
            "78",
            "79",
            "80",
            "81",
            "82",
            "83",
            "84",
            "85",
            "86",
            "87",
            "88",
            "89",
            "90"});
            this.cbxRowsNumber.Location = new System.Drawing.Point(176, 107);
            this.cbxRowsNumber.Name = "cbxRowsNumber";
            this.cbxRowsNumber.Size = new System.Drawing.Size(46, 21);
            this.cbxRowsNumber.TabIndex = 34;
            this.cbxRowsNumber.Text = "45";
            // cbxColumnsNumber
            this.cbxColumnsNumber.Enabled = false;
            this.cbxColumnsNumber.FormattingEnabled = true;
            this.cbxColumnsNumber.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30"});
            this.cbxColumnsNumber.Location = new System.Drawing.Point(84, 107);
            this.cbxColumnsNumber.Name = "cbxColumnsNumber";
            this.cbxColumnsNumber.Size = new System.Drawing.Size(46, 21);
            this.cbxColumnsNumber.TabIndex = 33;
            this.cbxColumnsNumber.Text = "20";
            // lblNumberOfColumns
            this.lblNumberOfColumns.AutoSize = true;
            this.lblNumberOfColumns.Enabled = false;
            this.lblNumberOfColumns.Location = new System.Drawing.Point(18, 110);
            this.lblNumberOfColumns.Name = "lblNumberOfColumns";
            this.lblNumberOfColumns.Size = new System.Drawing.Size(56, 13);
            this.lblNumberOfColumns.TabIndex = 35;
            this.lblNumberOfColumns.Text = "Columnas:";
            // gbxModelo
            this.gbxModelo.Controls.Add(this.rbtCYTAVIA80);
            this.gbxModelo.Controls.Add(this.rbtCYTAVIA57);
            this.gbxModelo.Location = new System.Drawing.Point(5, 125);
            this.gbxModelo.Name = "gbxModelo";
            this.gbxModelo.Size = new System.Drawing.Size(163, 43);
            this.gbxModelo.TabIndex = 41;
            this.gbxModelo.TabStop = false;
            this.gbxModelo.Text = "Modelo:";
            // rbtCYTAVIA80
            this.rbtCYTAVIA80.AutoSize = true;
            this.rbtCYTAVIA80.Checked = true;
            this.rbtCYTAVIA80.Location = new System.Drawing.Point(94, 14);
            this.rbtCYTAVIA80.Name = "rbtCYTAVIA80";
            this.rbtCYTAVIA80.Size = new System.Drawing.Size(62, 17);
            this.rbtCYTAVIA80.TabIndex = 1;
            this.rbtCYTAVIA80.TabStop = true;
            this.rbtCYTAVIA80.Text = "CYTAVIA 80";
            this.rbtCYTAVIA80.UseVisualStyleBackColor = true;
            this.rbtCYTAVIA80.CheckedChanged += new System.EventHandler(this.rbtCYTAVIA80_CheckedChanged);
            // rbtCYTAVIA57
            this.rbtCYTAVIA57.AutoSize = true;
            this.rbtCYTAVIA57.Location = new System.Drawing.Point(17, 14);
            this.rbtCYTAVIA57.Name = "rbtCYTAVIA57";
            this.rbtCYTAVIA57.Size = new System.Drawing.Size(62, 17);
            this.rbtCYTAVIA57.TabIndex = 0;
            this.rbtCYTAVIA57.TabStop = true;
            this.rbtCYTAVIA57.Text = "CYTAVIA 57";
            this.rbtCYTAVIA57.UseVisualStyleBackColor = true;
            this.rbtCYTAVIA57.CheckedChanged += new System.EventHandler(this.rbtCYTAVIA57_CheckedChanged);
            // mstMain
            this.mstMain.BackColor = System.Drawing.SystemColors.Control;
            this.mstMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.archivoToolStripMenuItem,
            this.ejemplosToolStripMenuItem});
            this.mstMain.Location = new System.Drawing.Point(0, 0);
            this.mstMain.Name = "mstMain";
            this.mstMain.Size = new System.Drawing.Size(784, 24);
            this.mstMain.TabIndex = 0;
            this.mstMain.Text = "menuStrip1";
            // helpToolStripMenuItem
            this.helpToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.manualDeProgramaciónCYTAVIA57ToolStripMenuItem,
            this.manualDeProgramaciónCYTAVIA80ToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.helpToolStripMenuItem.Text = "Ayuda";
            // aboutToolStripMenuItem
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.aboutToolStripMenuItem.Text = "Acerca de...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // manualDeProgramaciónCYTAVIA57ToolStripMenuItem
            this.manualDeProgramaciónCYTAVIA57ToolStripMenuItem.Name = "manualDeProgramaciónCYTAVIA57ToolStripMenuItem";
            this.manualDeProgramaciónCYTAVIA57ToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.manualDeProgramaciónCYTAVIA57ToolStripMenuItem.Text = "Manual de programación CYTAVIA 57";
            this.manualDeProgramaciónCYTAVIA57ToolStripMenuItem.Visible = false;
            this.manualDeProgramaciónCYTAVIA57ToolStripMenuItem.Click += new System.EventHandler(this.manualDeProgramaciónCYTAVIA57ToolStripMenuItem_Click);
            // manualDeProgramaciónCYTAVIA80ToolStripMenuItem
            this.manualDeProgramaciónCYTAVIA80ToolStripMenuItem.Name = "manualDeProgramaciónCYTAVIA80ToolStripMenuItem";
            this.manualDeProgramaciónCYTAVIA80ToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.manualDeProgramaciónCYTAVIA80ToolStripMenuItem.Text = "Manual de programación CYTAVIA 80";
            this.manualDeProgramaciónCYTAVIA80ToolStripMenuItem.Visible = false;
            this.manualDeProgramaciónCYTAVIA80ToolStripMenuItem.Click += new System.EventHandler(this.manualDeProgramaciónCYTAVIA80ToolStripMenuItem_Click);
            // archivoToolStripMenuItem
            this.archivoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inicializarImpresoraToolStripMenuItem,
            this.imprimirArchivoDeTextoToolStripMenuItem,
            this.imprimirImagenToolStripMenuItem,
            this.enviarArchivoDeComandosToolStripMenuItem});
            this.archivoToolStripMenuItem.Name = "archivoToolStripMenuItem";
            this.archivoToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.archivoToolStripMenuItem.Text = "Archivo";
            // inicializarImpresoraToolStripMenuItem
            this.inicializarImpresoraToolStripMenuItem.Name = "inicializarImpresoraToolStripMenuItem";
            this.inicializarImpresoraToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.inicializarImpresoraToolStripMenuItem.Text = "Inicializar Impresora";
            this.inicializarImpresoraToolStripMenuItem.Click += new System.EventHandler(this.inicializarImpresoraToolStripMenuItem_Click);
            // imprimirArchivoDeTextoToolStripMenuItem
            this.imprimirArchivoDeTextoToolStripMenuItem.Name = "imprimirArchivoDeTextoToolStripMenuItem";
            this.imprimirArchivoDeTextoToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.imprimirArchivoDeTextoToolStripMenuItem.Text = "Imprimir Archivo de Texto";
            this.imprimirArchivoDeTextoToolStripMenuItem.Click += new System.EventHandler(this.imprimirArchivoDeTextoToolStripMenuItem_Click);
            // imprimirImagenToolStripMenuItem
            this.imprimirImagenToolStripMenuItem.Name = "imprimirImagenToolStripMenuItem";
            this.imprimirImagenToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.imprimirImagenToolStripMenuItem.Text = "Imprimir Imagen";
            this.imprimirImagenToolStripMenuItem.Click += new System.EventHandler(this.imprimirImagenToolStripMenuItem_Click);
            // enviarArchivoDeComandosToolStripMenuItem
            this.enviarArchivoDeComandosToolStripMenuItem.Name = "enviarArchivoDeComandosToolStripMenuItem";
            this.enviarArchivoDeComandosToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.enviarArchivoDeComandosToolStripMenuItem.Text = "Enviar Archivo de Comandos";
            this.enviarArchivoDeComandosToolStripMenuItem.Click += new System.EventHandler(this.enviarArchivoDeComandosToolStripMenuItem_Click);
            // ejemplosToolStripMenuItem
            this.ejemplosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imprimirPáginaDePruebaToolStripMenuItem,
            this.imprimirFacturaDeEjemploToolStripMenuItem,
            this.imprimirTodosLosCódigosDeBarraToolStripMenuItem,
            this.imprimirBloquesToolStripMenuItem,
            this.imprimirRolloASCIIToolStripMenuItem});
            this.ejemplosToolStripMenuItem.Name = "ejemplosToolStripMenuItem";
            this.ejemplosToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.ejemplosToolStripMenuItem.Text = "Ejemplos";
            // imprimirPáginaDePruebaToolStripMenuItem
            this.imprimirPáginaDePruebaToolStripMenuItem.Name = "imprimirPáginaDePruebaToolStripMenuItem";
            this.imprimirPáginaDePruebaToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.imprimirPáginaDePruebaToolStripMenuItem.Text = "Imprimir Página de Pruebas";
            this.imprimirPáginaDePruebaToolStripMenuItem.Click += new System.EventHandler(this.imprimirPáginaDePruebaToolStripMenuItem_Click);
            // imprimirFacturaDeEjemploToolStripMenuItem
            this.imprimirFacturaDeEjemploToolStripMenuItem.Name = "imprimirFacturaDeEjemploToolStripMenuItem";
            this.imprimirFacturaDeEjemploToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.imprimirFacturaDeEjemploToolStripMenuItem.Text = "Imprimir Factura de Ejemplo";
            this.imprimirFacturaDeEjemploToolStripMenuItem.Click += new System.EventHandler(this.imprimirFacturaDeEjemploToolStripMenuItem_Click);
            // imprimirTodosLosCódigosDeBarraToolStripMenuItem
            this.imprimirTodosLosCódigosDeBarraToolStripMenuItem.Name = "imprimirTodosLosCódigosDeBarraToolStripMenuItem";
            this.imprimirTodosLosCódigosDeBarraToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.imprimirTodosLosCódigosDeBarraToolStripMenuItem.Text = "Imprimir Todos los Códigos de Barra";
            this.imprimirTodosLosCódigosDeBarraToolStripMenuItem.Click += new System.EventHandler(this.imprimirTodosLosCódigosDeBarraToolStripMenuItem_Click);
            // imprimirBloquesToolStripMenuItem
            this.imprimirBloquesToolStripMenuItem.Name = "imprimirBloquesToolStripMenuItem";
            this.imprimirBloquesToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.imprimirBloquesToolStripMenuItem.Text = "Imprimir Bloques";
            this.imprimirBloquesToolStripMenuItem.Click += new System.EventHandler(this.imprimirBloquesToolStripMenuItem_Click);
            // imprimirRolloASCIIToolStripMenuItem
            this.imprimirRolloASCIIToolStripMenuItem.Name = "imprimirRolloASCIIToolStripMenuItem";
            this.imprimirRolloASCIIToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.imprimirRolloASCIIToolStripMenuItem.Text = "Imprimir Rollo ASCII";
            this.imprimirRolloASCIIToolStripMenuItem.Click += new System.EventHandler(this.imprimirRolloASCIIToolStripMenuItem_Click);
            // errorProvider1
            this.errorProvider1.ContainerControl = this;
            // pictureBox1
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(267, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(256, 93);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 45;
            this.pictureBox1.TabStop = false;
            // ptbCYTAVIA
            this.ptbCYTAVIA.Image = ((System.Drawing.Image)(resources.GetObject("ptbCYTAVIA.Image")));
            this.ptbCYTAVIA.Location = new System.Drawing.Point(636, 42);
            this.ptbCYTAVIA.Name = "ptbCYTAVIA";
            this.ptbCYTAVIA.Size = new System.Drawing.Size(128, 63);
            this.ptbCYTAVIA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ptbCYTAVIA.TabIndex = 43;
            this.ptbCYTAVIA.TabStop = false;
            // ptbCytaviaPrint
            this.ptbCytaviaPrint.Image = ((System.Drawing.Image)(resources.GetObject("ptbCytaviaPrint.Image")));
            this.ptbCytaviaPrint.Location = new System.Drawing.Point(19, 29);
            this.ptbCytaviaPrint.Name = "ptbCytaviaPrint";
            this.ptbCytaviaPrint.Size = new System.Drawing.Size(128, 90);
            this.ptbCytaviaPrint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ptbCytaviaPrint.TabIndex = 42;
            this.ptbCytaviaPrint.TabStop = false;
            // txbEthernetIp
            this.txbEthernetIp.Location = new System.Drawing.Point(66, 12);
            this.txbEthernetIp.Name = "txbEthernetIp";
            this.txbEthernetIp.Size = new System.Drawing.Size(88, 20);
            this.txbEthernetIp.TabIndex = 94;
            // lblIp
            this.lblIp.AutoSize = true;
            this.lblIp.Location = new System.Drawing.Point(7, 19);
            this.lblIp.Name = "lblIp";
            this.lblIp.Size = new System.Drawing.Size(19, 13);
            this.lblIp.TabIndex = 95;
            this.lblIp.Text = "Ip:";
            // gbxWeb
            this.gbxWeb.Controls.Add(this.lblTcpPorts);
            this.gbxWeb.Controls.Add(this.cbxTcpPorts);
            this.gbxWeb.Controls.Add(this.txbEthernetIp);
            this.gbxWeb.Controls.Add(this.lblIp);
            this.gbxWeb.Location = new System.Drawing.Point(5, 453);
            this.gbxWeb.Name = "gbxWeb";
            this.gbxWeb.Size = new System.Drawing.Size(163, 67);
            this.gbxWeb.TabIndex = 96;
            this.gbxWeb.TabStop = false;
            this.gbxWeb.Text = "LAN/WLAN";
            // lblTcpPorts
            this.lblTcpPorts.AutoSize = true;
            this.lblTcpPorts.Location = new System.Drawing.Point(7, 41);
            this.lblTcpPorts.Name = "lblTcpPorts";
            this.lblTcpPorts.Size = new System.Drawing.Size(38, 13);
            this.lblTcpPorts.TabIndex = 97;
            this.lblTcpPorts.Text = "Puerto";
            // cbxTcpPorts
            this.cbxTcpPorts.FormattingEnabled = true;
            this.cbxTcpPorts.Items.AddRange(new object[] {
            "9100"});
            this.cbxTcpPorts.Location = new System.Drawing.Point(94, 38);
            this.cbxTcpPorts.Name = "cbxTcpPorts";
            this.cbxTcpPorts.Size = new System.Drawing.Size(60, 21);
            this.cbxTcpPorts.TabIndex = 96;
            this.cbxTcpPorts.Text = "9100";
            // gbxParalell
            this.gbxParalell.Controls.Add(this.lblLPTPort);
            this.gbxParalell.Controls.Add(this.cbxLPTPorts);
            this.gbxParalell.Location = new System.Drawing.Point(5, 403);
            this.gbxParalell.Name = "gbxParalell";
            this.gbxParalell.Size = new System.Drawing.Size(163, 44);
            this.gbxParalell.TabIndex = 97;
            this.gbxParalell.TabStop = false;
            this.gbxParalell.Text = "Vía Puerto Paralelo";
            // lblLPTPort
            this.lblLPTPort.AutoSize = true;
            this.lblLPTPort.Location = new System.Drawing.Point(7, 20);
            this.lblLPTPort.Name = "lblLPTPort";
            this.lblLPTPort.Size = new System.Drawing.Size(38, 13);
            this.lblLPTPort.TabIndex = 8;
            this.lblLPTPort.Text = "Puerto";
            // cbxLPTPorts
            this.cbxLPTPorts.FormattingEnabled = true;
            this.cbxLPTPorts.Items.AddRange(new object[] {
            "LPT1",
            "LPT2",
            "LPT3"});
            this.cbxLPTPorts.Location = new System.Drawing.Point(94, 17);
            this.cbxLPTPorts.Name = "cbxLPTPorts";
            this.cbxLPTPorts.Size = new System.Drawing.Size(60, 21);
            this.cbxLPTPorts.TabIndex = 7;
            this.cbxLPTPorts.Text = "LPT1";
            // DemoMainForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.gbxParalell);
            this.Controls.Add(this.gbxWeb);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.ptbCYTAVIA);
            this.Controls.Add(this.ptbCytaviaPrint);
            this.Controls.Add(this.gbxModelo);
            this.Controls.Add(this.gbxHexCommands);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.grbBarcodes);
            this.Controls.Add(this.gbxPrinting);
            this.Controls.Add(this.gbxSerial);
            this.Controls.Add(this.gbxInterfaceType);
            this.Controls.Add(this.mstMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mstMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DemoMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BRANEVIO Stardard Printer Demo";
            this.Load += new System.EventHandler(this.DemoMainForm_Load);
            this.gbxInterfaceType.ResumeLayout(false);
            this.gbxInterfaceType.PerformLayout();
            this.gbxSerial.ResumeLayout(false);
            this.gbxSerial.PerformLayout();
            this.gbxPrinting.ResumeLayout(false);
            this.gbxPrinting.PerformLayout();
            this.gbxFontEffects.ResumeLayout(false);
            this.gbxFontEffects.PerformLayout();
            this.gbxAlign.ResumeLayout(false);
            this.gbxAlign.PerformLayout();
            this.gbxHexCommands.ResumeLayout(false);
            this.gbxHexCommands.PerformLayout();
            this.grbBarcodes.ResumeLayout(false);
            this.grbBarcodes.PerformLayout();
            this.gbxBarCodeParams.ResumeLayout(false);
            this.gbxBarCodeParams.PerformLayout();
            this.gbxModelo.ResumeLayout(false);
            this.gbxModelo.PerformLayout();
            this.mstMain.ResumeLayout(false);
            this.mstMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbCYTAVIA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbCytaviaPrint)).EndInit();
            this.gbxWeb.ResumeLayout(false);
            this.gbxWeb.PerformLayout();
            this.gbxParalell.ResumeLayout(false);
            this.gbxParalell.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
