using System.Drawing;
using System.IO;

namespace GalvoZa.PatientReg.Properties
{
    /// <summary>
    /// The program's own pictures: the main-window and patient icons of the open-window list and
    /// the panel-list image. The art is not part of the sources, so each is a blank (transparent)
    /// placeholder of the size the program shows. Like designer resources, each read gives a new
    /// object.
    /// </summary>
    internal static class Resources
    {
        /// <summary>Icon of the main window (16 x 16).</summary>
        internal static Icon MAIN
        {
            get { return BlankIcon(16); }
        }

        /// <summary>Icon of an open patient record (16 x 16).</summary>
        internal static Icon PERSON
        {
            get { return BlankIcon(16); }
        }

        /// <summary>Image of an open panel list (16 x 16).</summary>
        internal static Bitmap list_16_16
        {
            get { return new Bitmap(16, 16, System.Drawing.Imaging.PixelFormat.Format32bppArgb); }
        }

        /// <summary>A transparent square icon, built as a one-image .ico file (32 bits a pixel).</summary>
        private static Icon BlankIcon(int iSize)
        {
            int iMaskRow = ((iSize + 31) / 32) * 4;
            int iImageBytes = 40 + iSize * iSize * 4 + iMaskRow * iSize;
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            // ICONDIR: reserved, type 1 (icon), one image.
            bw.Write((short)0);
            bw.Write((short)1);
            bw.Write((short)1);
            // ICONDIRENTRY: width, height, no palette, reserved, planes, bits a pixel, size, offset.
            bw.Write((byte)iSize);
            bw.Write((byte)iSize);
            bw.Write((byte)0);
            bw.Write((byte)0);
            bw.Write((short)1);
            bw.Write((short)32);
            bw.Write(iImageBytes);
            bw.Write(6 + 16);
            // BITMAPINFOHEADER: the height counts the colour rows and the mask rows.
            bw.Write(40);
            bw.Write(iSize);
            bw.Write(iSize * 2);
            bw.Write((short)1);
            bw.Write((short)32);
            bw.Write(0);
            bw.Write(iSize * iSize * 4 + iMaskRow * iSize);
            bw.Write(0);
            bw.Write(0);
            bw.Write(0);
            bw.Write(0);
            // Colour rows: every pixel fully transparent.
            bw.Write(new byte[iSize * iSize * 4]);
            // Mask rows: every pixel transparent.
            byte[] mask = new byte[iMaskRow * iSize];
            for (int i = 0; i < mask.Length; i++)
                mask[i] = 0xFF;
            bw.Write(mask);
            bw.Flush();
            ms.Position = 0;
            return new Icon(ms);
        }
    }
}
