// Stand-in for Unity's ScreenCapture: nothing is drawn, so a screenshot is a blank (black) PNG of the screen's size.
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public static class ScreenCapture
    {
        // As on a phone: a relative file name is saved under Application.persistentDataPath.
        public static void CaptureScreenshot(string filename)
        {
            // The file is written at once, unlike Unity, which captures at the end of the frame so
            // the file appears only later.
            string path = System.IO.Path.Combine(Application.persistentDataPath, filename);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path)));
            var rows = new MemoryStream();
            using (var zlib = new ZLibStream(rows, CompressionLevel.Optimal, true))
            {
                var row = new byte[1 + Screen.width * 3];
                for (int y = 0; y < Screen.height; y++)
                {
                    zlib.Write(row, 0, row.Length);
                }
            }
            var header = new MemoryStream();
            var w = new BinaryWriter(header);
            w.Write(Big(Screen.width));
            w.Write(Big(Screen.height));
            w.Write(new byte[] { 8, 2, 0, 0, 0 });
            using (var file = File.Create(path))
            {
                file.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
                Chunk(file, "IHDR", header.ToArray());
                Chunk(file, "IDAT", rows.ToArray());
                Chunk(file, "IEND", new byte[0]);
            }
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] body = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type).CopyTo(body, 0);
            data.CopyTo(body, 4);
            s.Write(Big(data.Length), 0, 4);
            s.Write(body, 0, body.Length);
            s.Write(Big((int)Crc(body)), 0, 4);
        }

        static byte[] Big(int v)
        {
            return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
        }

        static uint Crc(byte[] data)
        {
            uint c = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                c ^= b;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                }
            }
            return ~c;
        }
    }
}
