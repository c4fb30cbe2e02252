using System;

namespace Sage.Windows.Forms.AOF

{
	/// <summary>
	/// Holds a raw image handle and a width together; it neither creates nor frees the handle, so
	/// whoever supplies the handle stays responsible for releasing it.
	/// </summary>
	public class ImageHolder : Object
	{
		public ImageHolder()
		{
		}


		#region Properties

		private IntPtr _imageHandle;
		/// <summary>
		/// Gets or sets the image handle.
		/// </summary>
		/// <value>The image handle.</value>
		public IntPtr ImageHandle
		{
			get  
			{
				return _imageHandle;
			}
			set
			{
				_imageHandle = value;
			}
		}


		private int _width;
		/// <summary>
		/// Gets or sets the width.
		/// </summary>
		/// <value>The width.</value>
		public int Width
		{
			get
			{
				return _width; 
			}
			set
			{
				_width = value;
			}
		}



		#endregion
	}
}
