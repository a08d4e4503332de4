/*
 * Holds a public list of picture resources, null until assigned.
 */
using System.Collections.Generic;
using Hmi.Project.Enums;
using Hmi.Project.Res;

namespace Hmi.Project.Var
{
    public class PicVar
    {
        public List<PicRes> pics;
    }
}
