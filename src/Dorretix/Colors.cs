/*
 * Supplies named colour constants parsed from hex strings, plus a random colour and a map from a
 * float to a colour. Each constant runs through HexToRGB once when the type is initialized, and
 * HexToRGB calls HexToInt for each digit. HexToRGB takes six digits for an opaque colour, or eight
 * digits with the alpha pair first, and returns magenta for any other length. ColorMap does not
 * use the parser: it splits a scaled float into three bytes.
 */
using UnityEngine;

namespace Dorretix { 
    /// <summary>
    /// Holds only static members, so an instance carries no data of its own.
    /// </summary>
    public struct Colors {
        /// <summary>
        /// Turns one hex digit into 0..15 by matching its string form. Letters A to F are accepted
        /// in either case, so "a" and "A" both give 10.
        /// </summary>
        private static int HexToInt(char hexChar) 
        {
            switch (hexChar.ToString())
            {
                case "0":
                    return 0;
                case "1":
                    return 1;
                case "2":
                    return 2;
                case "3":
                    return 3;
                case "4":
                    return 4;
                case "5":
                    return 5;
                case "6":
                    return 6;
                case "7":
                    return 7;
                case "8":
                    return 8;
                case "9":
                    return 9;
                case "A":
                case "a":
                    return 10;
                case "B":
                case "b":
                    return 11;
                case "C":
                case "c":
                    return 12;
                case "D":
                case "d":
                    return 13;
                case "E":
                case "e":
                    return 14;
                case "F":
                case "f":
                    return 15;
            }
            // Any other character, such as a space, 'g' or a second '#', falls through to 0
            // instead of throwing, so a malformed digit silently contributes 0 to its channel.
            return 0;
        }

        /// <summary>
        /// Static readonly fields are initialized in declaration order when the type is
        /// initialized; each six-digit string here yields alpha 1.
        /// </summary>
        public static readonly Color AliceBlue = HexToRGB("#F0F8FF");
        public static readonly Color AntiqueWhite = HexToRGB("#FAEBD7");
        public static readonly Color Aqua = HexToRGB("#00FFFF");
        public static readonly Color Aquamarine = HexToRGB("#7FFFD4");
        public static readonly Color Azure = HexToRGB("#F0FFFF");
        public static readonly Color Beige = HexToRGB("#F5F5DC");
        public static readonly Color Bisque = HexToRGB("#FFE4C4");
        public static readonly Color Black = HexToRGB("#000000");
        public static readonly Color BlanchedAlmond = HexToRGB("#FFEBCD");
        public static readonly Color Blue = HexToRGB("#0000FF");
        public static readonly Color BlueViolet = HexToRGB("#8A2BE2");
        public static readonly Color Brown = HexToRGB("#A52A2A");
        public static readonly Color BurlyWood = HexToRGB("#DEB887");
        public static readonly Color CadetBlue = HexToRGB("#5F9EA0");
        public static readonly Color Chartreuse = HexToRGB("#7FFF00");
        public static readonly Color Chocolate = HexToRGB("#D2691E");
        public static readonly Color Coral = HexToRGB("#FF7F50");
        public static readonly Color CornflowerBlue = HexToRGB("#6495ED");
        public static readonly Color Cornsilk = HexToRGB("#FFF8DC");
        public static readonly Color Crimson = HexToRGB("#DC143C");
        /// <summary>
        /// Built from the same string as Aqua, so the two constants are equal.
        /// </summary>
        public static readonly Color Cyan = HexToRGB("#00FFFF");
        public static readonly Color DarkBlue = HexToRGB("#00008B");
        public static readonly Color DarkCyan = HexToRGB("#008B8B");
        public static readonly Color DarkGoldenrod = HexToRGB("#B8860B");
        public static readonly Color DarkGray = HexToRGB("#A9A9A9");
        public static readonly Color DarkGreen = HexToRGB("#006400");
        public static readonly Color DarkKhaki = HexToRGB("#BDB76B");
        public static readonly Color DarkMagenta = HexToRGB("#8B008B");
        public static readonly Color DarkOliveGreen = HexToRGB("#556B2F");
        public static readonly Color DarkOrange = HexToRGB("#FF8C00");
        public static readonly Color DarkOrchid = HexToRGB("#9932CC");
        public static readonly Color DarkRed = HexToRGB("#8B0000");
        public static readonly Color DarkSalmon = HexToRGB("#E9967A");
        public static readonly Color DarkSeaGreen = HexToRGB("#8FBC8F");
        public static readonly Color DarkSlateBlue = HexToRGB("#483D8B");
        public static readonly Color DarkSlateGray = HexToRGB("#2F4F4F");
        public static readonly Color DarkTurquoise = HexToRGB("#00CED1");
        public static readonly Color DarkViolet = HexToRGB("#9400D3");
        public static readonly Color DeepPink = HexToRGB("#FF1493");
        public static readonly Color DeepSkyBlue = HexToRGB("#00BFFF");
        public static readonly Color DimGray = HexToRGB("#696969");
        public static readonly Color DodgerBlue = HexToRGB("#1E90FF");
        public static readonly Color Firebrick = HexToRGB("#B22222");
        public static readonly Color FloralWhite = HexToRGB("#FFFAF0");
        public static readonly Color ForestGreen = HexToRGB("#228B22");
        public static readonly Color Fuchsia = HexToRGB("#FF00FF");
        public static readonly Color Gainsboro = HexToRGB("#DCDCDC");
        public static readonly Color GhostWhite = HexToRGB("#F8F8FF");
        public static readonly Color Gold = HexToRGB("#FFD700");
        public static readonly Color Goldenrod = HexToRGB("#DAA520");
        public static readonly Color Gray = HexToRGB("#808080");
        public static readonly Color Green = HexToRGB("#008000");
        public static readonly 
        Color GreenYellow = HexToRGB("#ADFF2F");
        public static readonly Color Honeydew = HexToRGB("#F0FFF0");
        public static readonly Color HotPink = HexToRGB("#FF69B4");
        public static readonly Color IndianRed = HexToRGB("#CD5C5C");
        public static readonly Color Indigo = HexToRGB("#4B0082");
        public static readonly Color Ivory = HexToRGB("#FFFFF0");
        public static readonly Color Khaki = HexToRGB("#F0E68C");
        public static readonly Color Lavender = HexToRGB("#E6E6FA");
        public static readonly Color LavenderBlush = HexToRGB("#FFF0F5");
        public static readonly Color LawnGreen = HexToRGB("#7CFC00");
        public static readonly Color LemonChiffon = HexToRGB("#FFFACD");
        public static readonly Color LightBlue = HexToRGB("#ADD8E6");
        public static readonly Color LightCoral = HexToRGB("#F08080");
        public static readonly Color LightCyan = HexToRGB("#E0FFFF");
        public static readonly 
        Color LightGoldenrodYellow = HexToRGB("#FAFAD2");
        public static readonly Color LightGray = HexToRGB("#D3D3D3");
        public static readonly Color LightGreen = HexToRGB("#90EE90");
        public static readonly Color LightPink = HexToRGB("#FFB6C1");
        public static readonly Color LightSalmon = HexToRGB("#FFA07A");
        public static readonly Color LightSeaGreen = HexToRGB("#20B2AA");
        public static readonly Color LightSkyBlue = HexToRGB("#87CEFA");
        public static readonly Color LightSlateGray = HexToRGB("#778899");
        public static readonly Color LightSteelBlue = HexToRGB("#B0C4DE");
        public static readonly Color LightYellow = HexToRGB("#FFFFE0");
        public static readonly Color Lime = HexToRGB("#00FF00");
        public static readonly Color LimeGreen = HexToRGB("#32CD32");
        public static readonly Color Linen = HexToRGB("#FAF0E6");
        /// <summary>
        /// Built from the same string as Fuchsia, so the two constants are equal.
        /// </summary>
        public static readonly Color Magenta = HexToRGB("#FF00FF");
        public static readonly Color Maroon = HexToRGB("#800000");
        public static readonly Color MediumAquamarine = HexToRGB("#66CDAA");
        public static readonly Color MediumBlue = HexToRGB("#0000CD");
        public static readonly Color MediumOrchid = HexToRGB("#BA55D3");
        public static readonly Color MediumPurple = HexToRGB("#9370DB");
        public static readonly Color MediumSeaGreen = HexToRGB("#3CB371");
        public static readonly Color MediumSlateBlue = HexToRGB("#7B68EE");
        public static readonly Color MediumSpringGreen = HexToRGB("#00FA9A");
        public static readonly Color MediumTurquoise = HexToRGB("#48D1CC");
        public static readonly Color MediumVioletRed = HexToRGB("#C71585");
        public static readonly Color MidnightBlue = HexToRGB("#191970");
        public static readonly Color MintCream = HexToRGB("#F5FFFA");
        public static readonly Color MistyRose = HexToRGB("#FFE4E1");
        public static readonly Color Moccasin = HexToRGB("#FFE4B5");
        public static readonly Color NavajoWhite = HexToRGB("#FFDEAD");
        public static readonly Color Navy = HexToRGB("#000080");
        public static readonly Color OldLace = HexToRGB("#FDF5E6");
        public static readonly Color Olive = HexToRGB("#808000");
        public static readonly Color OliveDrab = HexToRGB("#6B8E23");
        public static readonly Color Orange = HexToRGB("#FFA500");
        public static readonly Color OrangeRed = HexToRGB("#FF4500");
        public static readonly Color Orchid = HexToRGB("#DA70D6");
        public static readonly Color PaleGoldenrod = HexToRGB("#EEE8AA");
        public static readonly Color PaleGreen = HexToRGB("#98FB98");
        public static readonly Color PaleTurquoise = HexToRGB("#AFEEEE");
        public static readonly Color PaleVioletRed = HexToRGB("#DB7093");
        public static readonly Color PapayaWhip = HexToRGB("#FFEFD5");
        public static readonly Color PeachPuff = HexToRGB("#FFDAB9");
        public static readonly Color Peru = HexToRGB("#CD853F");
        public static readonly Color Pink = HexToRGB("#FFC0CB");
        public static readonly Color Plum = HexToRGB("#DDA0DD");
        public static readonly Color PowderBlue = HexToRGB("#B0E0E6");
        public static readonly Color Purple = HexToRGB("#800080");
        public static readonly Color Red = HexToRGB("#FF0000");
        public static readonly Color RosyBrown = HexToRGB("#BC8F8F");
        public static readonly Color RoyalBlue = HexToRGB("#4169E1");
        public static readonly Color SaddleBrown = HexToRGB("#8B4513");
        public static readonly Color Salmon = HexToRGB("#FA8072");
        public static readonly Color SandyBrown = HexToRGB("#F4A460");
        public static readonly Color SeaGreen = HexToRGB("#2E8B57");
        public static readonly Color SeaShell = HexToRGB("#FFF5EE");
        public static readonly Color Sienna = HexToRGB("#A0522D");
        public static readonly Color Silver = HexToRGB("#C0C0C0");
        public static readonly Color SkyBlue = HexToRGB("#87CEEB");
        public static readonly Color SlateBlue = HexToRGB("#6A5ACD");
        public static readonly Color SlateGray = HexToRGB("#708090");
        public static readonly Color Snow = HexToRGB("#FFFAFA");
        public static readonly Color SpringGreen = HexToRGB("#00FF7F");
        public static readonly Color SteelBlue = HexToRGB("#4682B4");
        public static readonly Color Tan = HexToRGB("#D2B48C");
        public static readonly Color Teal = HexToRGB("#008080");
        public static readonly Color Thistle = HexToRGB("#D8BFD8");
        public static readonly Color Tomato = HexToRGB("#FF6347");
        /// <summary>
        /// This is the only eight-digit string in the list, so HexToRGB reads its first pair as
        /// alpha and the other three pairs as red, green and blue.
        /// </summary>
        public static readonly Color Transparent = HexToRGB("#00FFFFFF");
        public static readonly Color Turquoise = HexToRGB("#40E0D0");
        public static readonly Color Violet = HexToRGB("#EE82EE");
        public static readonly Color Wheat = HexToRGB("#F5DEB3");
        public static readonly Color White = HexToRGB("#FFFFFF");
        public static readonly Color WhiteSmoke = HexToRGB("#F5F5F5");
        public static readonly Color Yellow = HexToRGB("#FFFF00");
        public static readonly Color YellowGreen = HexToRGB("#9ACD32");

        /// <summary>
        /// Each read draws three fresh UnityEngine.Random.value samples in 0..1, one per channel,
        /// so repeated reads differ. The three-argument Color constructor leaves alpha at 1.
        /// </summary>
        public static Color Random {
            get {
                return new Color(UnityEngine.Random.value, UnityEngine.Random.value, UnityEngine.Random.value);
            }
        }

        /// <summary>
        /// Reads "#RRGGBB" as an opaque colour and "#AARRGGBB" with alpha first. The '#' is
        /// optional, and any other length gives magenta.
        /// </summary>
        public static Color HexToRGB(string color) {
            // Removes at most one leading '#'. Without a '#' the whole string is read as digits,
            // so "123456" and "#123456" parse the same.
            string hex = color.StartsWith("#") ? color.Substring(1) : color;
            // Rejects any length other than six or eight before indexing, so a short string such
            // as "#FFF", or an empty one, returns magenta rather than reading past its end.
            if (hex.Length != 6 && hex.Length != 8)
                return Color.magenta;

            // Sized for the eight-digit case; a six-digit string fills only indices 0 to 2, and
            // index 3 is never read.
            float[] channels = new float[4];
            // hex.Length / 2 gives three pairs for six digits and four for eight. Each pair is
            // high digit * 16 + low digit, divided by 255: "80" gives 8 * 16 + 0 = 128, and 128 /
            // 255 is about 0.502, while "ff" gives 255, which is exactly 1.
            for (int i = 0; i < hex.Length / 2; i++)
                channels[i] = (HexToInt(hex[2 * i]) * 16 + HexToInt(hex[2 * i + 1])) / 255.0f;

            // Six digits are taken as red, green and blue, with alpha 1.
            if (hex.Length == 6)
                return new Color(channels[0], channels[1], channels[2]);
            // Eight digits are alpha, red, green, blue, so channels[0] becomes alpha and the
            // colour channels shift down by one; "80FF0000" would give red at about half opacity.
            return new Color(channels[1], channels[2], channels[3], channels[0]);
        }

        /// <summary>
        /// Scales the fractional part of param to a 24-bit integer and splits it into three bytes.
        /// Red takes the lowest byte, so red cycles fastest as param rises and blue slowest.
        /// </summary>
        public static Color ColorMap(float param) {
            // The remainder keeps the fraction of a positive input, so 1.25 maps like 0.25. Any
            // whole number such as 1.0 becomes 0 and maps to black.
            param %= 1.0f;

            // 256 cubed is 16777216, one step per 24-bit value. Example: 0.5 gives 8388608, which
            // is 0x800000, so red and green are 0 and blue is 0x80 = 128, about 0.502. Likewise
            // 0.25 gives 0x400000, a blue of 64 / 255.
            uint resultColor = (uint)(param * 256 * 256 * 256);
            // Each shift and mask isolates one byte, and dividing by 255 puts it in the 0..1 range
            // that Color expects.
            float red = (resultColor & 0xFF) / 255.0f;
            float green = ((resultColor >> 8) & 0xFF) / 255.0f;
            float blue = ((resultColor >> 16) & 0xFF) / 255.0f;

            // Alpha stays at 1 with the three-argument constructor.
            return new Color(red, green, blue);
        }
    }
}
