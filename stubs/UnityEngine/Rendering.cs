// Engine stand-in: what the scripts set on the renderer side (texts, textures, materials, blend
// weights, Animator parameters, particles) is kept and can be read back; nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	/// <summary>
	/// Only RGB24 is declared in this stub, while Unity's TextureFormat has many more members.
	/// </summary>
	public enum TextureFormat { RGB24 = 3 }

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public sealed class Texture2D : Texture
	{
		readonly byte[] pikseli;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGB24, false) { }

		/// <summary>
		/// The format and mipChain arguments are ignored in this stub, which always keeps three
		/// bytes per pixel, unlike Unity, which honours both.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
		{
			this.width = width;
			this.height = height;
			pikseli = new byte[width * height * 3];
		}

		/// <summary>The texture as an 8-bit RGB PNG.</summary>
		public byte[] EncodeToPNG()
		{
			MemoryStream sirovo = new MemoryStream();
			using (ZLibStream z = new ZLibStream(sirovo, CompressionLevel.Optimal, true))
			{
				for (int y = height - 1; y >= 0; y--)
				{
					z.WriteByte(0);
					z.Write(pikseli, y * width * 3, width * 3);
				}
			}
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] ihdr = new byte[13];
			Upisi(ihdr, 0, (uint)width);
			Upisi(ihdr, 4, (uint)height);
			ihdr[8] = 8;
			ihdr[9] = 2;
			Deo(png, "IHDR", ihdr);
			Deo(png, "IDAT", sirovo.ToArray());
			Deo(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void Upisi(byte[] b, int i, uint v)
		{
			b[i] = (byte)(v >> 24);
			b[i + 1] = (byte)(v >> 16);
			b[i + 2] = (byte)(v >> 8);
			b[i + 3] = (byte)v;
		}

		static void Deo(Stream s, string tip, byte[] podaci)
		{
			byte[] d = new byte[podaci.Length + 8];
			Upisi(d, 0, (uint)podaci.Length);
			for (int i = 0; i < 4; i++) d[4 + i] = (byte)tip[i];
			Array.Copy(podaci, 0, d, 8, podaci.Length);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < d.Length; i++)
			{
				crc ^= d[i];
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			s.Write(d, 0, d.Length);
			byte[] c = new byte[4];
			Upisi(c, 0, ~crc);
			s.Write(c, 0, 4);
		}
	}

	public sealed class Sprite : Object { }

	public class Material : Object
	{
		public Texture mainTexture { get; set; }
		public Vector2 mainTextureScale { get; set; } = new Vector2(1f, 1f);
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
	}

	public sealed class SkinnedMeshRenderer : Renderer
	{
		Dictionary<int, float> tezine = new Dictionary<int, float>();

		public void SetBlendShapeWeight(int index, float value) { tezine[index] = value; }

		public float GetBlendShapeWeight(int index)
		{
			float v;
			return tezine.TryGetValue(index, out v) ? v : 0f;
		}

		internal override void PosleKopiranja() { tezine = new Dictionary<int, float>(tezine); }
	}

	public sealed class TextMesh : Component
	{
		public string text { get; set; } = "";
		public float characterSize { get; set; } = 1f;
	}

	public sealed class GUIText : Behaviour
	{
		public string text { get; set; } = "";
	}

	public sealed class ParticleSystem : Component
	{
		public Color startColor { get; set; } = Color.white;

		/// <summary>
		/// Emit does nothing in this stub, unlike Unity, which spawns count particles.
		/// </summary>
		public void Emit(int count) { }
	}

	public sealed class Animator : Behaviour
	{
		internal Dictionary<string, object> parametri = new Dictionary<string, object>();

		/// <summary>
		/// Any parameter name is stored here, while Unity warns about and ignores a name the
		/// controller does not define.
		/// </summary>
		public void SetBool(string name, bool value) { parametri[name] = value; }
		public void SetInteger(string name, int value) { parametri[name] = value; }
		public void SetFloat(string name, float value) { parametri[name] = value; }

		/// <summary>A trigger is kept as the number of times it was set.</summary>
		public void SetTrigger(string name) { parametri[name] = GetInteger(name) + 1; }

		public bool GetBool(string name) { object v; return parametri.TryGetValue(name, out v) && v is bool && (bool)v; }
		public int GetInteger(string name) { object v; return parametri.TryGetValue(name, out v) && v is int ? (int)v : 0; }
		public float GetFloat(string name) { object v; return parametri.TryGetValue(name, out v) && v is float ? (float)v : 0f; }

		/// <summary>
		/// StartPlayback and StopPlayback do nothing in this stub, unlike Unity, which switches the
		/// Animator into and out of playback mode.
		/// </summary>
		public void StartPlayback() { }
		public void StopPlayback() { }

		internal override void PosleKopiranja() { parametri = new Dictionary<string, object>(parametri); }
	}
}
