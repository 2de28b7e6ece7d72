/*
 * Fills this text box's autocomplete suggestions from one column of the rows in a BindingSource.
 * When the control is created it subscribes to the source's ListChanged event and builds the
 * suggestions once. Each later list change rebuilds them in full. Both properties must be set
 * before the control is created, because the subscription is made only there.
 */
namespace NorbeZa.Clinic.GUI.CustomControls
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    internal class DBAutoCompleteTextBox : TextBox
    {
        private BindingSource _AutoCompleteDataSource;
        private string _AutoCompleteFieldName;

        [DefaultValue((string)null), Category("Misc"), Description("DataSource for AutoComplete action")]
        public BindingSource AutoCompleteDataSource
        {
            get
            {
                return this._AutoCompleteDataSource;
            }
            set
            {
                this._AutoCompleteDataSource = value;
            }
        }

        [Description("DataSource for AutoComplete action"), DefaultValue((string)null), Category("Misc")]
        public string AutoCompleteFieldName
        {
            get
            {
                return this._AutoCompleteFieldName;
            }
            set
            {
                this._AutoCompleteFieldName = value;
            }
        }

        protected void FillAutoCompleteSource()
        {
            // A null or empty source leaves AutoCompleteCustomSource untouched, so clearing the
            // list keeps the previous suggestions.
            if ((this._AutoCompleteDataSource != null) && (this._AutoCompleteDataSource.List.Count > 0))
            {
                AutoCompleteStringCollection values = new AutoCompleteStringCollection();
                foreach (object item in this._AutoCompleteDataSource.List)
                {
                    // Only DataRowView items contribute. Other item types are skipped, and rows
                    // whose field is DBNull add nothing.
                    if (item is DataRowView)
                    {
                        DataRowView view = (DataRowView)item;
                        if (!view.Row.IsNull(this.AutoCompleteFieldName))
                        {
                            values.Add(view.Row[this.AutoCompleteFieldName].ToString());
                        }
                    }
                }
                // A new collection replaces the old one rather than adding to it, so repeated list
                // changes do not pile up entries from earlier fills.
                this.AutoCompleteCustomSource = values;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (this._AutoCompleteDataSource != null)
            {
                this._AutoCompleteDataSource.ListChanged += new ListChangedEventHandler(this.OnAutoCompleteDataSource_ListChanged);
                this.FillAutoCompleteSource();
            }
        }

        protected void OnAutoCompleteDataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                this.FillAutoCompleteSource();
            }
            catch (Exception)
            {
                // A failed fill is retried once through Invoke, which runs it on the thread that
                // owns the control's handle. An exception there propagates to whoever raised
                // ListChanged.
                base.Invoke(new Action(this.FillAutoCompleteSource));
            }
        }
    }
}
