/*
 * Exposes items by integer index alongside a count of items.
 */
using System;

namespace Talvolia.Belmevel.Common
{

     public interface IColEnumerable
     {

          object GetItemByIndex(int Index);
          int Count { get; }
     }
}
