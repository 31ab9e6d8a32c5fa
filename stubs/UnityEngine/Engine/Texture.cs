// Stand-in for UnityEngine's Texture and Texture2D (the Unity engine is not available here): a picture's size and settings, no pixels are drawn.
namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
		public TextureWrapMode wrapMode { get; set; }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public float mipMapBias { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		// Reads the size from a PNG or JPEG header; returns false for other data.
		public bool LoadImage(byte[] data)
		{
			if (data == null)
				return false;
			if (data.Length >= 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
			{
				width = BigEndian(data, 16);
				height = BigEndian(data, 20);
				return true;
			}
			if (data.Length >= 4 && data[0] == 0xFF && data[1] == 0xD8)
			{
				int i = 2;
				while (i + 9 < data.Length && data[i] == 0xFF)
				{
					byte marker = data[i + 1];
					int length = (data[i + 2] << 8) | data[i + 3];
					if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
					{
						height = (data[i + 5] << 8) | data[i + 6];
						width = (data[i + 7] << 8) | data[i + 8];
						return true;
					}
					i += 2 + length;
				}
			}
			return false;
		}

		static int BigEndian(byte[] data, int offset)
		{
			return (data[offset] << 24) | (data[offset + 1] << 16) | (data[offset + 2] << 8) | data[offset + 3];
		}
	}
}
