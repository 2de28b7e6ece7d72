/*
 * Paints a DataGridView button cell with an image taken from its owning
 * DataGridViewImageButtonColumn instead of text. Paint fills the background and border, then
 * insets the cell by its border widths and centres a 16×16 image slot in what is left. It then
 * works out a button state: it starts from the cell's own ButtonState, becomes Disabled for a
 * disabled column or a locked new-row placeholder, and becomes Hot under the mouse. A cell value
 * (an int clamped to 0–3, or a bool as 0/1) picks which of the column's images to draw. Cells
 * whose value is neither fall back to the column's base image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace NorbeZa.Clinic.GUI.CustomControls
{
    public class DataGridViewImageButtonCell : DataGridViewButtonCell
    {
        private bool _enabled;
        private PushButtonState _buttonState;

        protected Image _buttonImageHot;
        protected Image _buttonImageNormal;
        protected Image _buttonImageDisabled;

        private int _buttonImageOffset;

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
                // Setting Enabled overwrites any state set earlier through ButtonState, so a Hot
                // state becomes Normal here; set ButtonState after Enabled if both are needed.
                _buttonState = value == true ? PushButtonState.Normal : PushButtonState.Disabled;
            }
        }

        public PushButtonState ButtonState
        {
            get
            {
                return _buttonState;
            }
            set
            {
                _buttonState = value;
            }
        }

        public Image ButtonImage
        {
            get
            {
                // Only Disabled and Hot have their own images; Pressed, Default and any other
                // state fall back to the normal image.
                switch (_buttonState)
                {
                    case PushButtonState.Disabled:
                        return _buttonImageDisabled;
                    case PushButtonState.Hot:
                        return _buttonImageHot;
                    case PushButtonState.Normal:
                        return _buttonImageNormal;
                    case PushButtonState.Pressed:
                        return _buttonImageNormal;
                    case PushButtonState.Default:
                        return _buttonImageNormal;
                    default:
                        return _buttonImageNormal;
                }
            }
        }

        public DataGridViewImageButtonCell()
            : base()
        {
            _enabled = true;
            _buttonState = PushButtonState.Normal;
            _buttonImageOffset = 2;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds,
            Rectangle cellBounds, Int32 rowIndex, DataGridViewElementStates elementState,
            Object value, Object formattedValue, String errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            //CellBackground 
            if ((paintParts & DataGridViewPaintParts.Background) ==
                DataGridViewPaintParts.Background)
            {
                using (SolidBrush cellBackground =
                    new SolidBrush(cellStyle.BackColor))
                {
                    graphics.FillRectangle(cellBackground, cellBounds);
                }
            }

            if ((paintParts & DataGridViewPaintParts.Border) ==
                DataGridViewPaintParts.Border)
                PaintBorder(graphics, clipBounds, cellBounds,
                    cellStyle, advancedBorderStyle);

            // The button fills the cell minus its borders: the origin moves past the left and top
            // widths, and the size shrinks by the Width and Height of the rectangle BorderWidths
            // returns.
            Rectangle buttonArea = cellBounds;
            Rectangle buttonAdjustment =
                this.BorderWidths(advancedBorderStyle);
            buttonArea.X += buttonAdjustment.X;
            buttonArea.Y += buttonAdjustment.Y;
            buttonArea.Height -= buttonAdjustment.Height;
            buttonArea.Width -= buttonAdjustment.Width;
            // Centres a fixed 16×16 slot: for a 80×22 button area the offsets are (80-16)/2 = 32
            // and (22-16)/2 = 3. An area smaller than 16 gives a negative offset, so the image
            // spills past the top-left.
            Int32 iImageVerticalOffset = (buttonArea.Height - 16) / 2;
            Int32 iImageHorizontalOffset = (buttonArea.Width - 16) / 2;
            Rectangle imageArea = new Rectangle(
                buttonArea.X + iImageHorizontalOffset,
                buttonArea.Y + iImageVerticalOffset, 16, 16);

            PushButtonState buttonState = this.ButtonState;

            // The hard cast means this cell only works in a column of type
            // DataGridViewImageButtonColumn; any other owning column throws here.
            DataGridViewImageButtonColumn col = (DataGridViewImageButtonColumn)this.OwningColumn;
            Image imageButton = null;

            // With AllowUserToAddRows on, the last row is the placeholder for a new record; its
            // button is drawn disabled unless the column sets NullRowButtonEnabled.
            if (this.DataGridView.AllowUserToAddRows && rowIndex == this.DataGridView.RowCount - 1 && !col.NullRowButtonEnabled)
            {
                buttonState = PushButtonState.Disabled;
            }

            if (!col.Enabled)
            {
                buttonState = PushButtonState.Disabled;
            }

            //Если кнопка разрешена и курсор находится в ячейке - делаем кнопку под курсором
            if (buttonState != PushButtonState.Disabled && buttonArea.Contains(this.DataGridView.PointToClient(Control.MousePosition)))
            {
                // Control.MousePosition is in screen coordinates and is converted to grid client
                // coordinates to match cellBounds. The state is checked only when the cell paints,
                // so the highlight changes only on a repaint.
                buttonState = PushButtonState.Hot;
            }

            Int32 buttonIndex = -1;

            // Unbound columns and the header row (rowIndex -1) always use image index 0 and skip
            // reading any value.
            if (!col.IsDataBound || rowIndex==-1 )
            {
                buttonIndex = 0;
            }

            if (buttonIndex == -1)
            {
                try
                {
                    // The cast unboxes an exact Int32 only; a long, DBNull or null throws and the
                    // empty catch leaves the index at -1 so the bool attempt runs next. Values are
                    // clamped: -5 gives 0, 7 gives 3, 2 stays 2.
                    Int32 val = (Int32)this.DataGridView.Rows[rowIndex].Cells[this.ColumnIndex].Value;
                    if (val < 0)
                    {
                        buttonIndex = 0;
                    }
                    else if (val > 3)
                    {
                        buttonIndex = 3;
                    }
                    else 
                    {
                        buttonIndex = val;
                    }
                }
                catch
                {
                }
            }

            if (buttonIndex == -1)
            {
                try
                {
                    // A bool value maps false to 0 and true to 1. If this cast also fails, the
                    // index stays -1 and the switch below uses the base image.
                    Boolean val = (Boolean)this.DataGridView.Rows[rowIndex].Cells[this.ColumnIndex].Value;
                    
                    if (!val)
                    {
                        buttonIndex = 0;
                    }
                    else
                    {
                        buttonIndex = 1;
                    }
                }
                catch
                {
                }
                
            }

            // Every state except Disabled (Normal, Hot, Pressed, Default) takes the regular image
            // set. Index 0 or -1 gives Image or DisabledImage.
            switch (buttonState)
            {
                default:
                    switch (buttonIndex)
                    {
                        case 1: imageButton = col.Image1; break;
                        case 2: imageButton = col.Image2; break;
                        case 3: imageButton = col.Image3; break;
                        default: imageButton = col.Image; break;
                    }
                    break;
                case PushButtonState.Disabled:
                    switch (buttonIndex)
                    {
                        case 1: imageButton = col.DisabledImage1; break;
                        case 2: imageButton = col.DisabledImage2; break;
                        case 3: imageButton = col.DisabledImage3; break;
                        default: imageButton = col.DisabledImage; break;
                    }
                    break;
            }

            // Without an image for the chosen index and state, a plain unfocused button with no
            // text is drawn, so the cell still looks like a button.
            if (imageButton != null)
            {
                ButtonRenderer.DrawButton(graphics, buttonArea, imageButton, imageArea, false, buttonState);
            }
            else
            {
                ButtonRenderer.DrawButton(graphics, buttonArea, false, buttonState);
            }
        }
    }
}
