/*
 * Empty serializable class with no fields, properties or methods.
 */
using System;

namespace Hmi.Project.DataTables
{
    [Serializable]
    public class BaseDT
    {
    }
}
