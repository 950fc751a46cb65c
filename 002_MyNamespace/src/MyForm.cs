/*
 * Shows a window with a Load button and a picture box; the button opens a file picker and, when
 * the user confirms, loads the chosen file as a bitmap stretched to fill the box.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MyNamespace
{
	public partial class MyForm : Form
	{
		private Button btnLoad;
		private PictureBox imgPhoto;
		
		public MyForm()
		{
			// Update title
			Text = "Hello Form 1.4";
			
			// Set minimum size
			MinimumSize = new Size(200, 200);
			
			// Create and position controls
			btnLoad = new Button
			{
				Text = "&Load",
				Left = 10,
				Top = 10,
				Anchor = AnchorStyles.Left | AnchorStyles.Top
			};
			btnLoad.Click += OnLoadClick;
			
			imgPhoto = new PictureBox();
			imgPhoto.BorderStyle = BorderStyle.Fixed3D;
			// Width and Height are still the form's default size here, so the box starts at half
			// that size and centred; the four-side anchor then keeps those margins as the form
			// resizes.
			imgPhoto.Width = Width / 2;
			imgPhoto.Height = Height / 2;
			imgPhoto.Left = (Width - imgPhoto.Width) / 2;
			imgPhoto.Top = (Height - imgPhoto.Height) / 2;
			imgPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
			imgPhoto.Anchor = AnchorStyles.Left | AnchorStyles.Right | 
			                  AnchorStyles.Top | AnchorStyles.Bottom;
			
			// Add controls to form
			Controls.Add(btnLoad);
			Controls.Add(imgPhoto);
		}
		
		// Let the user choose a photo and show it
		private void OnLoadClick(object sender, System.EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "Image files|*.jpg;*.jpeg;*.png;*.gif;*.bmp|All files|*.*";
				// Cancelling the dialog leaves the current image in place.
				if (dlg.ShowDialog() == DialogResult.OK)
					imgPhoto.Image = new Bitmap(dlg.FileName);
			}
		}
		
		public static void Main()
		{
			Application.Run(new MyForm());
		}
	}
}
