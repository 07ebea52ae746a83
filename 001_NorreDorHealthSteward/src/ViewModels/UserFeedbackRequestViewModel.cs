/*
 * Gathers user feedback: a feedback type, a subject and content, both marked required, and
 * optional pictures held as raw byte arrays.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DralaTix;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    public class UserFeedbackRequestViewModel : ViewModelBase, IUserFeedbackRequestViewModel
    {
        [DisplayName("分類")]
        public FeedbackType Type { get; set; }

        [DisplayName("主旨")]
        [RequiredValidation(ErrorMessage = "請填寫 {0}")]
        public string Subject { get; set; }

        [DisplayName("內容")]
        [RequiredValidation(ErrorMessage = "請填寫 {0}")]
        public string Content { get; set; }

        /// <summary>
        /// Pictures carries no validation attribute, so it may be null or empty.
        /// </summary>
        public List<byte[]> Pictures { get; set; }
    }
}
