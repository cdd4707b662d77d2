// Shipping labels drawn by the carrier stand-ins: a 4x6 inch label at 100 dots an inch, black on
// white, with the carrier, service, addressee and the tracking number written in a small block font,
// written out as a grayscale PNG.
using System.IO.Compression;
using System.Text;

namespace CarrierServers;

static class Label
{
    public const int Width = 400, Height = 600;

    const string Glyphs = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-.:/#,";

    /// <summary>Each glyph as five rows of three dots, one octal digit a row, the high bit on the left.</summary>
    static readonly string[] Rows =
    {
        "75557", "26227", "71747", "71717", "55711", "74717", "74757", "71122", "75757", "75717",
        "25755", "65656", "34443", "65556", "74647", "74644", "34553", "55755", "72227", "11152",
        "55655", "44447", "57755", "65555", "25552", "65644", "25573", "65655", "34216", "72222",
        "55557", "55552", "55775", "55255", "55222", "71247", "00700", "00002", "02020", "11244",
        "57575", "00024",
    };

    /// <summary>The label as PNG bytes: the lines of text top to bottom, the tracking number large at the foot.</summary>
    public static byte[] Png(string carrier, string trackingNumber, params string[] lines)
    {
        var page = new byte[Width * Height];
        Array.Fill(page, (byte)255);
        Box(page, 4, 4, Width - 8, Height - 8, 3);
        int y = 16;
        Write(page, carrier, 16, y, 6);
        y += 48;
        Box(page, 4, y, Width - 8, 3, 3);
        y += 16;
        foreach (string line in lines)
        {
            Write(page, line, 16, y, 3);
            y += 24;
        }
        // the tracking number: as bars, one thin or thick bar a bit of each character, and as text
        int x = 16;
        foreach (byte b in Encoding.ASCII.GetBytes(trackingNumber))
            for (int bit = 7; bit >= 0 && x < Width - 24; bit--)
            {
                int w = (b >> bit & 1) == 1 ? 4 : 2;
                Box(page, x, Height - 190, w, 110, w);
                x += w + 2;
            }
        Write(page, trackingNumber, 16, Height - 64, 5);
        return Encode(page);
    }

    static void Box(byte[] page, int x, int y, int w, int h, int pen)
    {
        for (int j = y; j < y + h && j < Height; j++)
            for (int i = x; i < x + w && i < Width; i++)
                if (pen >= Math.Min(w, h) || i < x + pen || i >= x + w - pen || j < y + pen || j >= y + h - pen)
                    page[j * Width + i] = 0;
    }

    static void Write(byte[] page, string text, int x, int y, int scale)
    {
        foreach (char c in text.ToUpperInvariant())
        {
            int g = Glyphs.IndexOf(c);
            if (g >= 0)
                for (int row = 0; row < 5; row++)
                {
                    int bits = Rows[g][row] - '0';
                    for (int col = 0; col < 3; col++)
                        if ((bits >> (2 - col) & 1) == 1) Box(page, x + col * scale, y + row * scale, scale, scale, scale);
                }
            x += 4 * scale;
            if (x > Width - 4 * scale) return;
        }
    }

    static byte[] Encode(byte[] page)
    {
        var raw = new MemoryStream();
        using (var z = new ZLibStream(raw, CompressionLevel.Optimal, true))
            for (int row = 0; row < Height; row++)
            {
                z.WriteByte(0); // no filter
                z.Write(page, row * Width, Width);
            }
        var png = new MemoryStream();
        png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
        var header = new byte[13];
        BigEndian(header, 0, Width);
        BigEndian(header, 4, Height);
        header[8] = 8; // bits a sample; colour type 0 (grayscale), default compression, filter, no interlace
        Chunk(png, "IHDR", header);
        Chunk(png, "IDAT", raw.ToArray());
        Chunk(png, "IEND", Array.Empty<byte>());
        return png.ToArray();
    }

    static void BigEndian(byte[] b, int at, int value)
    {
        b[at] = (byte)(value >> 24); b[at + 1] = (byte)(value >> 16); b[at + 2] = (byte)(value >> 8); b[at + 3] = (byte)value;
    }

    static void Chunk(Stream png, string type, byte[] data)
    {
        var head = new byte[8];
        BigEndian(head, 0, data.Length);
        Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
        png.Write(head);
        png.Write(data);
        uint crc = 0xffffffff;
        foreach (byte b in head.Skip(4).Concat(data))
        {
            crc ^= b;
            for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xedb88320 ^ (crc >> 1) : crc >> 1;
        }
        var tail = new byte[4];
        BigEndian(tail, 0, (int)~crc);
        png.Write(tail);
    }
}
