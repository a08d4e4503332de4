/*
 * Gives callers one place to reach the controls for an HMI project's six data tables: event,
 * recipe, sample, string label, string status and user. The constructor builds all six at once,
 * each from the matching table in the project's DataTables.
 */
using DotNet.Utilities;
using Hmi.Project.Control.DataTableControl;
using System.Drawing.Text;
using System.Windows;

namespace Hmi.Project.Control.DataTableControl
{
    /// <summary>
    ///  pjxml对象控制
    /// </summary>
    public class ProjectDataTableControl
    { /// <summary>
      ///  事件表
      /// </summary>
        public EventTableControl EventTableControl
        {
            // The setter is public, so a caller can swap this control after construction, and it
            // may then wrap a table from another project.
            get; set;
        }
        /// <summary>
        /// 配方表
        /// </summary>
        public RecipeTableCollectionControl RecipeTableControl
        {
            get; set;
        }
        /// <summary>
        ///  单样本表
        /// </summary>
        public SampleTableControl SampleTableControl
        {
            get; set;
        }
        /// <summary>
        ///  字符串标签表
        /// </summary>
        public StringLabelTableCollectionControl StringLabelTableControl
        {
            get; set;
        }
        /// <summary>
        ///  字符串状态表
        /// </summary>
        public StringStatusTableControl StringStatusTableControl
        {
            get; set;
        }
        /// <summary>
        /// 用户表
        /// </summary>
        public UserTableControl UserTableControl
        {
            get; set;
        }
        /// <summary>
        /// Needs a non-null project with non-null DataTables, or the first line throws
        /// NullReferenceException.
        /// </summary>
        public ProjectDataTableControl(HMIProject hMIProject)
        {
            EventTableControl = new EventTableControl(hMIProject.DataTables.XJEventDT);
            RecipeTableControl = new RecipeTableCollectionControl(hMIProject.DataTables.XJRecipeDT);
            // The sample control is built from XJSimpleDT.
            SampleTableControl = new SampleTableControl(hMIProject.DataTables.XJSimpleDT);
            StringLabelTableControl = new StringLabelTableCollectionControl(hMIProject.DataTables.StrLabelDT);
            StringStatusTableControl = new StringStatusTableControl(hMIProject.DataTables.StrStatusDT);
            UserTableControl = new UserTableControl(hMIProject.DataTables.UserDT);
           
        }

    }
}
