/*
 * Builds a report into a grid under a title label and a headings label, and prints it page by
 * page. ShowReport clears the grid and lets one builder per report kind set the title, headings,
 * columns and rows, often ending with a Total row; it then sizes the columns. Print hands the grid
 * to a PrintDocument whose PrintPage draws from it. mi_PrintRow carries the next row from one page
 * to the next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MyGarage.BO;
using MyGarage.Reps;

namespace MyGarage.Controls.Window
{
	/// <summary>
	/// Shows one report on screen: its title, its heading lines and a table of its rows, with a
	/// total where the report has amounts.
	/// </summary>
	internal class ReportView : UserControl
	{
		private Label lbl_Title;
		private Label lbl_Headings;
		private DataGridView grd;

		public ReportView()
		{
			lbl_Title = new Label { Dock = DockStyle.Top, Height = 30, Font = new Font(FontFamily.GenericSansSerif, 14F, FontStyle.Bold) };
			lbl_Headings = new Label { Dock = DockStyle.Top, AutoSize = true };
			grd = new DataGridView
			{
				Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
				RowHeadersVisible = false, BackgroundColor = SystemColors.Window
			};
			// The fill control is added first and the top-docked labels after it, so the title
			// ends up at the very top, the headings under it, and the grid in the space left.
			Controls.Add(grd);
			Controls.Add(lbl_Headings);
			Controls.Add(lbl_Title);
			BackColor = Color.White;
		}

		/// <summary>
		/// Prints what the view shows through the print dialog.
		/// </summary>
		public void Print()
		{
			using (System.Drawing.Printing.PrintDocument oDoc = new System.Drawing.Printing.PrintDocument { DocumentName = Title })
			using (PrintDialog dlg = new PrintDialog { Document = oDoc, UseEXDialog = true })
			{
				// Reset so that every print starts with the title page, also after an earlier
				// print.
				mi_PrintRow = -1;
				oDoc.PrintPage += PrintPage;
				// With no printer the host's answer is shown, and the program goes on.
				if (dlg.ShowDialog(this) == DialogResult.OK)
					try { oDoc.Print(); }
					catch (System.Drawing.Printing.InvalidPrinterException ex) { MessageBox.Show(this, ex.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
			}
		}

		/// <summary>
		/// Next grid row to print; -1 means the title and headings are still to be drawn.
		/// </summary>
		private int mi_PrintRow = -1;

		/// <summary>
		/// One page: the title and heading lines on the first, then the column names and as many
		/// rows as fit, each column as wide as its share of the grid.
		/// </summary>
		internal void PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			RectangleF r = e.MarginBounds;
			float y = r.Top;
			if (mi_PrintRow < 0)
			{
				e.Graphics.DrawString(Title, lbl_Title.Font, Brushes.Black, r.Left, y);
				y += lbl_Title.Font.GetHeight(e.Graphics) * 1.5f;
				e.Graphics.DrawString(HeadingText, Font, Brushes.Black, new RectangleF(r.Left, y, r.Width, r.Height));
				y += e.Graphics.MeasureString(HeadingText, Font, (int)r.Width).Height;
				mi_PrintRow = 0;
			}
			// Each line is the font's height plus 2 units. f_Grid is the sum of the on-screen
			// column widths.
			float f_Line = Font.GetHeight(e.Graphics) + 2, f_Grid = 0;
			foreach (DataGridViewColumn oColumn in grd.Columns) f_Grid += oColumn.Width;
			// Each column's left edge: the page's width shared in proportion to the grid's columns.
			float[] a_Left = new float[grd.Columns.Count + 1];
			a_Left[0] = r.Left;
			// For example, a page 600 wide with columns 100 and 200 wide gives f_Grid 300 and
			// edges at Left, Left+200 and Left+600.
			for (int c = 0; c < grd.Columns.Count; c++) a_Left[c + 1] = a_Left[c] + r.Width * grd.Columns[c].Width / f_Grid;
			// The column names in the font the grid measured its widths in, so that they fit.
			for (int c = 0; c < grd.Columns.Count; c++)
				e.Graphics.DrawString(grd.Columns[c].HeaderText, Font, Brushes.Black, new RectangleF(a_Left[c], y, a_Left[c + 1] - a_Left[c], f_Line));
			// The column names are repeated at the top of every page.
			y += f_Line;
			// A row is printed only if its whole line still fits above the bottom margin. The row
			// counter keeps its place for the next page.
			for (; mi_PrintRow < grd.Rows.Count && y + f_Line <= r.Bottom; mi_PrintRow++, y += f_Line)
				for (int c = 0; c < grd.Columns.Count; c++)
					e.Graphics.DrawString(Convert.ToString(grd.Rows[mi_PrintRow].Cells[c].FormattedValue), Font, Brushes.Black, new RectangleF(a_Left[c], y, a_Left[c + 1] - a_Left[c], f_Line));
			// Another page is asked for while rows remain. The next call starts from mi_PrintRow
			// without drawing the title.
			e.HasMorePages = mi_PrintRow < grd.Rows.Count;
		}

		public string Title { get { return lbl_Title.Text; } }
		public string HeadingText { get { return lbl_Headings.Text; } }
		public DataGridView Grid { get { return grd; } }

		/// <summary>
		/// Builds the report. Returns false when there is nothing to show (a cancelled choice).
		/// </summary>
		public bool ShowReport(REPORT_DEFINITION _Which, object[] _Parameters)
		{
			// Both columns and rows are cleared, since each report kind adds its own columns.
			grd.Columns.Clear();
			grd.Rows.Clear();
			lbl_Headings.Text = "";
			switch (_Which)
			{
				case REPORT_DEFINITION.CAR_LIST: CarList(); break;
				case REPORT_DEFINITION.CAR_HISTORY: CarHistory(IntParameter(_Parameters)); break;
				case REPORT_DEFINITION.CAR_DETAIL: CarDetail(IntParameter(_Parameters)); break;
				case REPORT_DEFINITION.FUEL_REPORT: FuelReport(_Parameters); break;
				case REPORT_DEFINITION.VED_PURCHASES: VEDPurchases(); break;
				case REPORT_DEFINITION.TASK_JOBSHEET: JobSheet(IntParameter(_Parameters)); break;
				case REPORT_DEFINITION.EXPENDITURE_BWTWEEN_DATES:
					// Expenditures given as the first parameter are used as they are. Otherwise
					// the popup asks, and cancelling it ends with false.
					Expenditures oExpenditures = _Parameters != null && _Parameters.Length > 0 ? _Parameters[0] as Expenditures : null;
					if (oExpenditures == null) oExpenditures = AskExpenditure();
					if (oExpenditures == null) return false;
					Expenditure(oExpenditures);
					break;
				default:
					// An unknown report kind shows nothing.
					return false;
			}
			// Sized once the rows are in: under Mono the automatic sizing left the last row added out.
			grd.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
			return true;
		}

		private static int IntParameter(object[] _Parameters)
		{
			// Only a boxed int counts; a missing, null or differently typed first parameter gives
			// 0.
			return _Parameters != null && _Parameters.Length > 0 && _Parameters[0] is int ? (int)_Parameters[0] : 0;
		}

		private void Columns(params string[] _Names)
		{
			// The column name is the text with its spaces removed.
			foreach (string s in _Names) grd.Columns.Add(s.Replace(" ", ""), s);
		}

		private void Total(decimal _Total, int i_Column)
		{
			// Every other cell of the total row stays empty. Each caller puts the total under
			// column 4.
			object[] a_Row = new object[grd.Columns.Count];
			a_Row[0] = "Total";
			a_Row[i_Column] = _Total.ToString("C");
			grd.Rows.Add(a_Row);
		}

		private void CarList()
		{
			lbl_Title.Text = "Vehicle List";
			Columns("Registration", "Vehicle", "Purchased", MyGCore.LabelText.Odometer, MyGCore.LabelText.MOT + " Due", MyGCore.LabelText.Tax + " Due", "Insurance Due", "Status");
			// Rows come from the cached list of all vehicles.
			foreach (RO.Vehicle oCar in General.CacheData.Instance.ROAllVehicles)
			{
				// Deleted vehicles are left out. A sold vehicle shows Sold whatever its legal
				// status.
				if (oCar.IsDeleted) continue;
				grd.Rows.Add(oCar.Registration, oCar.MakeModel, DateText(oCar.DatePurchased), oCar.CurrentMilage,
					DateText(oCar.MOTDue), DateText(oCar.TaxDue), DateText(oCar.InsuranceDue), oCar.Sold ? "Sold" : (oCar.IsLegal ? "Legal" : "Not legal"));
			}
		}

		private void CarHistory(int i_CarID)
		{
			RO.Vehicle oCar = General.CacheData.Instance.get_ROVehicle(i_CarID);
			lbl_Title.Text = "Vehicle History - " + oCar.Description;
			Columns("Date", "Subject", "Status", MyGCore.LabelText.Odometer, "Cost");
			Tasks oTasks = new Tasks();
			oTasks.Load(i_CarID, PARENT_TYPES.PARENT_TYPE_VEHICLE);
			// Tasks are listed oldest first.
			oTasks.Sort((_A, _B) => _A.DateStamp.CompareTo(_B.DateStamp));
			decimal d_Total = 0;
			foreach (BO.Task oTask in oTasks)
			{
				decimal d_Cost = oTask.Costs.Total;
				// A step's costs count only when their total is above 0. For example, a task with
				// costs of 100 and steps with 20 and 0 shows 120, and the same 120 goes into the
				// running total.
				foreach (BO.Task oStep in oTask.TaskSteps)
					if (oStep.Costs.Total > 0) d_Cost += oStep.Costs.Total;
				d_Total += d_Cost;
				grd.Rows.Add(DateText(oTask.DateStamp), oTask.Subject, oTask.StatusText, oTask.Milage, d_Cost.ToString("C"));
			}
			Total(d_Total, 4);
		}

		private void CarDetail(int i_CarID)
		{
			PrintVehicles oVehicles = new PrintVehicles();
			oVehicles.Load(i_CarID);
			// Only the first loaded vehicle is shown.
			BO.Vehicle oCar = oVehicles[0];
			lbl_Title.Text = "Vehicle Detail - " + oCar.Description;
			Columns("Item", "Value");
			string[,] a_Items = {
				{ "Make", oCar.Make }, { "Model", oCar.Model }, { "Registration", oCar.Registration }, { "VIN", oCar.VIN },
				{ "Colour", oCar.Colour }, { "Engine size", oCar.EngineSize.ToString() }, { "Fuel", oCar.FuelTypeText },
				{ "Built", DateText(oCar.DateBuilt) }, { "Registered", DateText(oCar.RegistrationDate) },
				{ "Purchased", DateText(oCar.DatePurchased) }, { "Price paid", oCar.AmountPaid.ToString("C") },
				{ MyGCore.LabelText.Odometer, oCar.CurrentMilage + " " + oCar.DistanceText },
				{ MyGCore.LabelText.MOT + " due", DateText(oCar.MOTDue) }, { MyGCore.LabelText.Tax + " due", DateText(oCar.TaxDue) },
				{ "Insurance due", DateText(oCar.InsuranceDue) }, { "Notes", oCar.Notes } };
			for (int i = 0; i < a_Items.GetLength(0); i++)
				grd.Rows.Add(a_Items[i, 0], a_Items[i, 1]);
		}

		/// <summary>
		/// Fuel purchases, of the filter given or of every vehicle.
		/// </summary>
		private void FuelReport(object[] _Parameters)
		{
			BO.Filter.Filter oFilter = _Parameters != null && _Parameters.Length > 0 ? _Parameters[0] as BO.Filter.Filter : null;
			Fuels oFuels = new Fuels();
			if (oFilter != null) oFuels.Filter = oFilter;
			oFuels.Load();
			lbl_Title.Text = "Fuel Purchases";
			// The filter's name is shown only when it has one.
			if (oFilter != null && oFilter.Name != "") lbl_Headings.Text = "Filter: " + oFilter.Name;
			Columns("Date", "Vehicle", "Quantity", "Price", "Amount", MyGCore.LabelText.Odometer, "Filling Station");
			decimal d_Total = 0;
			foreach (BO.Fuel oFuel in oFuels)
			{
				// TotalAmount is summed as a decimal for the Total row and shown on each row in
				// currency format.
				d_Total += (decimal)oFuel.TotalAmount;
				grd.Rows.Add(DateText(oFuel.DateStamp), oFuel.CarDescription, oFuel.Report_Amount.ToString("0.00"), oFuel.Report_Price.ToString("0.000"),
					oFuel.TotalAmount.ToString("C"), oFuel.Milage, oFuel.FillingStation);
			}
			Total(d_Total, 4);
		}

		private void VEDPurchases()
		{
			lbl_Title.Text = MyGCore.LabelText.Tax + " Purchases";
			Columns("Vehicle", "Type", "Valid From", "Valid To", "Cost", "Purchased From");
			VEDRecords oRecords = new VEDRecords();
			oRecords.Load();
			decimal d_Total = 0;
			foreach (BO.VEDRecord oRecord in oRecords)
			{
				d_Total += oRecord.Cost;
				// Each record's vehicle description comes from the cached vehicle list.
				grd.Rows.Add(General.CacheData.Instance.get_ROVehicle(oRecord.CarID).Description, oRecord.TypeText, DateText(oRecord.DateValidFrom),
					DateText(oRecord.DateFinished), oRecord.Cost.ToString("C"), oRecord.PurchasedFrom);
			}
			Total(d_Total, 4);
		}

		private void JobSheet(int i_TaskID)
		{
			Reps.JobSheet oSheet = new Reps.JobSheet();
			oSheet.Load(i_TaskID);
			oSheet.IncludeCosts = true;
			oSheet.IncludeSteps = true;
			lbl_Title.Text = "Job Sheet - " + oSheet.Subject;
			// The headings show the vehicle on one line, and the start date and status on the
			// next.
			lbl_Headings.Text = oSheet.CarDescription + Environment.NewLine + "Started " + oSheet.DateStarted + "   " + oSheet.Status;
			Columns("Part", "Date", "Description", "Status", "Amount");
			// Steps carry no amount and add nothing to the total; only the task's costs are
			// summed.
			foreach (BO.Task oStep in oSheet.TaskSteps)
				grd.Rows.Add("Step", DateText(oStep.DateStamp), oStep.Subject, oStep.StatusText, "");
			decimal d_Total = 0;
			foreach (BO.Cost oCost in oSheet.TaskCosts)
			{
				d_Total += oCost.Amount;
				grd.Rows.Add("Cost", DateText(oCost.DateStamp), oCost.Item, "", oCost.Amount.ToString("C"));
			}
			Total(d_Total, 4);
		}

		/// <summary>
		/// The expenditure report's choices, from its popup; null when cancelled.
		/// </summary>
		private static Expenditures AskExpenditure()
		{
			using (Forms.Popup.Rep_Expenditure frm = new Forms.Popup.Rep_Expenditure())
			{
				// Cancelling the popup returns null, which ShowReport turns into false.
				if (frm.ShowDialog() != DialogResult.OK) return null;
				Expenditures oExp = new Expenditures();
				oExp.StartDate = frm.DateFrom;
				oExp.EndDate = frm.DateTo;
				oExp.IncludeFuelPurchases = frm.IncludeFuel;
				oExp.IncludeTasks = frm.IncludeTasks;
				oExp.IncludeInsurance = frm.IncludeInsurance;
				oExp.IncludePreviousOwners = frm.IncludePreviousOwners;
				oExp.IncludeVED = frm.IncludeVED;
				oExp.ShowTaskBreakdown = frm.ShowTaskBreakdown;
				oExp.IncludeOtherCosts = frm.IncludeOtherVehicleCosts;
				oExp.IncludeNonVehicleCost = frm.IncludeNonVehicleCosts;
				oExp.SelectionType = (ExpenCarSelectionType)frm.CarSelectionMethod;
				// A specific-car choice keeps the car's ID; any other choice keeps the chosen car
				// filter's ID.
				oExp.SelectionID = oExp.SelectionType == ExpenCarSelectionType.SpecificCar ? frm.CarID : frm.CarFilterID;
				return oExp;
			}
		}

		private void Expenditure(Expenditures _Expenditures)
		{
			// The headings and items read below are taken after this Load.
			_Expenditures.Load();
			lbl_Title.Text = "Expenditure";
			List<string> o_Lines = new List<string>();
			foreach (Heading oHeading in _Expenditures.Headings) o_Lines.Add(oHeading.Text);
			lbl_Headings.Text = string.Join(Environment.NewLine, o_Lines.ToArray());
			Columns("Date", "Type", "Description", "Vehicle", "Amount", MyGCore.LabelText.Odometer);
			decimal d_Total = 0;
			foreach (ExpendItem oItem in _Expenditures)
			{
				d_Total += oItem.Amount;
				// An odometer reading of 0 or less shows as an empty cell.
				grd.Rows.Add(DateText(oItem.DateStamp), oItem.ExpenditureTypeString, oItem.Description, oItem.CarDescription, oItem.Amount.ToString("C"), oItem.Mileage > 0 ? (object)oItem.Mileage : "");
			}
			Total(d_Total, 4);
		}

		private static string DateText(DateTime _Date)
		{
			// A year of 1900 or earlier stands for no date and gives empty text; for example, 1
			// January 1900 shows as nothing.
			return _Date.Year <= 1900 ? "" : _Date.ToString(Constants.FORMAT_DATE);
		}
	}
}
