// Engine stand-in: clips and sources keep their play state on the frame clock; AudioListener
// computes the magnitude spectrum of what is playing now; the Microphone records the samples the
// host feeds it, and silence otherwise.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Only BlackmanHarris is defined in this stub. Unity's enum has six windows, with
	/// BlackmanHarris the last one, at 5.
	/// </summary>
	public enum FFTWindow { BlackmanHarris = 5 }

	public sealed class AudioClip : Object
	{
		internal float[] podaci;

		public int samples { get; private set; }
		public int channels { get; private set; }
		public int frequency { get; private set; }
		public float length { get { return frequency > 0 ? (float)samples / frequency : 0f; } }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			AudioClip c = new AudioClip();
			c.name = name;
			c.samples = lengthSamples;
			c.channels = channels;
			c.frequency = frequency;
			c.podaci = new float[lengthSamples * channels];
			return c;
		}

		public bool GetData(float[] data, int offsetSamples)
		{
			for (int i = 0; i < data.Length; i++) data[i] = podaci[(offsetSamples * channels + i) % podaci.Length];
			return true;
		}

		public bool SetData(float[] data, int offsetSamples)
		{
			for (int i = 0; i < data.Length; i++) podaci[(offsetSamples * channels + i) % podaci.Length] = data[i];
			return true;
		}
	}

	public sealed class AudioSource : Behaviour
	{
		bool pusten;
		double pocetak;

		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1f;

		public void Play()
		{
			if (!isActiveAndEnabled)
			{
				Debug.LogWarning("Can not play a disabled audio source");
				return;
			}
			pusten = true;
			pocetak = Engine.realnoVreme;
		}

		public void Stop() { pusten = false; }

		public bool isPlaying
		{
			get { return pusten && clip != null && isActiveAndEnabled && (loop || Engine.realnoVreme - pocetak < clip.length); }
		}

		/// <summary>The sample being played now.</summary>
		internal int Pozicija()
		{
			int p = (int)((Engine.realnoVreme - pocetak) * clip.frequency);
			return loop ? p % Math.Max(1, clip.samples) : p;
		}
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1f;

		/// <summary>Magnitudes of the first samples.Length bins of a 2*samples.Length point FFT of the sources playing now, windowed.</summary>
		public static void GetSpectrumData(float[] samples, int channel, FFTWindow window)
		{
			// The length is not checked in this stub, unlike Unity, which requires a power of two
			// from 64 to 8192.
			int n = samples.Length * 2;
			double[] re = new double[n], im = new double[n];
			foreach (GameObject go in Engine.Svi())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.komponente)
				{
					AudioSource s = c as AudioSource;
					if (s == null || !s.isPlaying) continue;
					AudioClip k = s.clip;
					int kraj = s.Pozicija();
					for (int i = 0; i < n; i++)
					{
						int j = kraj - n + i;
						if (s.loop) j = ((j % k.samples) + k.samples) % k.samples;
						if (j >= 0 && j < k.samples) re[i] += k.podaci[j * k.channels + Math.Min(channel, k.channels - 1)] * s.volume;
					}
				}
			}
			// The window argument is ignored and Blackman-Harris is always applied, whereas Unity
			// applies the window that is passed in.
			for (int i = 0; i < n; i++)
			{
				double a = 2 * Math.PI * i / (n - 1);
				re[i] *= volume * (0.35875 - 0.48829 * Math.Cos(a) + 0.14128 * Math.Cos(2 * a) - 0.01168 * Math.Cos(3 * a));
			}
			Fft(re, im);
			for (int i = 0; i < samples.Length; i++) samples[i] = (float)(Math.Sqrt(re[i] * re[i] + im[i] * im[i]) / samples.Length);
		}

		static void Fft(double[] re, double[] im)
		{
			int n = re.Length;
			for (int i = 1, j = 0; i < n; i++)
			{
				int bit = n >> 1;
				for (; (j & bit) != 0; bit >>= 1) j ^= bit;
				j ^= bit;
				if (i < j)
				{
					double t = re[i]; re[i] = re[j]; re[j] = t;
					t = im[i]; im[i] = im[j]; im[j] = t;
				}
			}
			for (int duz = 2; duz <= n; duz <<= 1)
			{
				double ug = -2 * Math.PI / duz;
				for (int i = 0; i < n; i += duz)
				{
					for (int k = 0; k < duz / 2; k++)
					{
						double wr = Math.Cos(ug * k), wi = Math.Sin(ug * k);
						int a = i + k, b = i + k + duz / 2;
						double xr = re[b] * wr - im[b] * wi, xi = re[b] * wi + im[b] * wr;
						re[b] = re[a] - xr; im[b] = im[a] - xi;
						re[a] += xr; im[a] += xi;
					}
				}
			}
		}
	}

	public static class Microphone
	{
		static AudioClip snimak;
		static bool snima, ukrug;
		static int pozicija;
		static double ostatak;
		static readonly List<float> red = new List<float>();
		static int redFrekvencija = 1;
		static double kursor;

		/// <summary>Starts recording into a new clip of lengthSec seconds.</summary>
		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
		{
			snimak = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
			snima = true;
			ukrug = loop;
			pozicija = 0;
			ostatak = 0;
			return snimak;
		}

		public static void End(string deviceName) { snima = false; }

		public static int GetPosition(string deviceName) { return snima ? pozicija : 0; }

		internal static void Hrani(float[] uzorci, int frekvencija)
		{
			red.RemoveRange(0, Math.Min(red.Count, (int)kursor));
			kursor = 0;
			red.AddRange(uzorci);
			redFrekvencija = frekvencija;
		}

		internal static void Resetuj()
		{
			snima = false;
			red.Clear();
			kursor = 0;
		}

		/// <summary>Records this frame's share of samples: the host's, or silence when it gave none.</summary>
		internal static void NoviFrejm(float dt)
		{
			if (!snima) return;
			ostatak += dt * snimak.frequency;
			int n = (int)ostatak;
			ostatak -= n;
			for (int i = 0; i < n && snima; i++)
			{
				int j = (int)kursor;
				float u = 0f;
				if (j < red.Count)
				{
					u = red[j];
					kursor += (double)redFrekvencija / snimak.frequency;
				}
				snimak.podaci[pozicija++] = u;
				if (pozicija >= snimak.samples)
				{
					pozicija = 0;
					snima = ukrug;
				}
			}
		}
	}
}
