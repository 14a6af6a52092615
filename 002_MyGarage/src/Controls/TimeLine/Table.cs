using System;
using System.Windows.Forms;
using MyGarage.Controls.Window;
using MyGarage.DataChanged;

namespace MyGarage.Controls.TimeLine
{
    /// <summary>
    /// The time line chart: a year scale, a row per vehicle and the colour key, all starting at
    /// the earliest date of the vehicles. Changes made from a row are passed on by OnDataChanged.
    /// </summary>
    public class Table : UserControl
    {
        public event OnDataChanged_EventHandler OnDataChanged;
        private RO.Vehicles mobj_Cars;

        public Table()
        {
            AutoScroll = true;
        }

        internal RO.Vehicles Cars
        {
            get { return mobj_Cars; }
            set
            {
                mobj_Cars = value;
                BuildRows();
            }
        }

        private void BuildRows()
        {
            SuspendLayout();
            Controls.Clear();
            if (mobj_Cars != null)
            {
                DateTime dt_Start = DateTime.Now;
                float f_Caption = 100;
                foreach (RO.Vehicle o_Car in mobj_Cars)
                {
                    foreach (DateTime dt in new DateTime[] { o_Car.DateBuilt, o_Car.RegistrationDate, o_Car.DatePurchased })
                        if (dt.Year > 1900 && dt < dt_Start) dt_Start = dt;
                }
                dt_Start = new DateTime(dt_Start.Year, 1, 1);

                TableRow o_Scale = NewRow(TableRowTypes.SCALE, dt_Start);
                foreach (RO.Vehicle o_Car in mobj_Cars)
                {
                    TableRow o_Row = NewRow(TableRowTypes.CAR, dt_Start);
                    o_Row.Car = o_Car;
                    f_Caption = Math.Max(f_Caption, o_Row.CaptionLength);
                }
                NewRow(TableRowTypes.KEY, dt_Start);
                foreach (TableRow o_Row in Controls)
                    o_Row.CaptionSpace = f_Caption;
            }
            ResumeLayout();
            foreach (TableRow o_Row in Controls)
                o_Row.Refresh();
        }

        /// <summary>
        /// Rows are docked to the top in the order they are made.
        /// </summary>
        private TableRow NewRow(TableRowTypes _Type, DateTime _Start)
        {
            TableRow o_Row = new TableRow(_Type);
            o_Row.ChartStartDate = _Start;
            o_Row.Dock = DockStyle.Top;
            // Only a car's row opens its vehicle; the scale and key rows take no clicks.
            o_Row.Enabled = _Type == TableRowTypes.CAR;
            o_Row.OnDataChanged += new OnDataChanged_EventHandler(Row_OnDataChanged);
            Controls.Add(o_Row);
            Controls.SetChildIndex(o_Row, 0);
            return o_Row;
        }

        private void Row_OnDataChanged(object source, DCItems DCItems)
        {
            if (OnDataChanged != null) OnDataChanged(this, DCItems);
        }

        /// <summary>
        /// A changed, added or deleted vehicle redraws the chart.
        /// </summary>
        public void UpdateFromDataChanged(DCItems DCItems)
        {
            foreach (DCItem o_Item in DCItems)
            {
                if (o_Item.ChangeType == DataChangeTypes.Car || o_Item.ChangeType == DataChangeTypes.Owner)
                {
                    if (mobj_Cars != null)
                    {
                        mobj_Cars.Load();
                        BuildRows();
                    }
                    return;
                }
            }
        }
    }
}
