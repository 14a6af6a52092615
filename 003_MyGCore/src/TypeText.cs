/*
 * Maps the values of the enums in Enums to short display captions, with one switch per enum. Any
 * value without a case falls to the default branch and gets the placeholder ~. That includes each
 * NOTSELECTED member, VehicleDefault and integers that name no member. Alias members share their
 * target's number, so they get the target's caption, e.g. CURRENT and ACTIVE both show Current.
 */
namespace MyGCore
{
    public static class TypeText
    {
        public static string DistanceTypeText(Enums.DISTANCE_TYPES _Type)
        {
            // Short form: a KMS value gives kms rather than Kilometres.
            return DistanceTypeText(_Type, false);
        }

        public static string DistanceTypeText(Enums.DISTANCE_TYPES _Type, bool b_LongName)
        {
            switch (_Type)
            {
                // Miles has one caption, so b_LongName only changes the kilometre text.
                case Enums.DISTANCE_TYPES.MILES:
                    {
                        return "miles";
                    }
                case Enums.DISTANCE_TYPES.KMS:
                    {
                        if (b_LongName)
                            return "Kilometres";
                        else
                            return "kms";
                    }
                default:
                    return "~";
            }
        }

        /// <summary>
        /// The int is cast without a range check; for example 2 becomes NOTSELECTED and 7 names no
        /// member, and both return ~.
        /// </summary>
        public static string DistanceTypeText(int _Type, bool b_LongName)
        {
            return DistanceTypeText((Enums.DISTANCE_TYPES)_Type, b_LongName);
        }

        /// <summary>
        /// Each unit has one fixed caption; EUROPEAN_LITRES and MpgEquivalent share LitrePer100K's
        /// value and so show ltrs per 100Km.
        /// </summary>
        public static string FuelEffUnitsTypeText(Enums.FuelEfficiencyUnits _Type, bool b_LongName)
        {
            switch (_Type)
            {
                case Enums.FuelEfficiencyUnits.KPL:
                    {
                        return "km per ltr";
                    }
                case Enums.FuelEfficiencyUnits.LitrePer100K:
                    {
                        return "ltrs per 100Km";
                    }
                case Enums.FuelEfficiencyUnits.MPG:
                    {
                        return "mpg";
                    }
                case Enums.FuelEfficiencyUnits.MPL:
                    {
                        return "mls per ltr";
                    }
                case Enums.FuelEfficiencyUnits.MPG_US:
                {
                    return "mpg (US)";
                }

                default:
                    return "~";
            }
        }

        /// <summary>
        /// Metric, Kilograms and Imperial are aliases, so they resolve to Kgs or lbs.
        /// </summary>
        public static string WeightUnitsTypeText(Enums.WeightUnits _Type)
        {
            switch (_Type)
            {
                case Enums.WeightUnits.KGS:
                    {
                        return "Kgs";
                    }
                case Enums.WeightUnits.LBS:
                    {
                        return "lbs";
                    }
                default:
                    return "~";
            }
        }

        /// <summary>
        /// Captions follow the enum's numeric values, so GALLONS shows Gallons (Imp.) and VOLTS,
        /// equal to USGALLONS, shows Gallon (US).
        /// </summary>
        public static string QuantityUnitsTypeText(Enums.QUANTITY_TYPES _Type)
        {
            switch (_Type)
            {
                case Enums.QUANTITY_TYPES.LITRES:
                    {
                        return "Litres";
                    }
                case Enums.QUANTITY_TYPES.IMPGALLONS:
                    {
                        return "Gallons (Imp.)";
                    }
                case Enums.QUANTITY_TYPES.USGALLONS:
                    {
                        return "Gallon (US)";
                    }
                default:
                    return "~";
            }
        }


        /// <summary>
        /// Covers the policy states 0 to 5 and the arrangement states 6 to 11;
        /// INSURANCE_STATUS_CURRENT and INSURANCE_STATUS_EXPIRED map to Current and Expired -
        /// Warning.
        /// </summary>
        public static string InsuranceStatusText(Enums.INSURANCE_STATUS _Type)
        {
            switch (_Type)
            {
                case Enums.INSURANCE_STATUS.NONE:
                    return "None";

                case Enums.INSURANCE_STATUS.ONRISK:
                    return "Current";

                case Enums.INSURANCE_STATUS.EXPIRED:
                    return "Expired - Warning";

                case Enums.INSURANCE_STATUS.CANCELLED:
                    return "Cancelled";

                case Enums.INSURANCE_STATUS.RENEWED:
                    return "Renewed";

                case Enums.INSURANCE_STATUS.EXPIRED_NOTRENEWED:
                    return "Expired - not renewed";

                case Enums.INSURANCE_STATUS.DOESNT_HAVE_INSURANCE:
                    return "Doesn't have insurance";

                case Enums.INSURANCE_STATUS.QUOTE_REQUIRED:
                    return "Quote required";

                case Enums.INSURANCE_STATUS.QUOTE_REQUESTED:
                    return "Quote requested";

                case Enums.INSURANCE_STATUS.QUOTE_SELECTED:
                    return "Quote selected";

                case Enums.INSURANCE_STATUS.ARRANGED:
                    return "Arranged";

                case Enums.INSURANCE_STATUS.HAVE_POLICY:
                    return "Have policy";

                // Numbers below 0 or above 11 cast into the enum reach here.
                default:
                    return "~";
            }
            
        }
    }
}
