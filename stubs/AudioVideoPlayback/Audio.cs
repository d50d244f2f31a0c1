// Stand-in for Managed DirectX's Microsoft.DirectX.AudioVideoPlayback.Audio, which only exists on
// Windows. There is no sound device here: it opens the file, reads its real length and keeps the
// time played on a clock, with only the members Paplaya calls.
using System;
using System.Diagnostics;
using System.IO;

namespace Microsoft.DirectX.AudioVideoPlayback {
	public class Audio {

		private Stopwatch clock = new Stopwatch();

		/// <summary>
		/// Opens the file and throws when it is not audio that can be read.
		/// </summary>
		public Audio(string fileName, bool autoRun) {
			string extension = Path.GetExtension(fileName).ToLowerInvariant();
			if (extension == ".au" || extension == ".snd")
			{
				Duration = ReadSunAudioLength(fileName);
			}
			else
			{
				using (TagLib.File file = TagLib.File.Create(fileName))
				{
					if (file.Properties == null || file.Properties.AudioChannels == 0)
						throw new InvalidDataException("No audio in " + fileName);
					Duration = file.Properties.Duration.TotalSeconds;
				}
			}
			if (autoRun)
				Play();
		}

		/// <summary>
		/// The length in seconds.
		/// </summary>
		public double Duration { get; private set; }

		/// <summary>
		/// The seconds played so far; it stops at Duration.
		/// </summary>
		public double CurrentPosition {
			get { return Math.Min(clock.Elapsed.TotalSeconds, Duration); }
		}

		/// <summary>
		/// In hundredths of a decibel, from -10000 (silent) to 0 (full).
		/// </summary>
		public int Volume { get; set; }

		public void Play() {
			clock.Start();
		}

		public void Pause() {
			clock.Stop();
		}

		public void Stop() {
			clock.Reset();
		}

		public void Dispose() {
			Stop();
		}

		// A Sun audio file starts with ".snd" and five big-endian words: data offset, data size,
		// encoding, sample rate and channels.
		private static double ReadSunAudioLength(string fileName) {
			using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
			{
				long[] header = new long[6];
				for (int k = 0; k < header.Length; k++)
				{
					byte[] word = reader.ReadBytes(4);
					if (word.Length < 4)
						throw new InvalidDataException("Not Sun audio: " + fileName);
					header[k] = ((long) word[0] << 24) | ((long) word[1] << 16) | ((long) word[2] << 8) | word[3];
				}
				if (header[0] != 0x2e736e64)
					throw new InvalidDataException("Not Sun audio: " + fileName);

				int[] bytesPerSample = { 0, 1, 1, 2, 3, 4, 4, 8 };
				long encoding = header[3], rate = header[4], channels = header[5];
				int sampleSize = encoding == 27 ? 1 : (encoding > 0 && encoding < bytesPerSample.Length ? bytesPerSample[encoding] : 0);
				if (sampleSize == 0 || rate == 0 || channels == 0)
					throw new InvalidDataException("Unsupported Sun audio encoding in " + fileName);

				// A data size of all ones means unknown: the data runs to the end of the file.
				long dataSize = header[2] == 0xffffffff ? reader.BaseStream.Length - header[1] : header[2];
				return (double) dataSize / (sampleSize * rate * channels);
			}
		}
	}
}
