/*
 * Holds one message in a consultation thread: parent head row id, read flag and nullable read
 * dates, text, response type, creation time, whether it is the viewer's own message, and optional
 * photo and photo-reply strings.
 */
using System;

namespace NorreDor.HealthSteward.ViewModels
{
    public class ConsultBodyResponseViewModel : ViewModelBase, IConsultBodyResponseViewModel
    {
        public string HeadRowId { get; set; }

        public bool IsRead { get; set; }

        public string Content { get; set; }

        public ResponseType Type { get; set; }

        public string RowId { get; set; }

        public DateTime CreateDateTime { get; set; }

        public DateTime? ReadDate { get; set; }

        public DateTime? ReadDateTime { get; set; }

        public bool IsSelfMessage { get; set; }

        /// <summary>
        /// 圖片
        /// </summary>
        public string Photo { get; set; }

        /// <summary>
        /// 圖片回覆
        /// </summary>
        public string PhotoReply { get; set; }
    }
}
