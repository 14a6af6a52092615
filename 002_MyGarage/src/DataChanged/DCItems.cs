using System.Collections.Generic;

namespace MyGarage.DataChanged
{
    /// <summary>
    /// The records changed by one action, passed to every open window so each can update itself.
    /// </summary>
    public class DCItems : List<DCItem>
    {
        public void Append(DCItem _Item)
        {
            Add(_Item);
        }

        public void Append(DCItems _Items)
        {
            if (_Items != null)
                AddRange(_Items);
        }
    }
}
