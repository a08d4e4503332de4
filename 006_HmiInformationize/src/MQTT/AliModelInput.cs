/*
 * Loads thing-model JSON into a dialog, either from a .json file or typed into the text box, and
 * flattens it into a list of ModelInfo entries. Loading a file only fills the text box. Both the
 * import button and the confirm button parse the box text, save it as JsonText, and close the
 * dialog with OK only when ModelInfos holds at least one entry. The caller reads ModelInfos and
 * JsonText after the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Hmi.Informationize.MQTT
{
    public partial class AliModelInput : Form
    {
        private List<ModelInfo> modelInfos;

        public List<ModelInfo> ModelInfos { get => modelInfos; set => modelInfos = value; }

        public string JsonText { get => jsonText; set => jsonText = value; }

        public AliModelInput()
        {
            // ModelInfos is created before the controls are built, so it is never null when a
            // button handler parses.
            ModelInfos = new List<ModelInfo>();
            InitializeComponent();
        }

        /// <summary>
        /// Copies the whole text of the chosen file into textJson; nothing is parsed until the
        /// import or confirm button is clicked.
        /// </summary>
        private void btnInportFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Json Files(*.json)|*.json";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog1.FileName;
                using (var reader = new FileInfo(fileName).OpenText())
                {
                    string context = reader.ReadToEnd();
                    textJson.Text = context;
                }
            }
        }

        /// <summary>
        /// Any exception from parsing, such as malformed JSON or a missing ProfileItems or
        /// DataType, is swallowed and the dialog stays open. JsonText changes and the dialog closes
        /// with OK only after a parse that leaves ModelInfos non-empty.
        /// </summary>
        private void btnInputText_Click(object sender, EventArgs e)
        {
            try
            {
                ParseFromString(textJson.Text);
            }
            catch (Exception)
            {
                return;
            }
            jsonText = textJson.Text;
            if (ModelInfos.Count != 0)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Walks the ProfileItems array and adds one entry per item. A struct item also gets one
        /// entry per element of DataType.ArrayElement, named identifier.elementName and typed from
        /// that element's DataType value. Example: item pos of type struct with element x of
        /// DataType float yields (pos, its Name, struct), then (pos.x, x, float). Entries are
        /// appended to ModelInfos.
        /// </summary>
        public void ParseFromString(string result)
        {
            var domain = Newtonsoft.Json.Linq.JObject.Parse(result)["ProfileItems"];
            foreach (dynamic subDomain in domain)
            {
                string identifier = subDomain["Identifier"];
                string subName = subDomain["Name"];
                string dataType = subDomain["DataType"]["Type"];

                var argList = subDomain["DataType"]["ArrayElement"];
                ModelInfos.Add(new ModelInfo(identifier, subName, dataType));

                switch (dataType)
                {
                    case "struct":
                        foreach (dynamic arg in argList)
                        {
                            string arg_name = arg["Name"];
                            string arg_dataType = arg["DataType"];
                            ModelInfos.Add(new ModelInfo(identifier + "." + arg_name, arg_name, arg_dataType));
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        private void btnCanel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Runs the same steps as btnInputText_Click, so either button can parse the text and close
        /// the dialog.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                ParseFromString(textJson.Text);
            }
            catch (Exception)
            {
                return;
            }
            jsonText = textJson.Text;
            if (ModelInfos.Count != 0)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }

    /// <summary>
    /// One flattened model entry; a struct member carries a dotted Identifier made from its
    /// parent's Identifier and its own Name.
    /// </summary>
    public class ModelInfo
    {
        private string identifier;
        private string name;
        private string dataType;

        public string Identifier { get => identifier; set => identifier = value; }

        public string Name { get => name; set => name = value; }

        public string DataType { get => dataType; set => dataType = value; }

        public ModelInfo(string identifier, string name, string dataType)
        {
            this.identifier = identifier;
            this.name = name;
            this.dataType = dataType;
        }
    }
}
