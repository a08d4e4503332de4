/*
 * Writes an animated GIF straight into a file in call order: Start writes the signature; the first
 * AddFrame fixes the logical size from its image and writes the screen descriptor, palette and
 * optional loop extension; each AddFrame adds a delay extension, a full-screen frame and its LZW
 * data; Finish writes the trailer and closes the file. SetRepeat only counts before the first
 * frame, SetDelay for frames added after it.
 */
using System;
using System.Drawing;
using System.IO;

namespace Hmi.Units.Component.Graphic
{
    /// <summary>
    /// 把多帧图片合成动画 GIF（GIF89a）：Start 打开文件，SetDelay/SetRepeat 设置，AddFrame 逐帧写入，Finish 结束。
    /// 每帧用 256 色的 RGB 3-3-2 调色板，LZW 压缩。
    /// </summary>
    public class AnimatedGifEncoder
    {
        /// <summary>
        /// Null before Start, after a failed Start and after Finish; AddFrame and Finish then
        /// return false.
        /// </summary>
        private Stream output;
        private int delay;          // 帧间隔，1/100 秒
        private int repeat = -1;    // -1 不循环，0 一直循环
        private bool firstFrame = true;
        private int width, height;

        /// <summary>
        /// Only IOException becomes false; other failures to open the file, such as access denial,
        /// are thrown to the caller.
        /// </summary>
        public bool Start(string file)
        {
            try
            {
                output = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.None);
                Write("GIF89a");
                firstFrame = true;
                return true;
            }
            catch (IOException)
            {
                output = null;
                return false;
            }
        }

        /// <summary>帧间隔，毫秒</summary>
        public void SetDelay(int ms)
        {
            // Converts to GIF's hundredths of a second: 130 ms gives 13, while 125 ms gives 12.5,
            // which Math.Round takes to the even 12.
            delay = (int)Math.Round(ms / 10.0f);
        }

        /// <summary>-1 不循环，0 一直循环，n 循环 n 次</summary>
        public void SetRepeat(int iter)
        {
            repeat = iter;
        }

        public bool AddFrame(Image image, int index)
        {
            if (output == null || image == null)
                return false;
            if (firstFrame)
            {
                width = image.Width;
                height = image.Height;
                WriteShort(width);
                WriteShort(height);
                // Packed field 1 111 0 111: global table present, 8-bit color resolution,
                // unsorted, table size 2^(7+1) = 256.
                output.WriteByte(0xF7);   // 全局调色板，256 色
                output.WriteByte(0);
                output.WriteByte(0);
                WritePalette();
                // With the default repeat of -1 no loop extension is written, and viewers show the
                // animation once.
                if (repeat >= 0)
                {
                    output.WriteByte(0x21); output.WriteByte(0xFF); output.WriteByte(11);
                    Write("NETSCAPE2.0");
                    output.WriteByte(3); output.WriteByte(1);
                    WriteShort(repeat);
                    output.WriteByte(0);
                }
                firstFrame = false;
            }
            // 图形控制扩展：帧间隔
            output.WriteByte(0x21); output.WriteByte(0xF9); output.WriteByte(4);
            output.WriteByte(0);
            WriteShort(delay);
            output.WriteByte(0); output.WriteByte(0);
            // 图像描述
            output.WriteByte(0x2C);
            WriteShort(0); WriteShort(0);
            WriteShort(width); WriteShort(height);
            output.WriteByte(0);
            WritePixels(GetIndexedPixels(image));
            return true;
        }

        /// <summary>
        /// 0x3B is the trailer; output becomes null, so frames added later fail until Start opens a
        /// new file.
        /// </summary>
        public bool Finish()
        {
            if (output == null)
                return false;
            output.WriteByte(0x3B);
            output.Flush();
            output.Dispose();
            output = null;
            return true;
        }

        /// <summary>
        /// Redraws the image at the first frame's size, then keeps R's top 3 bits, G's top 3 bits
        /// and B's top 2 bits, ignoring alpha: (200, 100, 50) gives 0xC0 | 0x0C | 0 = 204.
        /// </summary>
        private byte[] GetIndexedPixels(Image image)
        {
            var pixels = new byte[width * height];
            using (var bmp = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    g.DrawImage(image, 0, 0, width, height);
                }
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        pixels[y * width + x] = (byte)((c.R & 0xE0) | ((c.G & 0xE0) >> 3) | (c.B >> 6));
                    }
                }
            }
            return pixels;
        }

        /// <summary>
        /// Inverse of the pixel mapping scaled to 0..255: index 204 gives R = 192*255/224 = 218, G
        /// = 3*255/7 = 109, B = 0, so (200, 100, 50) shows as (218, 109, 0).
        /// </summary>
        private void WritePalette()
        {
            for (int i = 0; i < 256; i++)
            {
                output.WriteByte((byte)((i & 0xE0) * 255 / 0xE0));
                output.WriteByte((byte)(((i >> 2) & 0x07) * 255 / 7));
                output.WriteByte((byte)((i & 0x03) * 255 / 3));
            }
        }

        /// <summary>
        /// LZW 压缩（最小码长 8），按 255 字节的数据块写出
        /// </summary>
        private void WritePixels(byte[] pixels)
        {
            // Codes 0 to 255 are single pixel values, 256 resets the table, 257 ends the data; new
            // strings start at 258 with 9-bit codes.
            const int minCodeSize = 8, clearCode = 256, endCode = 257;
            output.WriteByte(minCodeSize);
            var block = new byte[255];
            int blockLen = 0, bitBuffer = 0, bitCount = 0, codeSize = minCodeSize + 1, nextCode = endCode + 1;
            // Maps (prefix code << 8 | next pixel) to the code of that string; prefixes stay below
            // 4096, so keys fit an int.
            var table = new System.Collections.Generic.Dictionary<int, int>();
            // Appends a code at the current width, least significant bit first, and moves whole
            // bytes into the block; each full 255-byte block goes out with its length byte.
            Action<int> emit = code =>
            {
                bitBuffer |= code << bitCount;
                bitCount += codeSize;
                while (bitCount >= 8)
                {
                    block[blockLen++] = (byte)bitBuffer;
                    bitBuffer >>= 8;
                    bitCount -= 8;
                    if (blockLen == 255)
                    {
                        output.WriteByte(255);
                        output.Write(block, 0, 255);
                        blockLen = 0;
                    }
                }
            };
            // Leading clear code so the decoder starts from an empty table and 9-bit codes.
            emit(clearCode);
            int prefix = pixels.Length > 0 ? pixels[0] : 0;
            for (int i = 1; i < pixels.Length; i++)
            {
                int key = (prefix << 8) | pixels[i];
                if (table.TryGetValue(key, out int code))
                {
                    prefix = code;
                    continue;
                }
                // Otherwise emit the longest known string, then add it plus this pixel to the
                // table.
                emit(prefix);
                if (nextCode < 4096)
                {
                    table[key] = nextCode++;
                    // Width grows once nextCode exceeds 2^codeSize: adding entry 511 leaves
                    // nextCode 512 and 9 bits, adding entry 512 makes it 513 and 10 bits.
                    if (nextCode > (1 << codeSize) && codeSize < 12)
                        codeSize++;
                }
                else
                {
                    // Table full at 4096: the clear code is sent at 12 bits, then the table and
                    // width restart at 258 and 9 bits.
                    emit(clearCode);
                    table.Clear();
                    codeSize = minCodeSize + 1;
                    nextCode = endCode + 1;
                }
                prefix = pixels[i];
            }
            emit(prefix);
            emit(endCode);
            // Leftover bits go out as one last byte, zero-filled above them.
            if (bitCount > 0)
            {
                block[blockLen++] = (byte)bitBuffer;
                if (blockLen == 255)
                {
                    output.WriteByte(255);
                    output.Write(block, 0, 255);
                    blockLen = 0;
                }
            }
            if (blockLen > 0)
            {
                output.WriteByte((byte)blockLen);
                output.Write(block, 0, blockLen);
            }
            output.WriteByte(0);
        }

        private void WriteShort(int value)
        {
            output.WriteByte((byte)(value & 0xFF));
            output.WriteByte((byte)((value >> 8) & 0xFF));
        }

        private void Write(string s)
        {
            foreach (char c in s)
                output.WriteByte((byte)c);
        }
    }
}
