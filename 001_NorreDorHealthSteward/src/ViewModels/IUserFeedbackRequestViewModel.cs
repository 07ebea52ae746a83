/*
 * Feedback contract extending IViewModel: a FeedbackType, subject and content text, and pictures.
 */
namespace NorreDor.HealthSteward.ViewModels {
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    public interface IUserFeedbackRequestViewModel : IViewModel {
        [DataMember]
        FeedbackType Type { get; set; }

        [DataMember]
        string Subject { get; set; }

        [DataMember]
        string Content { get; set; }

        /// <summary>
        /// Each picture is one raw byte array; the list carries no validation attributes.
        /// </summary>
        [DataMember]
        List<byte[]> Pictures { get; set; }
    }
}
