namespace Sage.UI.AppShell
{
	/// <summary>
	/// Default implementation of the size of a window object
	/// </summary>
	public class WindowSize : ISize
	{
		private int _width = 0;
		private int _height = 0;

		/// <summary>
		/// Leaves the size at zero by zero until Width and Height are set.
		/// </summary>
		public WindowSize()
		{
		}

		public WindowSize(int width, int height)
		{
			// Values are stored as given, without clamping.
			_width = width;
			_height = height;
		}

		public int Width
		{
			get { return _width; }
			set { _width = value; }
		}

		public int Height
		{
			get { return _height; }
			set { _height = value; }
		}
	}
}
