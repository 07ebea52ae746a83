/*
 * Wraps a registration DataResponse in a read-only HTTP status, an AppRegisterHandleStatus, the
 * message and the payload. Data is kept only when the HTTP status is OK and the status is Success.
 */
using System.Net;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp
{
    public class RegisterResult
    {
        public HttpStatusCode HttpStatusCode { get; }
        public AppRegisterHandleStatus Status { get; }
        public string Message { get; }
        public LoginResponseViewModel Data { get; }

        public RegisterResult(DataResponse<LoginResponseViewModel> ByResponse)
        {
            string Message = ByResponse.Message;
            HttpStatusCode = ByResponse.StatusCode;

            // The code is cast directly with no IsDefined check, so a number the enum does not
            // name stays as a bare numeric status.
            AppRegisterHandleStatus Status = (AppRegisterHandleStatus)ByResponse.Code;

            LoginResponseViewModel Data = null;
            if (ByResponse.StatusCode == HttpStatusCode.OK)
            {
                if (Status == AppRegisterHandleStatus.Success)
                    Data = ByResponse.Data;
            }

            this.Status = Status;
            this.Message = Message;
            this.Data = Data;
        }
    }
}
