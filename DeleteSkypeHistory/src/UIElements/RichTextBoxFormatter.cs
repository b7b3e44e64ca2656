using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeleteSkypeHistory.UIElements
{
    /// <summary>
    /// This Class offers Conveniece methods to format the text when using a <see cref="RichTextBox"/>
    /// </summary>
    public static class RichTextBoxFormatter
    {
        /* Class Vars */
        #region FONT DATA

        #region NAME

        /// <summary>
        /// The name of the Default Font (Microsoft Sans Serif).
        /// </summary>
        public const String DEFAULT_FONT_NAME = "Microsoft Sans Serif";

        #endregion

        #region SIZE

        /// <summary>
        /// 9.
        /// </summary>
        public const float FONT_SIZE_DEFAULT = 9.0f;

        /// <summary>
        /// 10.
        /// </summary>
        public const float FONT_SIZE_BIG = 10.0f;

        /// <summary>
        /// 8.5.
        /// </summary>
        public const float FONT_SIZE_SMALL = 8.5f;

        #endregion

        #endregion

        /* Public Methods */
        #region EXTENSION METHODS

        #region APPEND
        /// <summary>
        /// Appends the Text to the RichTextBox
        /// </summary>
        public static void Append(this RichTextBox rtf, String text, Font font, Color color)
        {
            // Collapses the selection to an empty caret at the end, so the following font, color
            // and text apply only to the appended run and never overwrite or restyle existing
            // content.
            rtf.Select(rtf.Text.Length, 0);
            // Font and color must be set before SelectedText; set afterwards they would style only
            // the empty caret left behind the inserted text.
            rtf.SelectionFont = font;
            rtf.SelectionColor = color;
            rtf.SelectedText = text;
        }

        /// <summary>
        /// Just appends a NewLine to the Richtextbox
        /// </summary>
        public static void AppendNewLine(this RichTextBox rtf)
        {
            rtf.Select(rtf.Text.Length, 0);
            // No font or color is set here, so the line break takes whatever formatting the caret
            // inherits at the end.
            rtf.SelectedText = Environment.NewLine;
        }

        /// <summary>
        /// Appends the Text with a new Line to it.
        /// </summary>
        public static void AppendNewLine(this RichTextBox rtf, String text, Font font, Color color)
        {
            // Joining the break to the text first makes it a single insert, so the break shares
            // the given font and color.
            text += Environment.NewLine;
            rtf.Append(text, font, color);
        }
        #endregion

        #endregion

        #region [STATIC] METHODS

        /// <summary>
        /// This creates a new <see cref="Font"/> Object with the given values
        /// and returns it.
        /// </summary>
        public static Font CreateFont(String fontName, float fontSize, FontStyle fontStyle)
        {
            // The caller owns the returned Font and is responsible for disposing it.
            return new Font(fontName, fontSize, fontStyle);
        }

        #endregion
    }
}
