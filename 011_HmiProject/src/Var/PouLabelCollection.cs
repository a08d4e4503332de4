 /*
  * Adds a lookup by exact, case-sensitive NodeName to a list of PouLabel; it returns the first
  * match or null, and skips blank names.
  */
 using System;
 using System.Collections.Generic;
 using System.Linq;

 namespace Hmi.Project.Var {

     [Serializable]
     public class PouLabelCollection : List<PouLabel> {
         
         public PouLabel Contains(string labelName) {
             var result = this.Where(x => !string.IsNullOrWhiteSpace(x.NodeName) && x.NodeName.Equals(labelName));
             if (result == null || result.Count() <= 0) {
                 return null;
             }
             return result.First();
         }
     }
 }
