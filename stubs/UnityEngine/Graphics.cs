// Stand-in for the Unity engine, not the engine: textures, materials, cameras, sprites, sound and
// animators, with no GPU, renderer or sound device. Textures hold their pixels; EncodeToPNG writes a
// real PNG file's bytes.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public enum TextureFormat { RGB24, RGBA32 }

    public class Texture : Object
    {
        internal readonly Color[] pixels;

        protected Texture(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public int width { get; }
        public int height { get; }

        // Rows run from the bottom up.
        public Color[] GetPixels() => (Color[])pixels.Clone();
        public void SetPixels(Color[] colors) => colors.CopyTo(pixels, 0);
    }

    public class Texture2D : Texture
    {
        readonly TextureFormat format;

        /// <summary>
        /// mipChain is ignored and only one level is kept, where the engine builds a mipmap chain
        /// when it is true.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : base(width, height) => format = textureFormat;

        // The engine uploads the pixels to the GPU here; there is none.
        public void Apply() { }

        public byte[] EncodeToPNG()
        {
            int channels = format == TextureFormat.RGB24 ? 3 : 4;
            var data = new MemoryStream();
            using (var zlib = new ZLibStream(data, CompressionLevel.Fastest, true))
            {
                var row = new byte[1 + width * channels];
                for (int y = height - 1; y >= 0; y--)
                {
                    for (int x = 0; x < width; x++)
                    {
                        var c = pixels[y * width + x];
                        int at = 1 + x * channels;
                        row[at] = Byte(c.r);
                        row[at + 1] = Byte(c.g);
                        row[at + 2] = Byte(c.b);
                        if (channels == 4) row[at + 3] = Byte(c.a);
                    }
                    zlib.Write(row);
                }
            }
            var header = new byte[13];
            BinaryPrimitives.WriteInt32BigEndian(header, width);
            BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
            header[8] = 8;
            header[9] = (byte)(channels == 3 ? 2 : 6);
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", data.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static byte Byte(float value) => (byte)Math.Round(Math.Clamp(value, 0f, 1f) * 255);

        static void Chunk(Stream png, string type, byte[] data)
        {
            var body = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type).CopyTo(body, 0);
            data.CopyTo(body, 4);
            uint crc = 0xFFFFFFFF;
            foreach (byte b in body)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (0 - (crc & 1)));
            }
            var number = new byte[4];
            BinaryPrimitives.WriteInt32BigEndian(number, data.Length);
            png.Write(number);
            png.Write(body);
            BinaryPrimitives.WriteUInt32BigEndian(number, ~crc);
            png.Write(number);
        }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) : base(width, height) { }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        /// <summary>
        /// Rect and pivot are ignored and the sprite only keeps the texture, where the engine's
        /// sprite shows just the rect's region about that pivot.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture };
    }

    public static class ScreenCapture
    {
        // There is no renderer, so the capture is blank.
        public static Texture2D CaptureScreenshotAsTexture() => new Texture2D(Screen.width, Screen.height, TextureFormat.RGBA32, false);
    }

    // Blit copies the source into the destination, with no shading.
    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) => source.pixels.CopyTo(dest.pixels, 0);
        public static void Blit(Texture source, RenderTexture dest, Material mat) => Blit(source, dest);
    }

    /// <summary>
    /// Built with no shader here, where the engine's constructors take a shader or another
    /// material; a name never set reads back as 0 or a zero vector.
    /// </summary>
    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();

        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.GetValueOrDefault(name);
        public void SetVector(string name, Vector4 value) => vectors[name] = value;
        public Vector4 GetVector(string name) => vectors.GetValueOrDefault(name);
    }

    // Each frame renders a screen-sized frame of backgroundColor and hands it to OnRenderImage, with
    // targetTexture (or a new texture) as the destination.
    public class Camera : Behaviour
    {
        public Color backgroundColor;
        public RenderTexture targetTexture;

        internal RenderTexture Draw()
        {
            var frame = new RenderTexture(Screen.width, Screen.height, 24);
            Array.Fill(frame.pixels, backgroundColor);
            return frame;
        }
    }

    public class Canvas : Behaviour { }

    // There is no sound device: Play only marks the source as playing.
    public class AudioSource : Behaviour
    {
        /// <summary>
        /// isPlaying never turns back to false, as there is no clip to finish.
        /// </summary>
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }
}
