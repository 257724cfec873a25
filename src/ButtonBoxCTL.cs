using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Synchro
{
	/// <summary>
	/// Summary description for ButtonCTL.
	/// </summary>
	public class ButtonCTL : System.Windows.Forms.UserControl
	{
		#region Declaration

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		protected System.Drawing.Bitmap image;
		protected System.Drawing.Bitmap activeimage;
		protected bool autofit;
		/// <summary>
		/// A disabled button draws its image greyed, shows no hover or press and raises no Click.
		/// </summary>
		protected bool disabled;
		protected const int BUTTONMOUSEDOWN = 300;
		protected const int BUTTONMOUSEUP = 301;
		protected const int BUTTONMOUSEMOVE = 302;
		protected const int BUTTONMOUSELEAVE = 303;
		protected Color glowcolor = Color.Blue;
		/// <summary>
		/// True from a left press until release. While it is set, move and leave are ignored, so
		/// the pressed look stays even after the pointer leaves.
		/// </summary>
		private bool mdstatus;
		private int mStatus = BUTTONMOUSELEAVE;
		private System.Drawing.Imaging.BitmapData BaseData;  
		private System.Drawing.Imaging.BitmapData BmpData;
		private IntPtr ptrBase;
		private IntPtr ptrBmp;
		private int bytesBase;
		private int bytesBmp;
		private byte[] pixelsBase;
		private byte[] pixelsBmp;
		private System.Drawing.Bitmap bmp;

		#endregion
		#region Constructor
		public ButtonCTL()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Double buffering avoids flicker, since every hover or press change repaints the
			// whole control.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.MouseDown += new MouseEventHandler(ButtonCTL_MouseDown);
			this.MouseUp += new MouseEventHandler(ButtonCTL_MouseUp);
			this.MouseMove += new MouseEventHandler(ButtonCTL_MouseMove);
			this.MouseLeave += new EventHandler(ButtonCTL_MouseLeave);
			if(image == null)
			{
				// Blank bitmaps at the designer size of 32x32 ensure that OnPaint and ButtonGlow
				// never see null before Image is set.
				image = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
				bmp = new Bitmap(image.Width, image.Height);
				this.BackgroundImage = null;
				this.Invalidate();
			}
		}
		#endregion
		#region "Properties"

		public Bitmap Image
		{
			get{ return image; }
			set
			{
				// Copies the caller's bitmap, so the caller keeps ownership of its own; the copies
				// made before are disposed. bmp is recreated at the same size because ButtonGlow
				// locks both bitmaps with image's rectangle.
				image.Dispose();
				bmp.Dispose();
				image = new Bitmap(value);
				bmp = new Bitmap(image.Width, image.Height);
				if(autofit)
					AutoFitControl();
				this.Invalidate();
			}
		}

		public Bitmap ActiveImage
		{
			get{ return activeimage; }
			set
			{
				if(activeimage != null)
					activeimage.Dispose();
				activeimage = new Bitmap(value);
				this.Invalidate();
			}
		}

		public bool Disabled
		{
			get { return disabled; }
			set
			{
				disabled = value;
				this.Invalidate();
			}
		}

		public bool AutoFit
		{
			get { return autofit; }
			set
			{
				if(value)
					AutoFitControl();
				autofit = value;
				// Changing the width raises OnResize, which refits the control now that autofit is
				// set; with autofit off the size is left as it is.
				if(autofit)
					this.Width+= 1;
			}
		}

		public Color GlowColor
		{
			get { return glowcolor; }
			set
			{
				glowcolor = value;
				this.Invalidate();
			}
		}
		#endregion

		#region "Methods"
		
		protected void AutoFitControl()
		{
			int borderOffset = 0;
			// FixedSingle adds one pixel per side and Fixed3D two. A 32x32 image with Fixed3D
			// gives a 36x36 control.
			if(this.BorderStyle == BorderStyle.FixedSingle)
				borderOffset = 2;
			else if(this.BorderStyle == BorderStyle.Fixed3D)
				borderOffset = 4;
			this.Width = image.Width + borderOffset;
			this.Height = image.Height + borderOffset;
		}

		#endregion

		#region "Event"

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Hover draws the active image when one is set; otherwise hover and press both draw
			// bmp, and differ only by the blend ButtonGlow used: 0.6 for hover, 0.4 for press.
			if(disabled)
				ControlPaint.DrawImageDisabled(e.Graphics, image, (this.ClientSize.Width - image.Width)/2, (this.ClientSize.Height - image.Height)/2, this.BackColor);
			else if(mStatus == BUTTONMOUSEMOVE && activeimage != null)
				e.Graphics.DrawImage(activeimage, (this.ClientSize.Width - activeimage.Width)/2, (this.ClientSize.Height - activeimage.Height)/2);
			else if(mStatus == BUTTONMOUSEMOVE)
				e.Graphics.DrawImage(bmp, (this.ClientSize.Width - bmp.Width)/2, (this.ClientSize.Height - bmp.Height)/2);
			else if(mStatus == BUTTONMOUSEDOWN)
				e.Graphics.DrawImage(bmp, (this.ClientSize.Width - bmp.Width)/2, (this.ClientSize.Height - bmp.Height)/2);
			else
			{ if(image != null)
				e.Graphics.DrawImage(image, (this.ClientSize.Width - image.Width)/2, (this.ClientSize.Height - image.Height)/2); }
		}

		protected override void OnClick(EventArgs e)
		{
			if(!disabled)
				base.OnClick(e);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if(autofit)
				AutoFitControl();
			this.Invalidate();
		}

		private void ButtonCTL_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{    mStatus = BUTTONMOUSEDOWN;
				mdstatus = true;
				ButtonGlow(glowcolor, 0.4f);
				this.Invalidate();}
		}

		private void ButtonCTL_MouseUp(object sender, MouseEventArgs e)
		{
			if(mdstatus)
			{	mStatus = BUTTONMOUSELEAVE;
				mdstatus = false;
				this.Invalidate();}
		} 

		private void ButtonCTL_MouseMove(object sender, MouseEventArgs e)
		{
			if(mStatus != BUTTONMOUSEMOVE && !mdstatus)
			{    mStatus = BUTTONMOUSEMOVE;
				ButtonGlow(glowcolor, 0.6f);
				this.Invalidate();}		
		}

		private void ButtonCTL_MouseLeave(object sender, EventArgs e)
		{
			if(mStatus != BUTTONMOUSELEAVE && !mdstatus)
			{    mStatus = BUTTONMOUSELEAVE;
				this.Invalidate();}		
		}
		#endregion

		#region "Private Method"

		/// <summary>
		/// Mixes each pixel toward gcol as base*(1-blend)+glow*blend. For example, a channel of 100
		/// with glow 255 at 0.6 gives 40+153=193. Fully transparent pixels are skipped and keep
		/// bmp's previous bytes.
		/// </summary>
		private void ButtonGlow(Color gcol, float blend)
		{
			BaseData = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			BmpData = bmp.LockBits(new Rectangle(0, 0, image.Width, image.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			ptrBase = BaseData.Scan0;	
			ptrBmp = BmpData.Scan0;
			// Stride is negative for bottom-up bitmaps, so its absolute value times the height
			// gives the byte count.
			bytesBase = System.Math.Abs(BaseData.Stride) * image.Height;
			pixelsBase = new byte[bytesBase];
			bytesBmp = System.Math.Abs(BmpData.Stride) * image.Height;
			pixelsBmp = new byte[bytesBmp];
			Marshal.Copy(ptrBase, pixelsBase, 0, bytesBase);
			Marshal.Copy(ptrBmp, pixelsBmp, 0, bytesBmp);
			for(int i = 0; i < pixelsBase.Length; i+=4)
			{
				if(pixelsBase[i + 3] != 0)
				{    pixelsBmp[i] = (byte)(pixelsBase[i] * (1f-blend) + gcol.B * blend);
					pixelsBmp[i + 1] = (byte)(pixelsBase[i + 1] * (1f-blend) + gcol.G * blend);
					pixelsBmp[i + 2] = (byte)(pixelsBase[i + 2] * (1f-blend) + gcol.R * blend);
					pixelsBmp[i + 3] = pixelsBase[i + 3];}
			}
			Marshal.Copy(pixelsBmp, 0, ptrBmp, bytesBmp);
			image.UnlockBits(BaseData);
			bmp.UnlockBits(BmpData);
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
				components.Dispose();
			if( disposing )
			{
				image.Dispose();
				bmp.Dispose();
				if(activeimage != null)
					activeimage.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ButtonCTL
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Name = "ButtonCTL";
			this.Size = new System.Drawing.Size(32, 32);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
