/*
 * Holds a theme's name, image and numeric id. All three are set once in the constructor, kept in
 * read-only fields, and exposed only through getters.
 */
using System.Drawing;

namespace AutoMate
{
    public class Theme
    {
        readonly Image _themeImage;
        readonly int _themeId;
        readonly string _themeName = string.Empty;

        public Theme(string name, Image image, int id)
        {
            _themeImage = image;
            _themeName = name;
            _themeId = id;
        }

        public string Name
        {
            get { return _themeName; }
        }

        public Image Image
        {
            get { return _themeImage; }
        }

        public int Id
        {
            get { return _themeId; }
        }
    }
}
