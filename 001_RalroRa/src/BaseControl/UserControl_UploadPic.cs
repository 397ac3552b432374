using System;
using System.Windows.Forms;

namespace RalroRa.BaseControl
{
    /// <summary>
    /// One photo slot of FormCar's insurance page. It shows the picture at Url with the address
    /// below it; a double click opens the picture in ImagePreviewForm. An empty Url is an empty
    /// slot.
    /// </summary>
    public class UserControl_UploadPic : UserControl
    {
        private PictureBox pictureBox;
        private Label labelUrl;
        private string url = "";

        public UserControl_UploadPic()
        {
            pictureBox = new PictureBox();
            pictureBox.Dock = DockStyle.Fill;
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.BorderStyle = BorderStyle.FixedSingle;
            pictureBox.DoubleClick += new EventHandler(pictureBox_DoubleClick);
            labelUrl = new Label();
            labelUrl.Dock = DockStyle.Bottom;
            labelUrl.Height = 14;
            labelUrl.AutoEllipsis = true;
            labelUrl.DoubleClick += new EventHandler(pictureBox_DoubleClick);
            Controls.Add(pictureBox);
            Controls.Add(labelUrl);
        }

        public string Url
        {
            get { return url; }
        }

        /// <summary>
        /// The picture is fetched in the background; a failed download leaves the error image.
        /// </summary>
        public void SetUrl(string pUrl)
        {
            url = pUrl;
            labelUrl.Text = pUrl;
            if (!string.IsNullOrEmpty(pUrl))
            {
                pictureBox.LoadAsync(pUrl);
            }
        }

        private void pictureBox_DoubleClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(url))
            {
                new RalroRa.Form.其它窗体.ImagePreviewForm(url).Show();
            }
        }
    }
}
