/*
 * A list of vehicles for printing, filled by loading each vehicle from its ID.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

using MyGarage.BO;
using MyGarage.DC;

namespace MyGarage.Reps
{
    class PrintVehicles : List<BO.Vehicle>
    {
        public PrintVehicles()
            : base()
        {
        }

        /// <summary>
        /// Each call appends a freshly loaded vehicle, so loading the same ID twice gives two
        /// entries.
        /// </summary>
        public void Load(int ID)
        {
            BO.Vehicle newVehicle = new BO.Vehicle();
            newVehicle.Load(ID);
            this.Add(newVehicle);
        }
    }
}
