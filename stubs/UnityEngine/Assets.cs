// Stand-in for Unity's asset types (engine not available here): Sprite, Texture, Texture2D, Material, Shader,
// TextAsset, Font, AudioClip, ScriptableObject. Art is not shipped: these are blank placeholders with stored values.
using System;
using System.Text;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            return (ScriptableObject)Activator.CreateInstance(type, true);
        }
    }

    public class Texture : Object
    {
        internal int m_Width = 2;
        internal int m_Height = 2;

        public virtual int width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        public virtual int height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }
    }

    public enum TextureFormat
    {
        Alpha8 = 1,
        ARGB4444 = 2,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5,
        RGB565 = 7
    }

    public sealed class Texture2D : Texture
    {
        private byte[] m_Data;

        public Texture2D(int width, int height)
        {
            m_Width = width;
            m_Height = height;
        }

        /// <summary>
        /// The format and mip chain arguments are ignored, while Unity creates the texture in that
        /// format.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
            : this(width, height)
        {
        }

        // Keeps the bytes; the size of the picture is not decoded.
        public bool LoadImage(byte[] data)
        {
            m_Data = data;
            return data != null && data.Length > 0;
        }

        // A texture that holds no loaded bytes encodes as a blank (black) picture of its size.
        public byte[] EncodeToPNG()
        {
            return m_Data ?? BlankPng(m_Width, m_Height);
        }

        private static byte[] BlankPng(int width, int height)
        {
            var pixels = new System.IO.MemoryStream();
            using (var zlib = new System.IO.Compression.ZLibStream(pixels, System.IO.Compression.CompressionLevel.Fastest, true))
            {
                byte[] row = new byte[1 + width * 3]; // filter byte 0, then RGB
                for (int y = 0; y < height; y++)
                    zlib.Write(row, 0, row.Length);
            }
            var png = new System.IO.MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            byte[] header = new byte[13];
            System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(header, width);
            System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
            header[8] = 8; // bit depth
            header[9] = 2; // colour type RGB
            PngChunk(png, "IHDR", header);
            PngChunk(png, "IDAT", pixels.ToArray());
            PngChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        private static void PngChunk(System.IO.Stream png, string type, byte[] data)
        {
            byte[] typeAndData = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type, 0, 4, typeAndData, 0);
            data.CopyTo(typeAndData, 4);
            uint crc = 0xFFFFFFFF;
            foreach (byte b in typeAndData)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            byte[] number = new byte[4];
            System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(number, data.Length);
            png.Write(number, 0, 4);
            png.Write(typeAndData, 0, typeAndData.Length);
            System.Buffers.Binary.BinaryPrimitives.WriteUInt32BigEndian(number, ~crc);
            png.Write(number, 0, 4);
        }

        public void Apply()
        {
        }

        // Nothing is drawn here, so there are no screen pixels to read: the picture stays blank.
        public void ReadPixels(Rect source, int destX, int destY)
        {
        }
    }

    public sealed class Sprite : Object
    {
        private Texture2D m_Texture;
        private Rect m_Rect;
        private Vector2 m_Pivot;

        public Sprite()
        {
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return Create(texture, rect, pivot, 100f);
        }

        /// <summary>
        /// The pixels per unit argument is ignored: bounds always divides the size by 100.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            Sprite s = new Sprite();
            s.m_Texture = texture;
            s.m_Rect = rect;
            s.m_Pivot = pivot;
            s.m_Name = texture == null ? "" : texture.name;
            return s;
        }

        internal static Sprite Blank(string name)
        {
            Texture2D t = new Texture2D(2, 2);
            t.name = name;
            Sprite s = Create(t, new Rect(0f, 0f, 2f, 2f), new Vector2(0.5f, 0.5f));
            s.name = name;
            return s;
        }

        public Texture2D texture
        {
            get { return m_Texture; }
        }

        public Rect rect
        {
            get { return m_Rect; }
        }

        public Vector2 pivot
        {
            get { return m_Pivot; }
        }

        public Bounds bounds
        {
            get { return new Bounds(Vector3.zero, new Vector3(m_Rect.width / 100f, m_Rect.height / 100f, 0f)); }
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Never gives null here: any name gets a new shader, while Unity returns null for a shader
        /// it cannot find.
        /// </summary>
        public static Shader Find(string name)
        {
            Shader s = new Shader();
            s.name = name;
            return s;
        }
    }

    public class Material : Object
    {
        public Material(Shader shader)
        {
            this.shader = shader;
        }

        /// <summary>
        /// Only the shader and colour are copied, while Unity copies every property of the source
        /// material.
        /// </summary>
        public Material(Material source)
        {
            shader = source.shader;
            color = source.color;
        }

        public Shader shader { get; set; }

        public Color color { get; set; } = Color.white;
    }

    public class TextAsset : Object
    {
        private readonly byte[] m_Bytes;

        public TextAsset()
            : this("")
        {
        }

        public TextAsset(string text)
        {
            m_Bytes = Encoding.UTF8.GetBytes(text ?? "");
        }

        internal TextAsset(byte[] bytes)
        {
            m_Bytes = bytes ?? new byte[0];
        }

        public string text
        {
            get
            {
                // A UTF-8 byte order mark is not part of the text.
                if (m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF)
                {
                    return Encoding.UTF8.GetString(m_Bytes, 3, m_Bytes.Length - 3);
                }
                return Encoding.UTF8.GetString(m_Bytes);
            }
        }

        public byte[] bytes
        {
            get { return m_Bytes; }
        }

        public override string ToString()
        {
            return text;
        }
    }

    public class Font : Object
    {
        public Font()
        {
        }

        public Font(string name)
        {
            m_Name = name;
        }

        public void RequestCharactersInTexture(string characters, int size, FontStyle style)
        {
        }

        // Every character counts as half the font size wide (nothing is drawn here).
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size)
        {
            info = new CharacterInfo();
            info.index = ch;
            info.size = size;
            info.advance = (int)Math.Ceiling((size > 0 ? size : 14) * 0.5f);
            return true;
        }
    }

    public struct CharacterInfo
    {
        public int index;
        public int size;
        public int advance { get; set; }
    }

    public enum FontStyle
    {
        Normal,
        Bold,
        Italic,
        BoldAndItalic
    }

    public sealed class AudioClip : Object
    {
        internal AudioClip()
        {
        }

        internal static AudioClip Blank(string name)
        {
            AudioClip c = new AudioClip();
            c.m_Name = name;
            return c;
        }

        /// <summary>
        /// Always 0 here; in Unity this is the clip's length in seconds.
        /// </summary>
        public float length
        {
            get { return 0f; }
        }
    }
}
