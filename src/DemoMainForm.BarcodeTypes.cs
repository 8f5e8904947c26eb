/*
 * Switches the demo form between barcode types. Each radio button has one CheckedChanged handler
 * that enables the matching option labels and combo boxes, empties the data text box, sets its
 * length limit and, for some types, fills the option lists. The linear types also store a per-type
 * number in the shared field m. The QR and PDF417 handlers leave m as it was. WinForms raises
 * CheckedChanged both when a button is checked and when it is unchecked. Only the Code 128 and
 * PDF417 handlers read Checked to tell the two cases apart; the others do the same work either
 * way.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace priroVel {
    public partial class DemoMainForm : Form {

        #region Métodos

        /// <summary>
        /// Evento que controla la selección del radioboton de código de barras EAN8.
        /// </summary>
        private void rbtBarcodeEAN8_CheckedChanged(object sender, EventArgs e) {
            // Linear types use the position, height and width options and disable the size,
            // column, row, correction and PDF417 type options used by two-dimensional codes.
            cbxCharA.Enabled = false;
            cbxCharB.Enabled = false;
            lblPosition.Enabled = true; cbxPosition.Enabled = true;
            lblHeight.Enabled = true; cbxHeight.Enabled = true;
            lblWidth.Enabled = true; cbxWidth.Enabled = true;
            lblSize.Enabled = false; cbxBarCodeSize.Enabled = false;
            lblNumberOfColumns.Enabled = false; cbxColumnsNumber.Enabled = false;
            lblNumberOfRows.Enabled = false; cbxRowsNumber.Enabled = false;
            lblCorrection.Enabled = false; cbxErrorCorrection.Enabled = false;
            lblType.Enabled = false; cbxPDF417Type.Enabled = false;
            // Clearing first matters because MaxLength only limits later user input. Without it,
            // text longer than the new limit, such as 13 digits left from EAN13, would stay in the
            // box.
            txbBarcodeText.Text = string.Empty;

            // Apart from control state, m is the only value these handlers keep. Each linear type
            // writes its own number, here 68.
            m = 68;
            // Eight characters is the most the user can type for EAN8. The limit does not apply to
            // code that sets Text.
            txbBarcodeText.MaxLength = 8;
        }

        /// <summary>
        /// Evento que controla la selección del radioboton de código de barras EAN13.
        /// </summary>
        private void rbtBarcodeEAN13_CheckedChanged(object sender, EventArgs e) {
            cbxCharA.Enabled = false;
            cbxCharB.Enabled = false;
            lblPosition.Enabled = true; cbxPosition.Enabled = true;
            lblHeight.Enabled = true; cbxHeight.Enabled = true;
            lblWidth.Enabled = true; cbxWidth.Enabled = true;
            lblSize.Enabled = false; cbxBarCodeSize.Enabled = false;
            lblNumberOfColumns.Enabled = false; cbxColumnsNumber.Enabled = false;
            lblNumberOfRows.Enabled = false; cbxRowsNumber.Enabled = false;
            lblCorrection.Enabled = false; cbxErrorCorrection.Enabled = false;
            lblType.Enabled = false; cbxPDF417Type.Enabled = false;
            txbBarcodeText.Text = string.Empty;

            // The layout is the same as EAN8. Only the stored number 67 and the 13-character limit
            // differ.
            m = 67;
            txbBarcodeText.MaxLength = 13;

        }

        /// <summary>
        /// Evento que controla la selección del radioboton de código de barras CODE39.
        /// </summary>
        private void rbtBarcodeCODE39_CheckedChanged(object sender, EventArgs e) {
            cbxCharA.Enabled = false;
            cbxCharB.Enabled = false;
            lblPosition.Enabled = true; cbxPosition.Enabled = true;
            lblHeight.Enabled = true; cbxHeight.Enabled = true;
            lblWidth.Enabled = true; cbxWidth.Enabled = true;
            lblSize.Enabled = false; cbxBarCodeSize.Enabled = false;
            lblNumberOfColumns.Enabled = false; cbxColumnsNumber.Enabled = false;
            lblNumberOfRows.Enabled = false; cbxRowsNumber.Enabled = false;
            lblCorrection.Enabled = false; cbxErrorCorrection.Enabled = false;
            lblType.Enabled = false; cbxPDF417Type.Enabled = false;
            txbBarcodeText.Text = string.Empty;

            // Code 39 allows up to 255 characters, the same limit as Code 93, Code 128 and
            // Codabar.
            m = 69;
            txbBarcodeText.MaxLength = 255;

        }

        /// <summary>
        /// Evento que controla la selección del radioboton de código de barras CODE93.
        /// </summary>
        private void rbtBarcodeCODE93_CheckedChanged(object sender, EventArgs e) {
            cbxCharA.Enabled = false;
            cbxCharB.Enabled = false;
            lblPosition.Enabled = true; cbxPosition.Enabled = true;
            lblHeight.Enabled = true; cbxHeight.Enabled = true;
            lblWidth.Enabled = true; cbxWidth.Enabled = true;
            lblSize.Enabled = false; cbxBarCodeSize.Enabled = false;
            lblNumberOfColumns.Enabled = false; cbxColumnsNumber.Enabled = false;
            lblNumberOfRows.Enabled = false; cbxRowsNumber.Enabled = false;
            lblCorrection.Enabled = false; cbxErrorCorrection.Enabled = false;
            lblType.Enabled = false; cbxPDF417Type.Enabled = false;
            txbBarcodeText.Text = string.Empty;

            // Code 93 differs from Code 39 only in the stored number, 72.
            m = 72;
            txbBarcodeText.MaxLength = 255;

        }

        /// <summary>
        /// Evento que controla la selección del radioboton de código de barras CODE128.
        /// </summary>
        private void rbtBarcodeCODE128_CheckedChanged(object sender, EventArgs e) {
            // Code 128 enables only the first character box. The second stays disabled and is
            // emptied below.
            cbxCharA.Enabled = true;
            cbxCharB.Enabled = false;
            lblPosition.Enabled = true; cbxPosition.Enabled = true;
            lblHeight.Enabled = true; cbxHeight.Enabled = true;
            lblWidth.Enabled = true; cbxWidth.Enabled = true;
            lblSize.Enabled = false; cbxBarCodeSize.Enabled = false;
            lblNumberOfColumns.Enabled = false; cbxColumnsNumber.Enabled = false;
            lblNumberOfRows.Enabled = false; cbxRowsNumber.Enabled = false;
            lblCorrection.Enabled = false; cbxErrorCorrection.Enabled = false;
            lblType.Enabled = false; cbxPDF417Type.Enabled = false;
            txbBarcodeText.Text = string.Empty;

            m = 73;
            txbBarcodeText.MaxLength = 255;
            // This handler also runs when Code 128 is unchecked, and then gives back normal casing.
            txbBarcodeText.CharacterCasing = rbtBarcodeCODE128.Checked ? CharacterCasing.Upper : CharacterCasing.Normal;

            cbxCharA.Items.Clear();
            // Fills the first box with the letters A, B and C, from 65 + 0, 1 and 2 converted to
            // characters. The box is cleared first so that choosing Code 128 again does not add
            // duplicates.
            for (int x = 0; x < 3; x++) { cbxCharA.Items.Add(Convert.ToChar(65 + x).ToString()); };
            // Clearing the disabled second box removes the letters a Codabar selection may have
            // left there.
            cbxCharB.Items.Clear();

        }

        /// <summary>
        /// Evento que controla la selección del radioboton de código de barras CODABAR.
        /// </summary>
        private void rbtBarcodeCODABAR_CheckedChanged(object sender, EventArgs e) {
            // Codabar is the only linear type that enables both character boxes.
            cbxCharA.Enabled = true;
            cbxCharB.Enabled = true;
            lblPosition.Enabled = true; cbxPosition.Enabled = true;
            lblHeight.Enabled = true; cbxHeight.Enabled = true;
            lblWidth.Enabled = true; cbxWidth.Enabled = true;
            lblSize.Enabled = false; cbxBarCodeSize.Enabled = false;
            lblNumberOfColumns.Enabled = false; cbxColumnsNumber.Enabled = false;
            lblNumberOfRows.Enabled = false; cbxRowsNumber.Enabled = false;
            lblCorrection.Enabled = false; cbxErrorCorrection.Enabled = false;
            lblType.Enabled = false; cbxPDF417Type.Enabled = false;
            txbBarcodeText.Text = string.Empty;

            m = 71;
            txbBarcodeText.MaxLength = 255;
            cbxCharA.Items.Clear();
            cbxCharB.Items.Clear();
            // Both boxes get the same four letters, A to D (65 through 68). They are cleared just
            // above, so selecting Codabar again does not duplicate entries.
            for (int x = 0; x < 4; x++) { cbxCharA.Items.Add(Convert.ToChar(65 + x).ToString()); cbxCharB.Items.Add(Convert.ToChar(65 + x).ToString()); };

        }

        /// <summary>
        /// Evento que controla la selección del radioboton de código de barras ITF.
        /// </summary>
        private void rbtBarcodeITF_CheckedChanged(object sender, EventArgs e) {
            cbxCharA.Enabled = false;
            cbxCharB.Enabled = false;
            lblPosition.Enabled = true; cbxPosition.Enabled = true;
            lblHeight.Enabled = true; cbxHeight.Enabled = true;
            lblWidth.Enabled = true; cbxWidth.Enabled = true;
            lblSize.Enabled = false; cbxBarCodeSize.Enabled = false;
            lblNumberOfColumns.Enabled = false; cbxColumnsNumber.Enabled = false;
            lblNumberOfRows.Enabled = false; cbxRowsNumber.Enabled = false;
            lblCorrection.Enabled = false; cbxErrorCorrection.Enabled = false;
            lblType.Enabled = false; cbxPDF417Type.Enabled = false;
            txbBarcodeText.Text = string.Empty;

            m = 70;
            // ITF allows 254 characters, one fewer than the other variable-length linear types.
            txbBarcodeText.MaxLength = 254;

        }

        /// <summary>
        /// Evento que controla la selección del radioboton de código QR.
        /// </summary>
        private void rbtBarcodeQRCODE_CheckedChanged(object sender, EventArgs e) {
            // QR disables the position, height and width options and enables size and error
            // correction instead. It does not assign m.
            cbxCharA.Enabled = false;
            cbxCharB.Enabled = false;
            lblPosition.Enabled = false; cbxPosition.Enabled = false;
            lblHeight.Enabled = false; cbxHeight.Enabled = false;
            lblWidth.Enabled = false; cbxWidth.Enabled = false;
            lblSize.Enabled = true; cbxBarCodeSize.Enabled = true;
            lblNumberOfColumns.Enabled = false; cbxColumnsNumber.Enabled = false;
            lblNumberOfRows.Enabled = false; cbxRowsNumber.Enabled = false;
            lblCorrection.Enabled = true; cbxErrorCorrection.Enabled = true;
            lblType.Enabled = false; cbxPDF417Type.Enabled = false;
            txbBarcodeText.Text = string.Empty;

            txbBarcodeText.MaxLength = 500;
            // Clearing before AddRange keeps the list from growing, or from mixing with the nine
            // PDF417 entries, each time QR is chosen.
            cbxErrorCorrection.Items.Clear();
            cbxErrorCorrection.Items.AddRange(new object[] { "48", "49", "50", "51" });

        }

        /// <summary>
        /// Evento que controla la selección del radioboton de código de barras PDF417.
        /// </summary>
        private void rbtBarcodePDF417_CheckedChanged(object sender, EventArgs e) {
            // Like the linear types, PDF417 keeps height and width enabled. Unlike them, it
            // disables position and enables columns, rows, correction and type.
            cbxCharA.Enabled = false;
            cbxCharB.Enabled = false;
            lblPosition.Enabled = false; cbxPosition.Enabled = false;
            lblHeight.Enabled = true; cbxHeight.Enabled = true;
            lblWidth.Enabled = true; cbxWidth.Enabled = true;
            lblSize.Enabled = false; cbxBarCodeSize.Enabled = false;
            lblNumberOfColumns.Enabled = true; cbxColumnsNumber.Enabled = true;
            lblNumberOfRows.Enabled = true; cbxRowsNumber.Enabled = true;
            lblCorrection.Enabled = true; cbxErrorCorrection.Enabled = true;
            lblType.Enabled = true; cbxPDF417Type.Enabled = true;
            txbBarcodeText.Text = string.Empty;

            txbBarcodeText.MaxLength = 500;
            // Only the checked case loads the PDF417 lists: nine correction strings, heights 2 to
            // 8 and widths 1 to 4, each list cleared before it is filled.
            if (rbtBarcodePDF417.Checked) {
                cbxErrorCorrection.Items.Clear();
                cbxErrorCorrection.Items.AddRange(new object[] { "48", "49", "50", "51", "52", "53", "54", "55", "56" });
                cbxHeight.Items.Clear();
                cbxHeight.Items.AddRange(new object[] { "2", "3", "4", "5", "6", "7", "8" });
                cbxWidth.Items.Clear();
                cbxWidth.Items.AddRange(new object[] { "1", "2", "3", "4" });
            } else {
                // When PDF417 is unchecked, the height and width boxes get back wider lists for
                // the next type: heights 1 to 255 and widths 2 to 6. These are added as integers,
                // not strings. The correction list is not restored here.
                cbxHeight.Items.Clear();
                for (int x = 1; x <= 255; x++) cbxHeight.Items.Add(x);

                cbxWidth.Items.Clear();
                for (int x = 2; x <= 6; x++) cbxWidth.Items.Add(x);

            };
        }

        #endregion

    }
}
