// Stand-in for the Unity engine: a font's glyph metrics. Glyphs must be requested into the font
// texture before GetCharacterInfo finds them. Advances: a full-width character (CJK and beyond,
// U+2E80 up) is as wide as the font size, any other half of it, rounded down.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }

    public struct CharacterInfo
    {
        public int index;
        public int size;
        public FontStyle style;
        public int advance;
    }

    public partial class Font : Object
    {
        private readonly HashSet<(char, int, FontStyle)> requested = new HashSet<(char, int, FontStyle)>();
        public int fontSize;

        public static Font CreateDynamicFontFromOSFont(string fontname, int size)
        {
            Font font = new Font();
            font.name = fontname;
            font.fontSize = size;
            return font;
        }

        public void RequestCharactersInTexture(string characters) { RequestCharactersInTexture(characters, 0, FontStyle.Normal); }
        public void RequestCharactersInTexture(string characters, int size) { RequestCharactersInTexture(characters, size, FontStyle.Normal); }
        public void RequestCharactersInTexture(string characters, int size, FontStyle style)
        {
            foreach (char c in characters) requested.Add((c, size == 0 ? fontSize : size, style));
        }

        public bool GetCharacterInfo(char ch, out CharacterInfo info) { return GetCharacterInfo(ch, out info, 0, FontStyle.Normal); }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size) { return GetCharacterInfo(ch, out info, size, FontStyle.Normal); }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            if (size == 0) size = fontSize;
            info = new CharacterInfo();
            if (!requested.Contains((ch, size, style))) return false;
            info = new CharacterInfo { index = ch, size = size, style = style, advance = ch >= '\u2E80' ? size : size / 2 };
            return true;
        }
    }
}

namespace UnityEngine.UI
{
    public partial class Text
    {
        public FontStyle fontStyle = FontStyle.Normal;
    }
}
