/*
 * Holds one price guide: a make/model name, a source ID, notes and a list of dated value entries.
 * Load fills the fields from the data row and resets the cached source. The Value1–Value3 and
 * DateStamp properties read the last entry of the values list, loading it by this guide's ID when
 * first needed. GetConditionValue turns a condition score into a price by interpolating between
 * those three values, and Add appends a new entry seeded from the last one.
 */
using System;
using System.Data;
using System.Windows.Forms;

using MyGarage.DataChanged;
using MyGarage.General;
using MyGCore;

namespace MyGarage.BO
{
	internal class PriceGuide : MyGarage.BO.BusinessObject
	{
		private MyGarage.Props.PriceGuide MyProps
		{
			get { return (Props.PriceGuide)BaseProps; }
			set { BaseProps = value; }
		}

		public PriceGuide() : base()
		{
			objDC = new MyGarage.DC.PriceGuide();
			MyProps = new MyGarage.Props.PriceGuide();
		}

		public string MakeModel
		{
			get { return MyProps.MakeModel; }
			set
			{
				// The value is set into a local first because a property cannot be passed by ref;
				// the rule is then raised when the stored result is empty.
				string cleanup = "";
				SetValue(ref cleanup, value);

				MyProps.MakeModel = cleanup;

				RuleBroken("make / Model must exist", MyProps.MakeModel == "");
			}
		}

		public string ListName
		{
			get
			{
				// A source name is put in front only when the source ID is positive, giving text
				// such as "Source : Model".
				if (PriceGuideSourceID > 0)
					return Source.Name + " : " + MyProps.MakeModel;
				else
					return MyProps.MakeModel;
			}
		}

		private PriceGuideSource mobj_Source = null;
		public PriceGuideSource Source
		{
			get
			{
				// The source is loaded on first access using the ID current at that time, then
				// kept until the guide is loaded again.
				if (mobj_Source == null)
				{
					mobj_Source = new PriceGuideSource();
					mobj_Source.Load(PriceGuideSourceID);
				}

				return mobj_Source;
			}
		}

		public int PriceGuideSourceID
		{
			get { return MyProps.PriceGuideSource; }
			set 
			{ 
				SetValue(ref MyProps.PriceGuideSource, value);

				RuleBroken("Source must exist", MyProps.PriceGuideSource == 0);
			}
		}

		public string Notes
		{
			get { return MyProps.Notes; }
			set { SetValue(ref MyProps.Notes, value); }
		}

		public override string ToString()
		{
			return MakeModel;
		}

		private int mi_Condition;
		public int Condition
		{
			get
			{
				return mi_Condition;
			}
		}

		/// <summary>
		/// Scores 100, 200 and 300 return Value1, Value2 and Value3, and between them the price
		/// moves linearly. With Value1 1000, Value2 600 and score 125, the weight is 75 and the
		/// result is (1000 - 600) / 100 * 75 + 600 = 900. Any score outside 100–300 leaves both
		/// values and the weight at zero and yields 0. The score passed is kept in Condition
		/// whatever its value.
		/// </summary>
		public decimal GetConditionValue(int _Condition)
		{
			mi_Condition = _Condition;

			if (_Condition == 100)
				return Value1;

			if (_Condition == 200)
				return Value2;

			if (_Condition == 300)
				return Value3;

			decimal value1 = new decimal(0);
			decimal value2 = new decimal(0);
			int _condition = 0;

			if  ((_Condition > 100) && (_Condition < 200))
			{
				value1 = Value1;
				value2 = Value2;
				_condition = 100 - (_Condition - 100);
			}

			if  ((_Condition > 200) && (_Condition < 300))
			{
				value1 = Value2;
				value2 = Value3;
				_condition = 100 - (_Condition - 200);
			}

			decimal total = (value1 - value2) / 100 * _condition + value2;

			return total;
		}

		public override void Load(int i_Index)
		{
			DataRow obj_DR = objDC.Fetch(i_Index);

			// This is set before the fetch result is checked, so when no row comes back the object
			// stays flagged for deletion.
			DeleteOnSave = true;

			if (obj_DR != null)
			{
				ID = obj_DR["PriceGuideID"].GetField_Int32();
				MakeModel = obj_DR["MakeModel"].GetField_String();
				Notes = obj_DR["Notes"].GetField_String();
				PriceGuideSourceID = obj_DR["PriceGuideSource"].GetField_Int32();
				// Cleared after the new source ID is set, so the next Source access loads the
				// matching source.
				mobj_Source = null;
				DeleteOnSave = obj_DR["Deleted"].GetField_Bool();

				BeginEdit();
			}
		}

		public void LoadWithValues(int i_Index, bool IncludeValues)
		{
			Load(i_Index);

			// Values are loaded with the same index as the guide itself.
			if (IncludeValues)
				mobj_Values.Load(i_Index);
		}

		private PriceGuideValues mobj_Values = new PriceGuideValues();
		public PriceGuideValues Values
		{
			get
			{
				return mobj_Values;
			}
		}

		public MyGarage.BO.PriceGuideValue Add()
		{
			MyGarage.BO.PriceGuideValue item = new PriceGuideValue();

			item.PriceGuideID = ID;
			item.DateStamp = DateTime.Now;

			// A new entry copies the three values of the current last entry, or keeps its own
			// defaults when the list is empty.
			if (mobj_Values.Count > 0)
			{
				item.Value1 = mobj_Values[mobj_Values.Count - 1].Value1;
				item.Value2 = mobj_Values[mobj_Values.Count - 1].Value2;
				item.Value3 = mobj_Values[mobj_Values.Count - 1].Value3;
			}

			mobj_Values.Add(item);

			return item;
		}

		public DataGridViewRow DataGridViewRow(DataGridView dGrid)
		{
			DataGridViewRow r = new DataGridViewRow();

			r.CreateCells(dGrid);

			r.SetValues (ID, 
				MakeModel,
				Source);

			return r;
		}

		public decimal Value1
		{
			get
			{
				// The last entry in the list is taken as the current one; with no entries the
				// value is 0.
				if (CheckLoaded())
					return Values[Values.Count-1].Value1;
				else
					return new decimal(0);
			}
		}

		public decimal Value2
		{
			get
			{
				if (CheckLoaded())
					return Values[Values.Count-1].Value2;
				else
					return new decimal(0);
			}
		}

		public decimal Value3
		{
			get
			{
				if (CheckLoaded())
					return Values[Values.Count-1].Value3;
				else
					return new decimal(0);
			}
		}

		public DateTime DateStamp
		{
			get
			{
				// With no entries the current time is returned.
				if (CheckLoaded())
					return Values[Values.Count-1].DateStamp;
				else
					return DateTime.Now;
			}
		}

		private bool CheckLoaded()
		{
			// When the list is empty it calls Load again on every call, so a guide with no values
			// repeats the load each time a value is read.
			if (mobj_Values.Count > 0)
				return true;
			else
			{
				mobj_Values.Load(ID);

				return mobj_Values.Count > 0;
			}
		}
 	}
}
