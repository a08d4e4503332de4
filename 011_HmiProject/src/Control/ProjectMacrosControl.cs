/*
 * Forwards macro operations to a DAO over the project's Macros after guarding the inputs. A null
 * or empty key, or a null macro where one is needed, returns null or does nothing without reaching
 * the DAO. The int type is passed unchanged to every DAO call.
 */
using Hmi.Project.Modules.Units;
using System.Collections.Generic;

namespace Hmi.Project.Control
{
    public class ProjectMacrosControl
    {
        private DAO.ProjectMacrosDAO prjMacrosDAO;
        public ProjectMacrosControl(HMIProject hMIProject)
        {
            prjMacrosDAO = new DAO.ProjectMacrosDAO(hMIProject.Macros);
        }
        /// <summary>
        /// A null result can mean the guard rejected the input or that the DAO itself returned
        /// null.
        /// </summary>
        public string AddMacro(string key, PrjMacro macro, int type)
        {
            if (string.IsNullOrEmpty(key) || macro == null)
                return null;
            return prjMacrosDAO.AddMacro(key, macro, type);
        }
        public void RemoveMacro(string key, int type)
        {
            if (string.IsNullOrEmpty(key))
                return;
            prjMacrosDAO.RemoveMacro(key, type);
        }
        public void UpdateMacro(string key, PrjMacro macro, int type)
        {
            if (string.IsNullOrEmpty(key) || macro == null)
                return;
            prjMacrosDAO.UpdateMacro(key, macro, type);
        }
        public PrjMacro GetMacro(string key, int type)
        {
            if (string.IsNullOrEmpty(key))
                return null;
            return prjMacrosDAO.GetMacro(key, type);
        }
        public Dictionary<string, PrjMacro> GetMacros(int type)
        {
            return prjMacrosDAO.GetMacros(type);
        }
        public void SetMacros(Dictionary<string, PrjMacro> macros, int type)
        {
            // A null dictionary is ignored, so SetMacros(null, type) leaves the stored macros as
            // they are.
            if (macros == null)
                return;
            prjMacrosDAO.SetMacros(macros, type);
        }
        public bool IsContainMacro(string key, int type)
        {
            // Goes through GetMacro, so a null or empty key answers false.
            return GetMacro(key, type) != null;
        }
    }
}
