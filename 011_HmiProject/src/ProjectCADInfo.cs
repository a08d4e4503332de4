/*
 * Holds two integer settings, CADHost and CADClient, each read and written through a property over
 * its own private field.
 */
using System;
using Newtonsoft.Json;

namespace Hmi.Project
{
    [Serializable]
    public class ProjectCADInfo
    {
        public int CADHost
        {
            get { return _cadHost; }
            set { _cadHost = value; }
        }

        public int CADClient
        {
            get { return _cadClient; }
            set { _cadClient = value; }
        }

        /// <summary>
        /// Each new instance starts with these values, which stay until the matching property is
        /// assigned.
        /// </summary>
        private int _cadHost = 9002;
        private int _cadClient = 9003;

    }
}
