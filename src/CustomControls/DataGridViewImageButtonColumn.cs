/*
 * A DataGridView button column that holds up to four images, one for each state from 0 to 3, each
 * with a disabled counterpart, plus the Enabled and NullRowButtonEnabled flags. The constructor
 * installs DataGridViewImageButtonCell as the template for new cells. Each disabled-image getter,
 * when no disabled image has been set, builds a grayscale copy of the matching normal image with
 * MakeGrayscale and caches it in its field. Clone copies every image and flag onto the new column.
 * Because Clone reads through those getters, cloning also creates and caches any missing grayscale
 * copies.
 */
using System.Windows.Forms;
using System.Drawing;

namespace NorbeZa.Clinic.GUI.CustomControls
{
    /// <summary>
    /// Класс, обеспечивающий функционал столбца кнопки с картинкой
    /// </summary>
    public class DataGridViewImageButtonColumn : System.Windows.Forms.DataGridViewButtonColumn
    {
        public DataGridViewImageButtonColumn()
        {
            this.CellTemplate = new DataGridViewImageButtonCell();
            // The field would otherwise start as false, so this keeps the runtime default in line
            // with the DefaultValue(true) attribute shown to the designer.
            Enabled = true;
        }

        #region " Properties "

        private Image _Image;
        /// <summary>
        /// DefaultValue(null) lets the designer treat an unset picture as the default and not
        /// serialize it; the same holds for the other image properties.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Description("Picture for state 0 (default)")]
        [System.ComponentModel.Category("Appearance")]
        public Image Image
        {
            get { return _Image; }
            set { _Image = value; }
        } //Image

        private Image _Image1;
        [System.ComponentModel.Description("Picture for state 1")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Category("Appearance")]
        public Image Image1
        {
            get { return _Image1; }
            set { _Image1 = value; }
        } //Image1

        private Image _Image2;
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Description("Picture for state 2")]
        [System.ComponentModel.Category("Appearance")]
        public Image Image2
        {
            get { return _Image2; }
            set { _Image2 = value; }
        } //Image2

        private Image _Image3;
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Picture for state 3")]
        public Image Image3
        {
            get { return _Image3; }
            set { _Image3 = value; }
        } //Image3

        private Image _DisabledImage;
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Picture for disabled button for state 0 (default)")]
        public Image DisabledImage
        {
            get
            {
                // A grayscale copy is made only when no disabled picture is stored and a normal
                // one exists. Setting this property to null later makes the next read rebuild the
                // copy from Image.
                if (_DisabledImage == null && _Image != null)
                {
                    // The cast requires Image to be a Bitmap; any other Image subclass makes the
                    // getter throw InvalidCastException. The result is kept in the field, so later
                    // reads return the same instance.
                    _DisabledImage = MakeGrayscale((Bitmap)(Image));
                }
                return _DisabledImage;
            }
            set { _DisabledImage = value; }
        } //DisabledImage

        private Image _DisabledImage1;
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Description("Picture for disabled button for state 1")]
        public Image DisabledImage1
        {
            get
            {
                if (_DisabledImage1 == null && _Image1 != null)
                {
                    _DisabledImage1 = MakeGrayscale((Bitmap)(Image1));
                }
                return _DisabledImage1;
            }
            set { _DisabledImage1 = value; }
        } //DisabledImage1

        private Image _DisabledImage2;
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Picture2 for disabled button for state 2")]
        public Image DisabledImage2
        {
            get
            {
                if (_DisabledImage2 == null && _Image2 != null)
                {
                    _DisabledImage2 = MakeGrayscale((Bitmap)(Image2));
                }
                return _DisabledImage2;
            }
            set { _DisabledImage2 = value; }
        } //DisabledImage2

        private Image _DisabledImage3;
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Description("Picture3 for disabled button for state 3")]
        public Image DisabledImage3
        {
            get
            {
                if (_DisabledImage3 == null && _Image3 != null)
                {
                    _DisabledImage3 = MakeGrayscale((Bitmap)(Image3));
                }
                return _DisabledImage3;
            }
            set { _DisabledImage3 = value; }
        } //DisabledImage3

        private bool _NullRowButtonEnabled;
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Button state for null row")]
        public bool NullRowButtonEnabled
        {
            get { return _NullRowButtonEnabled; }
            set { _NullRowButtonEnabled = value; }
        } //NullRowButtonEnabled

        private bool _Enabled;
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("Button state for every row")]
        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        } //Enabled

        #endregion

        /// <summary>
        /// Конвертирует изображение в сероцветную палитру
        /// </summary>
        /// <param name="original">Картинка, по которой мы будем делать серую</param>
        /// <returns>Новая сераая картинка</returns>
        /// <remarks></remarks>
        public static Bitmap MakeGrayscale(Bitmap original)
        {
            //create a blank bitmap the same size as original
            var newBitmap = new Bitmap(original.Width, original.Height);

            // The top-left pixel is treated as the transparent key. Every pixel of exactly that
            // colour is copied unchanged, so a background filled with it keeps its colour instead
            // of turning gray.
            Color transparentColor = original.GetPixel(0, 0);
            for (var x = 0; x < original.Width; x++)
            {
                for (var y = 0; y < original.Height; y++)
                {
                    Color pixelColor = original.GetPixel(x, y);
                    Color newColor;
                    if (pixelColor != transparentColor)
                    {
                        // The weights add up to 1.0, so i stays in the range 0 to 255. For
                        // example, R=200, G=100 and B=50 give 60 + 59 + 5.5 = 124.5, which
                        // truncates to 124.
                        int i = (int)(pixelColor.R * 0.3 + pixelColor.G * 0.59 + pixelColor.B * 0.11);
                        // The three-argument FromArgb sets alpha to 255, so every converted pixel
                        // is fully opaque whatever the source alpha was.
                        newColor = Color.FromArgb(i, i, i);
                    }
                    else
                        newColor = pixelColor;
                    // The new bitmap has the original's size and is written pixel by pixel. The
                    // caller owns the returned bitmap, and the original is left unmodified.
                    newBitmap.SetPixel(x, y, newColor);
                }
            }
            return newBitmap;
        }

        /// <summary>
        /// Клонирование текущего столбца
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public override object Clone()
        {
            // The base Clone creates an instance of the runtime type, so the cast holds and the
            // new column's constructor has already set its cell template and Enabled.
            var newColumn = (DataGridViewImageButtonColumn)base.Clone();
            // Images are assigned by reference, so the original and the clone share the same Image
            // objects.
            newColumn.Image = Image;
            newColumn.Image1 = Image1;
            newColumn.Image2 = Image2;
            newColumn.Image3 = Image3;
            // Reading DisabledImage here runs its lazy getter, so the grayscale copy is created
            // and cached on this column first. Both columns then hold that same Bitmap.
            newColumn.DisabledImage = DisabledImage;
            newColumn.DisabledImage1 = DisabledImage1;
            newColumn.DisabledImage2 = DisabledImage2;
            newColumn.DisabledImage3 = DisabledImage3;
            newColumn.NullRowButtonEnabled = NullRowButtonEnabled;
            newColumn.Enabled = Enabled;
            return newColumn;
        }
    }
}
