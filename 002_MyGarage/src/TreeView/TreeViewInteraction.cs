using System;

namespace MyGarage.TreeView
{
    /// <summary>
    /// Enum used to identify the node type in the Garage TreeView
    /// </summary>
    public enum ViewNodeTypes
    {
        /// <summary>
        /// No values are given, so members are numbered from zero in declared order; keep new
        /// members at the end if these numbers are saved or compared.
        /// </summary>
        HOME,
        CAR,
        REMINDER,
        REMINDERS,
        GALLERIES, 
        GALLERY,
        TASKS,
        TASK, 
        FUELS,
        FUEL,
        COST,
        YEAR,
        INSURER,
        INSURERS,
        INSURANCEPOLICY, 
        PRICEGUIDE, 
        PRICEGUIDESOURCE,
        PRICEGUIDEROOT,
        VEDRECORDS,
        VEDRECORD,
        INSURANCEPOLICIES, 
        OWNERS,
        OWNER,
        COSTS
    }

    /// <summary>
    /// NONE comes first so a default value means nothing changed.
    /// </summary>
    public enum DataChangeResult
    {
        NONE,
        UPDATED,
        DELETED
    }
}
