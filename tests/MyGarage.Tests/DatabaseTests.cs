using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using MyGarage.DC;
using Xunit;

namespace MyGarage.Tests
{
    /// <summary>
    /// The program's data access (DBConnection, dc_Base, DC.Picture) against the SQL Server stand-in.
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// All tests share DBConnection.Instance, so rows one test writes stay visible to the
        /// others; each test counts only rows it can tell apart as its own.
        /// </summary>
        private static DBConnection Db { get { return DBConnection.Instance; } }

        private static Bitmap Picture(Color colour)
        {
            Bitmap b = new Bitmap(8, 8);
            using (Graphics g = Graphics.FromImage(b)) g.Clear(colour);
            return b;
        }

        [Fact]
        public void A_picture_saved_through_its_DC_class_comes_back_with_every_column_type()
        {
            DC.Picture dc = new DC.Picture();
            Props.Pictures props = new Props.Pictures
            {
                ParentID = 987641, ParentType = PARENT_TYPES.PARENT_TYPE_GALLERY, Caption = "Front view",
                Notes = "Taken at the show", ImageDate = new DateTime(2009, 5, 17, 14, 30, 5), LinkToFile = false,
                ExcludeRandom = true, Sequence = 20, MainImage = Picture(Color.Red), Thumbnail = Picture(Color.Blue)
            };
            int first = dc.AddNew(props);
            int second = dc.AddNew(props);
            Assert.True(first > 0);
            // Both rows are added from the same props, so consecutive identities are expected: no
            // other insert may land between the two AddNew calls.
            Assert.Equal(first + 1, second);

            // Parent 987641 appears nowhere else in these tests, so a count of 2 means just the
            // two inserts above.
            DataTable rows = dc.FetchIDs(987641, PARENT_TYPES.PARENT_TYPE_GALLERY);
            Assert.Equal(2, rows.Rows.Count);
            // Both rows have Sequence 20, so which row comes first depends on how FetchIDs orders
            // rows with equal sequence.
            DataRow row = rows.Rows[0];
            // The ID column must come back as Int32; a boxed wider integer would not equal the int
            // from AddNew.
            Assert.IsType<int>(row["ImageID"]);
            Assert.Equal(first, row["ImageID"]);
            Assert.Equal("Front view", row["Caption"]);
            Assert.Equal("Taken at the show", row["Notes"]);
            Assert.Equal(new DateTime(2009, 5, 17, 14, 30, 5), row["ImageDate"]);
            Assert.Equal(true, row["ExcludeRandom"]);
            Assert.Equal(false, row["LinkToFile"]);
            Assert.Equal(20, row["Sequence"]);
            Assert.Equal((int)PARENT_TYPES.PARENT_TYPE_GALLERY, row["ParentType"]);
            Image thumb = MyGCore.DBFunctions.GetField_Image(row["Thumbnail"]);
            Assert.Equal(8, thumb.Width);
            // The main image is not in the list fetch and is read separately, by ID.
            Assert.IsType<byte[]>(dc.Fetch_MainImage(first)["MainImage"]);

            // Soft delete hides the row from the list and undelete brings it back.
            dc.Delete(first);
            Assert.Equal(1, dc.FetchIDs(987641, PARENT_TYPES.PARENT_TYPE_GALLERY).Rows.Count);
            dc.UnDelete(first);
            Assert.Equal(2, dc.FetchIDs(987641, PARENT_TYPES.PARENT_TYPE_GALLERY).Rows.Count);
        }

        [Fact]
        public void Money_float_real_bigint_and_text_parameters_read_back_equal()
        {
            // Each parameter type is chosen to test one mapping: Money to decimal, Float to
            // double, Real to float, BigInt to long and NText to a non-ASCII string.
            SqlCommand insert = new SqlCommand("INSERT into Cars (Make,Model,AmountPaid,BHP,FuelTankCapacity,CurrentMilage,Notes,Sold,DatePurchased) values (@Make,@Model,@AmountPaid,@BHP,@FuelTankCapacity,@CurrentMilage,@Notes,@Sold,@DatePurchased)");
            insert.Parameters.Add(new SqlParameter("@Make", SqlDbType.NVarChar) { Value = "Rover" });
            insert.Parameters.Add(new SqlParameter("@Model", SqlDbType.NVarChar) { Value = "P6 3500" });
            insert.Parameters.Add(new SqlParameter("@AmountPaid", SqlDbType.Money) { Value = 1234.56m });
            insert.Parameters.Add(new SqlParameter("@BHP", SqlDbType.Float) { Value = 143.5 });
            insert.Parameters.Add(new SqlParameter("@FuelTankCapacity", SqlDbType.Real) { Value = 55.5f });
            insert.Parameters.Add(new SqlParameter("@CurrentMilage", SqlDbType.BigInt) { Value = 98765L });
            insert.Parameters.Add(new SqlParameter("@Notes", SqlDbType.NText) { Value = "Restored, £ and ü kept" });
            insert.Parameters.Add(new SqlParameter("@Sold", SqlDbType.Bit) { Value = true });
            insert.Parameters.Add(new SqlParameter("@DatePurchased", SqlDbType.DateTime) { Value = new DateTime(1999, 12, 31) });
            int id = Db.WriteData(insert);
            Assert.True(id > 0);

            DataRow row = Db.FetchDataRowFromTable("*", "Cars", "CarID", id);
            // Assert.Equal compares against the boxed value, so AmountPaid must come back as
            // decimal, not double.
            Assert.Equal(1234.56m, row["AmountPaid"]);
            Assert.Equal(143.5, row["BHP"]);
            // A Real column reads back as float; 55.5 is exact in binary, so widening it to double
            // still gives exactly 55.5.
            Assert.Equal(55.5, Convert.ToDouble(row["FuelTankCapacity"]));
            Assert.Equal(98765L, row["CurrentMilage"]);
            Assert.Equal("Restored, £ and ü kept", row["Notes"]);
            Assert.Equal(true, row["Sold"]);
            // Columns left out of the insert take their defaults: Deleted is false and DateSold is
            // DBNull.
            Assert.Equal(false, row["Deleted"]);
            Assert.Equal(DBNull.Value, row["DateSold"]);
            Assert.Equal(1999, MyGCore.DBFunctions.GetField_DateTime(row["DatePurchased"]).Year);
            // COUNT returns int, so callers may unbox it straight to int.
            Assert.IsType<int>(Db.FetchDataRow("Select count(CarID) from Cars where deleted = 0")[0]);
        }

        [Fact]
        public void Rollback_undoes_a_write_and_commit_keeps_it()
        {
            int id = Db.WriteData("INSERT into Gallery (Name) values ('Before')");
            Db.BeginTrans();
            // id is an int, so concatenating it needs no quoting.
            Db.WriteData("update Gallery set Name = 'During' where GalleryID = " + id);
            Db.Rollback();
            Assert.Equal("Before", Db.FetchDataRow("select Name from Gallery where GalleryID = " + id)["Name"]);

            Db.BeginTrans();
            Db.WriteData("update Gallery set Name = 'After' where GalleryID = " + id);
            Db.CommitTrans();
            Assert.Equal("After", Db.FetchDataRow("select Name from Gallery where GalleryID = " + id)["Name"]);
        }

        [Fact]
        public void Bad_sql_gives_a_null_result_and_the_connection_stays_usable()
        {
            Assert.Null(Db.FetchDataTable("Select CarID From Cars  where  order by Make, Model desc"));
            Assert.Null(Db.FetchDataRow("select nothing from NoSuchTable"));
            Assert.NotNull(Db.FetchDataTable("select CarID from Cars"));
        }

        [Fact]
        public void The_TSql_the_program_sends_runs_as_SQL_Server_would_run_it()
        {
            int car = Db.WriteData("INSERT into Cars (Make,Model,Registration) values ('Austin','Healey','AH 100')");
            // mileage / 100 gives the day: 100 gives 2010-06-01, 300 gives 06-03 and 200 gives
            // 06-02, all at midnight.
            foreach (int mileage in new[] { 100, 300, 200 })
                Db.WriteData("INSERT into Fuel (CarID,Milage,DateStamp,Litres,Price,FuelTypeID) values (" + car + "," + mileage + ",'2010-06-0" + (mileage / 100) + " 00:00:00.000',40,1.1,1)");

            // TOP n
            Assert.Equal(300, Db.FetchDataRow("Select TOP 1 Milage from Fuel where deleted=0 AND CarID=" + car + " Order by Milage desc")["Milage"]);
            // string +
            Assert.Equal("Austin Healey AH 100", Db.FetchDataRow("Select [Make] + ' ' + [Model] + ' ' + [Registration] as Description From Cars where CarID = " + car)["Description"]);
            // CONVERT(DATETIME, 'yyyy-MM-dd', 102): a row at midnight on the end day is inside BETWEEN
            DataTable between = Db.FetchDataTable("select FuelID from Fuel where CarID = " + car + " AND DateStamp BETWEEN CONVERT(DATETIME, '2010-06-02', 102) AND CONVERT(DATETIME, '2010-06-03', 102)");
            // The 200 row (06-02) and the 300 row (exactly 06-03 00:00) are inside the range; the
            // 06-01 row is not.
            Assert.Equal(2, between.Rows.Count);
            // a number run into a keyword
            Assert.Equal(3, Db.FetchDataTable("select FuelID from Fuel where CarID = " + car + "order by Milage").Rows.Count);
        }
    }
}
