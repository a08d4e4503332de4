/*
 * Holds what a compile records of one variable reference: its kind, its reference text and the
 * addresses that go with it.
 */
using System;
using System.Collections.Generic;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// What a compile notes of a variable reference.
    /// </summary>
    public class VarCompileRef
    {
        /// <summary>
        /// Set from VarIdType, whose values keep their declaration order: Normal is 0, CodeSys 1,
        /// and so on.
        /// </summary>
        public VarIdType IdType { get; set; }
        public string Reference { get; set; }
        /// <summary>
        /// Get-only and created with the object, so its contents are filled in place and never
        /// replaced.
        /// </summary>
        public LinearAddress LinearAddress { get; } = new LinearAddress();
        public string CodesysAddress1 { get; set; }
        public string CodesysAddress2 { get; set; }
        public OmronEIPLabel OmronEIPLabel { get; set; }
        public DataVarIdRef IndirectRefZhRsVarId { get; set; }
        public string Dev { get; set; }
        public string RemoteDev { get; set; }
        public ShapeP2PArea Area { get; set; }
        public ShapeP2PArea RemoteArea { get; set; }
        public string Register { get; set; }
        public string RemoteRegister { get; set; }
    }
}
