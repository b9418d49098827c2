/*
 * Writes a minimal RIFF WAVE file to a temporary path, with an fmt chunk, an unknown chunk and a
 * data chunk. It then checks that WaveFile reads the format fields and exactly the sample bytes.
 * Files that are not wave files, or that do not exist, must raise MMException with the matching
 * MMRESULT.
 */
using System;
using System.IO;
using System.Text;
using Xunit;
using ZaldaNo.Utilities.Sound;

namespace Program.Tests.Utilities
{
    public class WaveFileTests
    {
        /// <summary>
        /// A chunk is a four-byte ASCII id, a little-endian Int32 length that excludes padding, the
        /// data, and then one zero byte when the length is odd. For example, the three-byte junk
        /// chunk takes 4 + 4 + 3 + 1 = 12 bytes.
        /// </summary>
        private static void Chunk(BinaryWriter w, string id, byte[] data)
        {
            w.Write(Encoding.ASCII.GetBytes(id));
            w.Write(data.Length);
            w.Write(data);
            if (data.Length % 2 == 1)
                w.Write((byte)0);
        }

        private static string WriteWave(byte[] samples)
        {
            var fmt = new MemoryStream();
            var f = new BinaryWriter(fmt);
            // The WAVEFORMAT fields in order: PCM tag 1, one channel, 8000 samples per second,
            // 8000 average bytes per second, block align 1, and 8 bits per sample.
            f.Write((short)1); f.Write((short)1); f.Write(8000); f.Write(8000); f.Write((short)1); f.Write((short)8);
            var body = new MemoryStream();
            var b = new BinaryWriter(body);
            b.Write(Encoding.ASCII.GetBytes("WAVE"));
            Chunk(b, "fmt ", fmt.ToArray());
            // An odd-length unknown chunk placed before data checks that the reader skips chunks
            // it does not know and honours their padding.
            Chunk(b, "junk", new byte[] { 1, 2, 3 });
            Chunk(b, "data", samples);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wav");
            using (var w = new BinaryWriter(File.Create(path)))
                Chunk(w, "RIFF", body.ToArray());
            return path;
        }

        [Fact]
        public void ReadsFormatAndAudioData()
        {
            // Five samples give an odd length, so the padding byte must not appear in AudioData.
            string path = WriteWave(new byte[] { 10, 20, 30, 40, 50 });
            var wave = new WaveFile(path);
            Assert.Equal(1, wave.WaveFormat.nChannels);
            Assert.Equal(8000u, wave.WaveFormat.nSamplesPerSec);
            Assert.Equal(8, wave.WaveFormat.wBitsPerSample);
            Assert.Equal(new byte[] { 10, 20, 30, 40, 50 }, wave.AudioData);
            File.Delete(path);
        }

        [Fact]
        public void NonWaveAndMissingFilesGiveMMException()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "not a wave file at all");
            // Plain text has no RIFF chunk, which gives CHUNKNOTFOUND, and once the file is
            // deleted the same call gives FILENOTFOUND.
            Assert.Equal((uint)MMRESULT.MMIOERR_CHUNKNOTFOUND, Assert.Throws<MMException>(() => new WaveFile(path)).MMResult);
            File.Delete(path);
            Assert.Equal((uint)MMRESULT.MMIOERR_FILENOTFOUND, Assert.Throws<MMException>(() => new WaveFile(path)).MMResult);
        }
    }
}
