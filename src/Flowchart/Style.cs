/*
 * Holds a text, fill and border color, compared by value and convertible to and from six-digit hex
 * codes. The hex setters fall back to the current color, so bad input leaves a color unchanged.
 */
using System;
using System.Drawing;

namespace Flowchart {
	public class Style {

		public Color BorderColor;
		public Color FillColor;
		public Color TextColor;

		#region Constructor
		public Style() {
			TextColor = Color.Black;
			FillColor = Color.LightBlue;
			BorderColor = Color.Gray;
		}

		public Style(Color text, Color fill, Color border) {
			TextColor = text;
			FillColor = fill;
			BorderColor = border;
		}

		public Style(Color color) {
			TextColor = color;
			FillColor = color;
			BorderColor = color;
		}

		public Style(Style copy) {
			TextColor = copy.TextColor;
			FillColor = copy.FillColor;
			BorderColor = copy.BorderColor;
		}

		/// <summary>
		/// Unparseable codes fall back to black text, white fill and a black border.
		/// </summary>
		public Style(string textHexCode, string fillHexCode, string borderHexCode) {
			TextColor = ToRGB(textHexCode, Color.Black);
			FillColor = ToRGB(fillHexCode, Color.White);
			BorderColor = ToRGB(borderHexCode, Color.Black);
		}
		#endregion

		#region Comparison
		/// <summary>
		/// Compares the three colors; null is never equal. This is an overload, not an override of
		/// object.Equals.
		/// </summary>
		public bool Equals(Style other) {
			if (other == null)
				return false;
			return
				TextColor.Equals(other.TextColor) &&
				FillColor.Equals(other.FillColor) &&
				BorderColor.Equals(other.BorderColor);
		}
		#endregion

		#region Conversion
		/// <summary>
		/// Accepts exactly six hex digits after trimming, e.g. "FF8000" gives opaque (255,128,0);
		/// any other length, or a non-hex digit, which makes Convert throw, returns defaultColor.
		/// </summary>
		public static Color ToRGB(string hexCode, Color defaultColor) {
			hexCode = hexCode.Trim();
			int red, green, blue;
			Color result;
			if (hexCode.Length == 6) {
				try {
					red = Convert.ToInt32(hexCode.Substring(0, 2), 16);
					green = Convert.ToInt32(hexCode.Substring(2, 2), 16);
					blue = Convert.ToInt32(hexCode.Substring(4, 2), 16);
					result = Color.FromArgb(255, red, green, blue);
				} catch {
					result = defaultColor;
				}
			} else
				result = defaultColor;
			return result;
		}

		/// <summary>
		/// Uppercase RRGGBB with alpha dropped, the format ToRGB reads back.
		/// </summary>
		private string toHex(Color color) {
			return color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
		}
		#endregion

		#region Properties
		/// <summary>
		/// Each read creates a new SolidBrush that the caller must dispose.
		/// </summary>
		public Brush BorderBrush {
			get {
				return new SolidBrush(BorderColor);
			}
		}

		public Brush FillBrush {
			get {
				return new SolidBrush(FillColor);
			}
		}

		public Brush TextBrush {
			get {
				return new SolidBrush(TextColor);
			}
		}

		public string BorderCode {
			get {
				return toHex(BorderColor);
			}
			set {
				BorderColor = ToRGB(value, BorderColor);
			}
		}

		public string FillCode {
			get {
				return toHex(FillColor);
			}
			set {
				FillColor = ToRGB(value, FillColor);
			}
		}

		public string TextCode {
			get {
				return toHex(TextColor);
			}
			set {
				TextColor = ToRGB(value, TextColor);
			}
		}
		#endregion
	}
}
