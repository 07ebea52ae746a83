/*
 * Holds an uploaded file's keys, an optional source and source key, and the raw file bytes. RowId
 * is virtual, so subclasses can override it.
 */
namespace NorreDor.HealthSteward.ViewModels
{
    public class FileUploadRecordViewModel
    {
        public long Seq { get; set; }
        public virtual string RowId { get; set; }
        public int? Source { get; set; }
        public long? SourceSeq { get; set; }
        public byte[] FileData { get; set; }
    }
}
