/*
 * Prints a snapshot of a Windows Forms control on a single landscape page. Printout shows the
 * print dialog, renders the control into m_printBmpImage with DrawToBitmap, reuses m_ImgSize to
 * hold the centring offsets returned by AdjustPrintImageScale, and starts PrintDocument.Print. The
 * PrintPage handler draws the bitmap at those offsets, and the EndPrint handler disposes it, so
 * the bitmap lives only from capture until the print job ends.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// 指定アイテムを印刷する
    /// </summary>
    public class PrintImage
    {

        private Bitmap  m_printBmpImage = null;// 印刷用画像
        private Size    m_ImgSize;
        /// <summary>
        /// Set only when the printer rejects the job; a later successful call leaves the previous
        /// text in place.
        /// </summary>
        private string  m_strLastErr = null;
        public string   LastErrText
        {
            get { return m_strLastErr; }
        }

        private PrintDocument m_printDocument = new PrintDocument();//印刷ドキュメントクラス

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrintImage()
        {
            //デリゲート設定
            this.m_printDocument.PrintPage   += new PrintPageEventHandler(this.OnPrintPage);
            this.m_printDocument.EndPrint    += new PrintEventHandler(this.OnEndPrint);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~PrintImage()
        {
            // The bitmap is still held here only if printing never reached OnEndPrint, which
            // releases it and sets the field to null.
            if( null != m_printBmpImage ) m_printBmpImage.Dispose();
            this.m_printDocument.Dispose();
        }


        /// <summary>
        /// 画像印刷
        /// </summary>
        /// <param name="printTargetItem">印刷したい物</param>
        /// <returns>成功/失敗</returns>
        public bool Printout( Control printTargetItem )
        {
            if (null == printTargetItem)
            {
                MessageBox.Show("Bad param. PrintImage.Printout", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                return false;
            }

            //印刷ダイアログ
            PrintDialog prndlg = new PrintDialog();
            // Set before the dialog opens, so the landscape flag later passed to
            // AdjustPrintImageScale is true unless the dialog changes it.
            prndlg.PrinterSettings.DefaultPageSettings.Landscape = true;    //強制的に横長にする

            // A cancelled dialog counts as success: the caller gets true and no error text is set.
            if (DialogResult.Cancel == prndlg.ShowDialog())
            {
                prndlg.Dispose();
                return true;//　キャンセル
            }

            // 印刷対象をBitmapに書き込み
            m_ImgSize = printTargetItem.Size;
            // The control's size in pixels sizes the capture bitmap; m_ImgSize is overwritten with
            // the print offsets once the capture is done.
            Graphics g = printTargetItem.CreateGraphics();
            m_printBmpImage = new Bitmap(m_ImgSize.Width, m_ImgSize.Height, g);
            Rectangle rect = new Rectangle(0, 0, m_ImgSize.Width, m_ImgSize.Height);
            printTargetItem.DrawToBitmap(m_printBmpImage, rect);
            g.Dispose();

            try
            {
                // From here on, m_ImgSize holds the top-left drawing position on the page rather
                // than a size, and OnPrintPage reads it that way. Only InvalidPrinterException is
                // caught, which returns false with its message in LastErrText.
                m_ImgSize = AdjustPrintImageScale(m_ImgSize, prndlg.PrinterSettings.DefaultPageSettings.PaperSize.Width, prndlg.PrinterSettings.DefaultPageSettings.PaperSize.Height, prndlg.PrinterSettings.DefaultPageSettings.Landscape);
                m_printDocument.PrinterSettings = prndlg.PrinterSettings;
                m_printDocument.Print();
            }
            catch (InvalidPrinterException ipex)
            {
                prndlg.Dispose();
                m_strLastErr = ipex.Message;
                return false;
            }

            prndlg.Dispose();
            return true;
        }


        /// <summary>
        /// ページ印刷時に呼び出される
        /// </summary>
        private void OnPrintPage( object sender, PrintPageEventArgs e )
        {
            // Skips drawing when no bitmap is held, for example after OnEndPrint has released it.
            if( null == m_printBmpImage ) return;

            // Draws at the captured size with m_ImgSize as the x and y position; HasMorePages
            // stays false, so the job has one page.
            e.Graphics.DrawImage(m_printBmpImage,  m_ImgSize.Width, m_ImgSize.Height );
        }


        /// <summary>
        /// 印刷終了時に呼び出される
        /// </summary>
        private void OnEndPrint( object sender, PrintEventArgs e )
        {
            m_printBmpImage.Dispose();
            m_printBmpImage = null;
        }

        // 印刷用画像サイズを用紙サイズから調整する
        private Size AdjustPrintImageScale(Size imgSize, int width, int height, bool flagPaperLandScape)
        {
            // Returns centring offsets rather than a scaled size: half the free space on each
            // axis, clamped at zero when the image exceeds the paper. Portrait example: paper 850
            // by 1100 with a 1000 by 300 image gives (850-1000)/2 = -75, clamped to 0, and
            // (1100-300)/2 = 400.
            int imgWidth  = imgSize.Width;
            int imgHeight = imgSize.Height;

            Size newSize = new Size();
            if (flagPaperLandScape == true)
            {
                // In landscape the paper width and height are swapped, as the paper size is given in portrait.
                // Example: paper 850 by 1100 with a 400 by 300 image gives offsets
                // (1100-400)/2=350 and (850-300)/2=275.
                newSize.Width  = (height - imgWidth) / 2;
                newSize.Height = (width - imgHeight) / 2;

                if (newSize.Width < 0)
                {
                    newSize.Width = 0;
                }
                if (newSize.Height < 0)
                {
                    newSize.Height = 0;
                }
            }
            else
            {
                newSize.Width  = (width - imgWidth) / 2;
                newSize.Height = (height - imgHeight) / 2;

                if (newSize.Width < 0)
                {
                    newSize.Width = 0;
                }
                if (newSize.Height < 0)
                {
                    newSize.Height = 0;
                }
            }

            return newSize;
        }

    }//end of class PrintImage

}//end of namespace Lorvolin.Bus.AdminConsole.AcForms
