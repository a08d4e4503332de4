/*
 * Holds one sound resource's id, name and size (kept as text), plus a player and playing flag that
 * callers set later.
 */
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Hmi.UI.Forms.General.ResourceForm
{
    public class SoundItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Size { get; set; }
        public MusicPlayer Player { get; set; }
        public bool IsPlaying { get; set; }

        /// <summary>
        /// Player stays null and IsPlaying false until assigned.
        /// </summary>
        public SoundItem(int id, string name, string size)
        {
            Id = id;
            Name = name;
            Size = size;
        }
    }
}
