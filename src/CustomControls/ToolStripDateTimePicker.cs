/*
 * Lets a DateTimePicker sit on a ToolStrip by placing it inside a transparent FlowLayoutPanel that
 * ToolStripControlHost hosts. Value, Format, Checked and ShowCheckBox read and write straight
 * through to the picker. The picker's ValueChanged is re-raised as this item's own event, and
 * setting Size resizes and re-centres the picker before the host is resized.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace NorbeZa.Clinic.GUI.CustomControls
{
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
    public class ToolStripDateTimePicker : ToolStripControlHost
    {
        private DateTimePicker picker = new DateTimePicker();
        private FlowLayoutPanel controlPanel;

        /// <summary>
        /// The base constructor needs the panel, so it is created inline and read back through
        /// Control. The picker's ValueChanged is wired once, here.
        /// </summary>
        public ToolStripDateTimePicker(): base(new FlowLayoutPanel())
        {
            controlPanel = (FlowLayoutPanel)Control;
            controlPanel.BackColor = System.Drawing.Color.Transparent;
            controlPanel.Controls.Add(picker);
            picker.ValueChanged += new EventHandler(OnValueChanged);
        }

        public DateTime Value
        {
            get
            {
                return picker.Value;
            }
            set
            {
                picker.Value = value;
            }
        }

        public DateTimePickerFormat Format
        {
            get
            {
                return picker.Format;
            }
            set
            {
                picker.Format = value;
            }
        }

        public bool Checked
        {
            get
            {
                return picker.Checked;
            }
            set
            {
                picker.Checked = value;
            }
        }
        public bool ShowCheckBox
        {
            get
            {
                return picker.ShowCheckBox;
            }
            set
            {
                picker.ShowCheckBox = value;
            }
        }

        public override System.Drawing.Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                // The picker becomes 4 pixels narrower than the item and keeps its height, so a
                // width of 120 gives 116. Centring reads this.Size before base.Size is assigned,
                // so it uses the item's earlier height.
                picker.Size = new System.Drawing.Size(value.Width - 4, picker.Size.Height);
                picker.Location = new System.Drawing.Point(0, (this.Size.Height - picker.Size.Height) / 2);
                base.Size = value;
            }
        }

        [System.ComponentModel.Description("DateTimePicker value changed")]
        public event EventHandler ValueChanged;

        protected override void OnSubscribeControlEvents(Control control)
        {
            base.OnSubscribeControlEvents(control);
        }
        protected override void OnUnsubscribeControlEvents(Control control)
        {
            base.OnUnsubscribeControlEvents(control);
        }

        protected virtual void OnValueChanged(object sender, EventArgs e)
        {
            // If ValueChanged is null, then there are no 
            // subscribers to the event, and we don't want to raise it. 
            if (ValueChanged != null)
            {
                // Sends this item, not the inner picker, as sender, with the original EventArgs.
                ValueChanged(this, e);
            }
        }
    }
}
