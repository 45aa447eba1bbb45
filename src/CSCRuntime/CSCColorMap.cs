namespace CSCRuntime
{
	using System;
	using System.Drawing;

	/// <summary>
	/// Encapsulates a color map that can be used to provide color representations for 2D graphs.
	/// Use the Set() methods to set the map to a predefined gradient. Call GetColor() to
	/// get the color that corresponds to a value.
	/// </summary>
	public static class CSCColorMap
	{
		#region Initialization

		private static Color[] _gray_map 				= new Color[256];
		private static Color[] _red_map 				= new Color[256];
		private static Color[] _green_map 				= new Color[256];
		private static Color[] _blue_map				= new Color[256];
		private static Color[] _red_to_yellow_map 		= new Color[256];
		private static Color[] _green_to_yellow_map 	= new Color[256];
		private static Color[] _red_to_magenta_map 		= new Color[256];
		private static Color[] _blue_to_magenta_map 	= new Color[256];
		private static Color[] _blue_to_cyan_map 		= new Color[256];
		private static Color[] _green_to_cyan_map 		= new Color[256];
		private static Color[] _thermo_map 				= new Color[256];
		private static Color[] _bronze_map 				= new Color[256];
		private static Color[] _silver_map 				= new Color[256];
		private static Color[] _sulphur_map 			= new Color[256];
		private static Color[] _color_circle_map 		= new Color[256];
		private static Color[] _hi_contrast_map			= new Color[256];

		private static System.Drawing.Color[] _current_map;

		/// <summary>
		/// Initializes all color maps. Must execute this routine before
		/// using this class!
		/// </summary>
		public static void Initialize()
		{

			// Gray..........................

			for(int i=0; i<=255; i++)
				_gray_map[i] = System.Drawing.Color.FromArgb(255, i, i, i);

			// Red.............................

			for(int i=0; i<=255; i++)
				_red_map[i] = System.Drawing.Color.FromArgb(255, i, 0, 0);

			// Green.............................

			for(int i=0; i<=255; i++)
				_green_map[i] = System.Drawing.Color.FromArgb(255, 0, i, 0);

			// Blue.............................

			for(int i=0; i<=255; i++)
				_blue_map[i] = System.Drawing.Color.FromArgb(255, 0, 0, i);

			// Red::Yellow.......................

			for(int i=0; i<=255; i++)
				_red_to_yellow_map[i] = System.Drawing.Color.FromArgb(255, 128+i/2, i, 0);

			// Green::Yellow.....................

			for(int i=0; i<=255; i++)
				_green_to_yellow_map[i] = System.Drawing.Color.FromArgb(255, i, 128+i/2, 0);

			// Red::Magenta......................

			for(int i=0; i<=255; i++)
				_red_to_magenta_map[i] = System.Drawing.Color.FromArgb(255, 128+i/2, 0, i);

			// Blue::Magenta.....................

			for(int i=0; i<=255; i++)
				_blue_to_magenta_map[i] = System.Drawing.Color.FromArgb(255, i, 0, 128+i/2);

			// Blue::Cyan........................

			for(int i=0; i<=255; i++)
				_blue_to_cyan_map[i] = System.Drawing.Color.FromArgb(255, 0, i, 128+i/2);

			// Green::Cyan.........................

			for(int i=0; i<=255; i++)
				_green_to_cyan_map[i] = System.Drawing.Color.FromArgb(255, 0, 128+i/2, i);

			// Thermo.......................

			for(int i=0; i<80; i++)
			_thermo_map[i] = System.Drawing.Color.FromArgb(255, 3*i, 0, 160);
			for(int i=0; i<80; i++)
				_thermo_map[i+80] = System.Drawing.Color.FromArgb(255, 240, 3*i, 160-2*i);
			for(int i=0; i<96; i++)
				_thermo_map[i+160] = System.Drawing.Color.FromArgb(255, 240, 240, 3*i>255? 255:3*i);

			// Bronze........................

			for(int i=0; i<80; i++)
				_bronze_map[i] = System.Drawing.Color.FromArgb(255, 3*i, 2*i, 0);
			for(int i=0; i<80; i++)
				_bronze_map[i+80] = System.Drawing.Color.FromArgb(255, 240-i, 160-i, 0);
			for(int i=0; i<96; i++)
				_bronze_map[i+160] = System.Drawing.Color.FromArgb(255, 160-i/2, 80-i/3, 0);

			// Silver........................

			for(int i=0; i<80; i++)
				_silver_map[i] = System.Drawing.Color.FromArgb(255, 3*i, 3*i, 3*i);
			for(int i=0; i<80; i++)
				_silver_map[i+80] = System.Drawing.Color.FromArgb(255, 240-i, 240-i, 240-i);
			for(int i=0; i<96; i++)
				_silver_map[i+160] = System.Drawing.Color.FromArgb(255, 160-i/2, 160-i/2, 160-i/2);

			// Sulphur........................

			for(int i=0; i<80; i++)
				_sulphur_map[i] = System.Drawing.Color.FromArgb(255, 3*i, 3*i, 0);
			for(int i=0; i<80; i++)
				_sulphur_map[i+80] = System.Drawing.Color.FromArgb(255, 240, 240, 3*i);
			for(int i=0; i<96; i++)
				_sulphur_map[i+160] = System.Drawing.Color.FromArgb(255, 240, 240, 240-2*i);

			// Color Circle........................

			// The zero degree color is at index 0; the hue then runs once around
			// the circle through yellow, green, cyan, blue and magenta.

			for(int i=0; i<43; i++)
				_color_circle_map[i] = System.Drawing.Color.FromArgb
					(255, 255, (int)(255.0/42*i), 0);
			for(int i=0; i<42; i++)
				_color_circle_map[i+43] = System.Drawing.Color.FromArgb
					(255, 255-(int)(255.0/41*i), 255, 0);
			for(int i=0; i<43; i++)
				_color_circle_map[i+85] = System.Drawing.Color.FromArgb
					(255, 0, 255, (int)(255.0/42*i));
			for(int i=0; i<42; i++)
				_color_circle_map[i+128] = System.Drawing.Color.FromArgb
					(255, 0, 255-(int)(255.0/41*i), 255);
			for(int i=0; i<43; i++)
				_color_circle_map[i+170] = System.Drawing.Color.FromArgb
					(255, (int)(255.0/42*i), 0, 255);
			for(int i=0; i<43; i++)
				_color_circle_map[i+213] = System.Drawing.Color.FromArgb
					(255, 255, 0, 255-(int)(255.0/42*i));

			// Hi-Contrast...........................
			// Alternates black and white with every index starting with black at 0.
			
			for(int i=0; i<256; i++)
				_hi_contrast_map[i] = System.Drawing.Color.FromArgb
					(255, 255*(i%2), 255*(i%2), 255*(i%2));

			// Red set as default..............

			SetTo(CSCColorMapType.Red);
		}

		#endregion

		#region Properties

		#endregion

		#region Methods

		/// <summary>
		/// Set color map to a predefined gradient.
		/// </summary>
		public static void SetTo(CSCColorMapType type)
		{
			switch(type)
			{
				case CSCColorMapType.Gray:
					_current_map = _gray_map;
					break;

				case CSCColorMapType.Red:
					_current_map = _red_map;
					break;

				case CSCColorMapType.Green:
					_current_map = _green_map;
					break;

				case CSCColorMapType.Blue:
					_current_map = _blue_map;
					break;

				case CSCColorMapType.RedToYellow:
					_current_map = _red_to_yellow_map;
					break;

				case CSCColorMapType.GreenToYellow:
					_current_map = _green_to_yellow_map;
					break;

				case CSCColorMapType.RedToMagenta:
					_current_map = _red_to_magenta_map;
					break;

				case CSCColorMapType.BlueToMagenta:
					_current_map = _blue_to_magenta_map;
					break;

				case CSCColorMapType.BlueToCyan:
					_current_map = _blue_to_cyan_map;
					break;

				case CSCColorMapType.GreenToCyan:
					_current_map = _green_to_cyan_map;
					break;

				case CSCColorMapType.Thermo:
					_current_map = _thermo_map;
					break;

				case CSCColorMapType.Bronze:
					_current_map = _bronze_map;
					break;

				case CSCColorMapType.Silver:
					_current_map = _silver_map;
					break;

				case CSCColorMapType.Sulphur:
					_current_map = _sulphur_map;
					break;

				case CSCColorMapType.ColorCircle:
					_current_map = _color_circle_map;
					break;

				case CSCColorMapType.HiContrast:
					_current_map = _hi_contrast_map;
					break;

					

			}

			// The current map is a copy, so changing it leaves the preset as it is
			_current_map = (Color[])_current_map.Clone();



		}



		/// <summary>
		/// Sets all map colors to color. The whole image will be a single color.
		/// </summary>
		/// <param name="color"></param>
		public static void SetToColor(System.Drawing.Color color)
		{
			for(int i=0; i<256; i++)
				_current_map[i] = System.Drawing.Color.FromArgb(255, 
				color);

		}

		/// <summary>
		/// Sets the current map colors to interpolate between the color at index i1 to the
		/// color at index i2.
		/// </summary>
		public static void Interpolate(int i1, Color color1, int i2, Color color2)
		{
			// First make the indices in ascending order. Each color goes along
			// with its index.

			int i;
			if(i2<i1)
			{
				i = i2;
				i2 = i1;
				i1 = i;
				Color c = color2;
				color2 = color1;
				color1 = c;
			}

			double R1 = color1.R;
			double G1 = color1.G;
			double B1 = color1.B;



			double R2 = color2.R;
			double G2 = color2.G;
			double B2 = color2.B;

			byte R = 0;
			byte G = 0;
			byte B = 0;

			double d1 = 0;
			double d2 = 0;

			for(int j=i1; j<=i2; j++)
			{
				d1 = (i2 == i1) ? 0.0 : (double)(j - i1) / (i2 - i1);
				d2 = 1 - d1;

				R = (byte)(d2*R1+d1*R2);
				G = (byte)(d2*G1+d1*G2);
				B = (byte)(d2*B1+d1*B2);

				_current_map[j] = System.Drawing.Color.FromArgb(255, 
					R, G, B);
			}
		}

		/// <summary>
		/// Maps the colors to end up with a map that goes in the opposite direction.
		/// </summary>
		public static void Invert()
		{
			System.Drawing.Color[] cm = new System.Drawing.Color[256];
			for(int i=0; i<256; i++)
				cm[i] = _current_map[255 - i];
			_current_map = cm;
		}

		/// <summary>
		/// Compresses the map into its first half and mirrors it into the second half,
		/// so that both ends of the map have the same color.
		/// </summary>
		public static void MakeSeamless()
		{
			System.Drawing.Color[] cm = new System.Drawing.Color[256];
			for(int i=0; i<128; i++)
				cm[i] = _current_map[2*i];
			for(int i=128; i<256; i++)
				cm[i] = _current_map[254 - 2*(i-128)];
			_current_map = cm;
		}

		/// <summary>
		/// Desaturates the colors in the map by a factor f, limited to 0.01 to 0.99.
		/// The closer the factor is to 0.0, the closer the color stays to the original;
		/// the closer it is to 1.0, the closer the color gets to plain gray.
		/// </summary>
		public static void Desaturate(double f)
		{
			if(f<0.01) f = 0.01;
			if(f>0.99) f = 0.99;

			byte R,G,B;
			double gray;
			double N_R, N_G, N_B;

			for(int i=0; i<256; i++)
			{
				R = _current_map[i].R;
				G = _current_map[i].G;
				B = _current_map[i].B;

				gray = 0.3 * R + 0.6 * G + 0.1 * B;

				N_R = R + f*(gray - R);
				N_G = G + f*(gray - G);
				N_B = B + f*(gray - B);
				
				_current_map[i] = System.Drawing.Color.FromArgb(255, 
					(byte)N_R, (byte)N_G, (byte)N_B);
			}
		}

		/// <summary>
		/// Desaturates the color by a factor f, limited to 0.01 to 0.99.
		/// The closer the factor is to 0.0, the closer the color stays to the original;
		/// the closer it is to 1.0, the closer the color gets to plain gray.
		/// Returns the adjusted color.
		/// </summary>
		public static Color Desaturate(Color color, double f)
		{
			if(f<0.01) f = 0.01;
			if(f>0.99) f = 0.99;

			byte R,G,B;
			double gray;
			double N_R, N_G, N_B;

			R = color.R;
			G = color.G;
			B = color.B;

			gray = 0.3 * R + 0.6 * G + 0.1 * B;

			N_R = R + f*(gray - R);
			N_G = G + f*(gray - G);
			N_B = B + f*(gray - B);
			
			return System.Drawing.Color.FromArgb(255, 
				(byte)N_R, (byte)N_G, (byte)N_B);
			
		}

		/// <summary>
		/// Adjusts the contrast of the color map. Rescales each channel from the range 0 to 255
		/// into the range LMin to LMax.
		/// </summary>
		public static void Contrast(double LMin, double LMax)
		{
			byte R, G, B;
			double N_R, N_G, N_B;

			for(int i=0; i<256; i++)
			{
				R = _current_map[i].R;
				G = _current_map[i].G;
				B = _current_map[i].B;

				double LRange = (LMax - LMin) / 255.0;

				N_R = LMin + LRange * R;
				N_G = LMin + LRange * G;
				N_B = LMin + LRange * B;
				
				_current_map[i] = System.Drawing.Color.FromArgb(255, 
					(byte)N_R, (byte)N_G, (byte)N_B);
			}

		}

		/// <summary>
		/// Adjusts the gamma of the color map.
		/// </summary>
		public static void Gamma(double gamma)
		{
			if(gamma < 0)
				gamma = -gamma;
			
			
			byte R, G, B;
			double N_R, N_G, N_B;

			for(int i=0; i<256; i++)
			{
				R = _current_map[i].R;
				G = _current_map[i].G;
				B = _current_map[i].B;

				N_R = gamma * R;
				if(N_R > 255) N_R = 255;
				N_G = gamma * G;
				if(N_G > 255) N_G = 255;
				N_B = gamma * B;
				if(N_B > 255) N_B = 255;
				
				_current_map[i] = System.Drawing.Color.FromArgb(255, 
					(byte)N_R, (byte)N_G, (byte)N_B);
			}
		}

		/// <summary>
		/// Returns the color specified by the map at index.
		/// </summary>
		/// <param name="index"> Index to look up in map.</param>
		/// <returns></returns>
		public static System.Drawing.Color GetColor(int index)
		{
			return _current_map[index];
		}

		/// <summary>
		/// Given a value between min and max, will return a color from the set map which corresponds
		/// to that value. Linear operation. The min and max values are the min and max values
		/// that corresponding to the color map.
		/// If the "periodic" parameter is true, then the GetColor routine will repeat the map
		/// periodically when the value lies outside the range. 
		/// </summary>
		/// <param name="value"></param>
		/// <param name="min"></param>
		/// <param name="max"></param>
		/// <param name="periodic"></param>
		/// <returns></returns>
		public static System.Drawing.Color GetColor(double value, double min, double max, bool periodic)
		{
			double temp;
			if(max<min)
			{
				temp = max;
				max = min;
				min = temp;

			}

			double range = max - min;

			if(range == 0)
				return _current_map[0];

			// An infinite value has no place in a period and is clamped like a non-periodic one
			if(periodic && !double.IsInfinity(value))
			{
				// Whole periods are taken off first, so each loop below runs once at most
				if(value < min)
					value = min + (value - min) % range;
				if(value > max)
					value = max + (value - max) % range;
				while(value < min)
					value += range;
				while(value > max)
					value -= range;
			}
			else
			{
				if(value < min)
					value = min;
				if(value > max)
					value = max;
			}

			double d = (value - min)/(max - min);
			int index = (int)(255*d);
			return _current_map[index];
		}

		
		/// <summary>
		/// Returns the mix of C1 and C2, weighting C2 by percent.
		/// </summary>
		/// <param name="C1"></param>
		/// <param name="C2"></param>
		/// <param name="percent"></param>
		public static Color MixColors(Color C1, Color C2, float percent)
		{
			float percent1 = 1.0F - percent;

			return System.Drawing.Color.FromArgb( 
				(byte)Math.Round(C1.A * percent1 + C2.A * percent),
				(byte)Math.Round(C1.R * percent1 + C2.R * percent),
				(byte)Math.Round(C1.G * percent1 + C2.G * percent),
				 (byte)Math.Round(C1.B * percent1 + C2.B * percent));
		}

		/// <summary>
		/// Returns the color C muliplied by multiplyer.
		/// </summary>
		/// <param name="C"></param>
		/// <param name="multiplyer"></param>
		/// <returns></returns>
		public static Color MultiplyColor(Color C, double multiplyer)
		{
			float red, green, blue;

			red = C.R * (float)multiplyer;
			green = C.G * (float)multiplyer;
			blue = C.B * (float)multiplyer;

			if(red < 0)
				red = 0;

			if(green < 0)
				green = 0;

			if(blue < 0)
				blue = 0;


			return System.Drawing.Color.FromArgb(
				C.A, 
				(byte)Math.Round((red < 255) ? red : 255),
				(byte)Math.Round((green < 255) ? green : 255),
				(byte)Math.Round((blue < 255)? blue : 255));
		}


		#endregion
	}
}
