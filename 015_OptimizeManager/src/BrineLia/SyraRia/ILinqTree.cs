/*
 * Contract for a tree node exposing its children and its parent.
 */
using System.Collections.Generic;

namespace BrineLia.SyraRia
{
    public interface ILinqTree<T>
    {
       IEnumerable<T> Children();
       T Parent { get; }
    }
}
