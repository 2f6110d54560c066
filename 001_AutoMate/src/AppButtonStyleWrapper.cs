/*
 * Pairs a ribbon application button style with an image, and its ToString returns the style's name
 * with "Office2010" removed, so lists that display these objects show shorter labels.
 */
using System;
using Elegant.Ui;
using System.Drawing;

namespace AutoMate
{
    public class AppButtonStyleWrapper
    {
        readonly RibbonApplicationButtonStyle _applicationButtonStyleElement;
        readonly Image _innerImage;
        public AppButtonStyleWrapper(RibbonApplicationButtonStyle element, Image image)
        {
            _applicationButtonStyleElement = element;
            _innerImage = image;
        }

        public RibbonApplicationButtonStyle ApplicationButtonStyleElement
        {
            get { return _applicationButtonStyleElement; }
        }

        public override string ToString()
        {
            // The text is removed anywhere in the name, so a style named Office2010X displays as
            // X.
            return ApplicationButtonStyleElement.ToString().Replace("Office2010","");
        }

        public Image Image
        {
            get { return _innerImage; }
        }
    }
}
