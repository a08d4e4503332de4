using System;
using Hmi.Informationize.Connection;

namespace Hmi.Informationize
{
    /// <summary>
    /// The informationize window as its connection sees it (not 005's Hmi.Frame.IMainForm).
    /// </summary>
    public interface IMainForm
    {
        bool OnDisconnected(Exception ex, string message);

        ConnectionForm ShowConnectForm(string message);

        void CallClose(string message);
    }
}
