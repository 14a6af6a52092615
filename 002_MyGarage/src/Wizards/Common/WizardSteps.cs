/*
 * Typed list that holds a wizard's steps in order.
 */
using System.Collections.Generic;

namespace MyGarage.Wizards.Common
{
    internal class WizardSteps : List<WizardStep>
    {
        public WizardSteps()
        {
        }
    }
}
