using HMI.Core.DeviceAccess;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace HMI.Core
{
    /// <summary>
    /// Represents a technical device operation with arguments.
    /// </summary>
    /// <param name="args">The arguments.</param>
    /// <returns>Operation completion task.</returns>
    public delegate Task<RequestStatus> DeviceOperation(IEnumerable<IArgument> args);
}
