using System.Windows.Forms;
using MyGarage.RO;
using MyGarage.General;
using MyGarage.Controls;

namespace MyGarage.Controls.Combos
{
	/// <summary>
	/// 
	/// Summary description for cbo_Vehicles.
	/// 
	/// </summary>
	
	#region Class cbo_Vehicles
	
	internal class cbo_Vehicles : cbo_Base
	{
		#region Constructor
		/// <summary>
		/// 
		/// Constructor which loads the combo items from the cached vehicle list,
		/// current vehicles first, then sold vehicles
		/// 
		/// </summary>
		public cbo_Vehicles()
		{
			// Sorted stays false so the heading rows remain above the vehicles they introduce.
			this.Items.Clear();
			this.Sorted = false;

            bool FirstPass = false;
			foreach(RO.Vehicle _Car in CacheData.Instance.ROCurrentVehicles)
			{
				if (!_Car.Sold)
				{
					if (!FirstPass)
                    {
                        // Heading and blank rows have ID 0, which the SelectedIndex override uses
                        // to skip them.
                        Items.Add(new ComboItem("++ Current Vechicles ++", 0, null));
                    }
                    FirstPass = true;
					
					Items.Add(new ComboItem(_Car.ToString(), _Car.ID, _Car));
				}
			}

			FirstPass = false;
			foreach (RO.Vehicle _Car in CacheData.Instance.ROCurrentVehicles)
			{
				if (_Car.Sold)
				{
					if (!FirstPass) 
                    {
                        // The blank row spaces the sold group from the current one; it is added
                        // only when at least one sold vehicle exists.
                        Items.Add(new ComboItem("", 0, null));
                        Items.Add(new ComboItem("++ Sold Vechicles ++", 0, null));
                    }
                    FirstPass = true;

					Items.Add(new ComboItem(_Car.ToString(), _Car.ID, _Car));
				}
			}
		}
		#endregion Constructor
		
		#region SelectedVehicle / Property
		/// <summary>
		/// Gets the vehicle the user has selected
		/// </summary>
		public MyGarage.RO.Vehicle SelectedVehicle
		{
			get 
			{
				// Reassigning the index moves a selection that rests on a heading row to the next
				// vehicle row.
				this.SelectedIndex = this.SelectedIndex;
				if (this.SelectedIndex >= 0)  
				{
					ComboItem _Item = (ComboItem) this.SelectedItem;
					return (RO.Vehicle) _Item.Tag;
				}
				else
				{
					// With nothing selected an empty vehicle is returned instead of null.
					return new RO.Vehicle();
				}
			}
			set 
			{
				foreach(ComboItem _Item in this.Items)
				{
					// The first item with the ID wins: for an empty vehicle, the current group's
					// heading, which steps on to the first current car.
					if (_Item.ID == value.ID)
					{
						this.SelectedItem = _Item;
						break;
					}
				}
			}
		}

		public void SetFromID(int ID)
		{
			foreach (ComboItem _Item in this.Items)
			{
				if (_Item.ID == ID)
				{
					this.SelectedItem = _Item;
				}
			}
		}
		#endregion SelectedVehicle / Property

		#region Over-ride SelectedIndex
		public override int SelectedIndex
		{
			get 
			{
				return base.SelectedIndex;
			}
			set 
			{				
				int i_NewIdx = value;

				if (i_NewIdx >= 0)
				{
					// Walks forward from the requested index to the first item with a positive ID;
					// if there is none, the selection stays unchanged.
					for (; i_NewIdx < this.Items.Count; i_NewIdx ++)
					{
						ComboItem _Item = (ComboItem) Items[i_NewIdx];
						if (_Item.ID > 0)
						{
							// Legit item
							base.SelectedIndex = i_NewIdx;
							return;
						}
					}
					// No valid item so quit
				}
				else 
				{
					base.SelectedIndex = i_NewIdx;
				}
			}
		}
		#endregion Over-ride SelectedIndex 

	#endregion class cbo_Vehicles
	}
}
