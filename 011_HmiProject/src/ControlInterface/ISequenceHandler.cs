/*
 * Contract for objects taking sequence items grouped by integer key.
 */
using Hmi.Project.Res;
using System.Collections.Generic;

namespace Hmi.Project.ControlInterface
{
    public interface ISequenceHandler
    {
        void UpdateSequence(Dictionary<int, List<SequenceItem>> groups);
    }
}
