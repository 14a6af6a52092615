/*
 * Declares callbacks that report an object's dirty flag and its broken-rule count.
 */
using MyGarage.DataChanged;
using MyGarage.BO;

namespace MyGarage.BO
{
    public delegate void IsDirtyEventHandler(object source, bool IsDirty);
    public delegate void RulesBrokenEventHandler(object source, int BrokenRuleCount);
}
