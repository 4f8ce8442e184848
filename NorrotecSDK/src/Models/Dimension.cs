using System;

namespace Norrotec.SDK.Models
{
	/// <summary>
	/// Width and height, read from and written as "WxH" text.
	/// </summary>
	public class Dimension
	{
		/// <summary>
		/// Returns false and leaves size as a 0x0 Dimension on any failure, never throwing.
		/// </summary>
		static public bool TryParse(string dimensions, out Dimension size)
		{
			size = new Dimension();
			try
			{
				// Only a lowercase "x" is a separator, so "640X480" fails.
				if (!string.IsNullOrEmpty(dimensions) && dimensions.Contains("x"))
				{
					var parts = dimensions.Split('x');
					// Exactly two parts are needed, so "1x2x3" fails.
					if (parts != null && parts.Length == 2)
					{
						// A non-numeric part makes int.Parse throw, and the catch turns that into
						// false.
						size = new Dimension(int.Parse(parts[0]), int.Parse(parts[1]));
						return true;
					}
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Unlike TryParse, returns null instead of an empty dimension when parsing fails.
		/// </summary>
		static public Dimension FromString(string dimensions)
		{
			Dimension size;
			if (TryParse(dimensions, out size))
				return size;
			return null;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="Norrotec.SDK.Models.Dimension"/> class.
		/// </summary>
		public Dimension()
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="Norrotec.SDK.Models.Dimension"/> class.
		/// </summary>
		/// <param name="width">Width.</param>
		/// <param name="height">Height.</param>
		public Dimension(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// Gets or sets the width.
		/// </summary>
		/// <value>The width.</value>
		public int width { get; set; }

		/// <summary>
		/// Gets or sets the height.
		/// </summary>
		/// <value>The height.</value>
		public int height { get; set; }

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="Norrotec.SDK.Models.Dimension"/>.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents the current <see cref="Norrotec.SDK.Models.Dimension"/>.</returns>
		public override string ToString()
		{
			// Writes the "WxH" form that TryParse reads, for example "640x480".
			return string.Format("{0}x{1}", width, height);
		}

	}
}
