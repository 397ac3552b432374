/*
 * Shows an image fetched from a URL in a window that stays on top of others. The constructor
 * stores the address and fills the window with a picture box; loading the form starts a background
 * download, whose completion handler decodes the stream and passes the image to the UI thread.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace RalroRa.Form.其它窗体
{
    public class ImagePreviewForm : System.Windows.Forms.Form
    {
        private PictureBox pictureBox;
        private string imageUrl = "http://example.com/image.jpg";

        public ImagePreviewForm(string pImageUrl)
        {
            imageUrl = pImageUrl;
            pictureBox = new PictureBox
            {
                SizeMode = PictureBoxSizeMode.StretchImage,
                Dock = DockStyle.Fill
            };

            Controls.Add(pictureBox);

            // The download begins only when the form is first shown, not at construction.
            Load += ImageFromUrlForm_Load;
            this.TopMost = true;
        }

        private void ImageFromUrlForm_Load(object sender, EventArgs e)
        {
            DownloadImage(imageUrl);
        }

        private void DownloadImage(string url)
        {
            using (WebClient webClient = new WebClient())
            {
                webClient.OpenReadCompleted += WebClient_OpenReadCompleted;
                webClient.OpenReadAsync(new Uri(url));
            }
        }

        private void WebClient_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            // On a failed download nothing is assigned, so the picture box stays blank.
            if (e.Error == null)
            {
                var image = System.Drawing.Image.FromStream(e.Result);
                // If the window closed before the download finished, the decoded image is released
                // instead of shown.
                if (pictureBox.IsDisposed)
                {
                    image.Dispose();
                    return;
                }
                try
                {
                    // Invoke runs the assignment on the thread that owns the control.
                    pictureBox.Invoke(new Action(() => pictureBox.Image = image));
                }
                catch (InvalidOperationException)
                {
                    // Also catches ObjectDisposedException, which derives from it.
                    image.Dispose();
                }
            }
        }
    }
}
