namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The download options a publish carries to the panel or the runtime (the export dialogs'
    /// check boxes).
    /// </summary>
    public class PublishInfo
    {
        public bool ChooseRecipe { get; set; }
        public bool ChooseAlarm { get; set; }
        public bool AccuChoose { get; set; }
        public bool ClearOperationData { get; set; }
        public bool PFWUploadChecked { get; set; }
        public bool LeaseTime { get; set; }
        public bool SDFontDownload { get; set; }
        public bool MenuControlAvailable { get; set; }
        public bool SyncTime { get; set; }
        public string HardVersion { get; set; }
    }
}
